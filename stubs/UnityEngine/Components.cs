// Stand-in for the Unity engine's components: transform, behaviours, coroutines run through at
// once, and a rigidbody that only adds up the forces it is given. No physics runs.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform {
            get { return gameObject.transform; }
        }

        public T GetComponent<T>() where T : class {
            return gameObject.GetComponent<T>();
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        /// <summary>
        /// Runs the routine, and any routine it yields, through to its end at once.
        /// </summary>
        public void StartCoroutine(IEnumerator Routine) {
            while (Routine.MoveNext()) {
                if (Routine.Current is IEnumerator Inner) {
                    StartCoroutine(Inner);
                }
            }
        }
    }

    public class Transform : Component
    {
        Transform Parent;
        internal readonly List<Transform> Children = new List<Transform>();

        public Vector3 position;

        public Transform parent {
            get { return Parent; }
            set {
                if (Parent != null) {
                    Parent.Children.Remove(this);
                }
                Parent = value;
                if (Parent != null) {
                    Parent.Children.Add(this);
                }
            }
        }
    }

    public enum ForceMode { Force, Impulse }

    [System.Flags]
    public enum RigidbodyConstraints { None = 0, FreezePositionZ = 8, FreezeRotation = 112 }

    public class Rigidbody : Component
    {
        public Vector3 velocity;
        public RigidbodyConstraints constraints;

        /// <summary>Every force is taken as an impulse on a body of mass 1.</summary>
        public void AddForce(Vector3 Force, ForceMode Mode) {
            velocity = velocity + Force;
        }

        /// <summary>
        /// Pushes away from the explosion, fading linearly to nothing at the radius.
        /// </summary>
        public void AddExplosionForce(float Force, Vector3 Position, float Radius) {
            Vector3 Away = transform.position - Position;
            float Distance = Away.magnitude;

            if (Distance < Radius && Distance > 0) {
                AddForce(Away * (Force * (1 - Distance / Radius) / Distance), ForceMode.Impulse);
            }
        }
    }

    public class Collider : Component
    {
    }

    public static class Physics
    {
        /// <summary>
        /// Colliders of active objects whose position lies within the sphere.
        /// </summary>
        public static Collider[] OverlapSphere(Vector3 Position, float Radius) {
            return Object.FindObjectsOfType(typeof(Collider)).Cast<Collider>().Where(C => Vector3.Distance(C.transform.position, Position) <= Radius).ToArray();
        }
    }

    public class Renderer : Component
    {
        public bool enabled = true;
        public bool receiveShadows = true;
        public bool castShadows = true;
    }

    /// <summary>A piece of text drawn in the world.</summary>
    public class TextMesh : Component
    {
        public string text = "";
    }
}
