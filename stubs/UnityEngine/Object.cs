// Stand-in for the Unity engine's Object and GameObject: a plain in-memory scene that the game's
// code searches by name and tag, not the engine itself.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        static int NextId;
        int InstanceId = ++NextId;
        internal bool Destroyed;

        public string name = "";

        public int GetInstanceID() {
            return InstanceId;
        }

        static bool Alive(Object Objt) {
            return !ReferenceEquals(Objt, null) && !Objt.Destroyed;
        }

        // As in the engine, a destroyed object compares equal to null and converts to false.
        public static implicit operator bool(Object Objt) {
            return Alive(Objt);
        }

        public static bool operator ==(Object A, Object B) {
            return ReferenceEquals(A, B) || (!Alive(A) && !Alive(B));
        }

        public static bool operator !=(Object A, Object B) {
            return !(A == B);
        }

        public override bool Equals(object Other) {
            return ReferenceEquals(this, Other);
        }

        public override int GetHashCode() {
            return InstanceId;
        }

        /// <summary>
        /// Active objects of the asked type; the array is created with that element type.
        /// </summary>
        public static Object[] FindObjectsOfType(Type Typer) {
            List<Object> Found = new List<Object>();

            foreach (GameObject Objt in GameObject.Scene.Where(G => G.activeInHierarchy)) {
                if (Typer.IsInstanceOfType(Objt)) {
                    Found.Add(Objt);
                }
                Found.AddRange(Objt.Components.Where(C => Typer.IsInstanceOfType(C)));
            }

            Object[] Returner = (Object[])Array.CreateInstance(Typer, Found.Count);
            Found.ToArray().CopyTo(Returner, 0);

            return Returner;
        }

        /// <summary>
        /// Clones a GameObject, or a component's GameObject, with its components and children.
        /// The clone is named "name(Clone)" and its components are woken.
        /// </summary>
        public static T Instantiate<T>(T Original) where T : Object {
            if (Original is Component Comp) {
                GameObject CloneObjt = Instantiate(Comp.gameObject);
                return (T)(Object)CloneObjt.Components[Comp.gameObject.Components.IndexOf(Comp)];
            }

            // An original that is neither a component nor a GameObject fails this cast in the
            // stub, while Unity can clone any Object.
            GameObject Clone = CloneM((GameObject)(Object)Original, null);
            Clone.name = Original.name + "(Clone)";

            return (T)(Object)Clone;
        }

        static GameObject CloneM(GameObject Original, Transform Parent) {
            GameObject Clone = new GameObject(Original.name);
            Clone.tag = Original.tag;
            Clone.activeSelf = Original.activeSelf;
            Clone.transform.position = Original.transform.position;
            Clone.transform.parent = Parent;

            foreach (Component Comp in Original.Components.Where(C => !(C is Transform))) {
                // A shallow copy: reference fields still point where the original's did, while
                // Unity remaps references to objects inside the cloned hierarchy.
                Component Copy = (Component)Comp.MemberwiseClone();
                Copy.InstanceId = ++NextId;
                Copy.gameObject = Clone;
                Clone.Components.Add(Copy);
                GameObject.WakeM(Copy);
            }

            foreach (Transform Child in Original.transform.Children.ToList()) {
                CloneM(Child.gameObject, Clone.transform);
            }

            return Clone;
        }

        public static void DontDestroyOnLoad(Object Target) {
            GameObject Objt = Target is Component Comp ? Comp.gameObject : (GameObject)Target;
            Objt.KeptOnLoad = true;
        }

        /// <summary>
        /// Removes a GameObject and its children from the scene, or a component from its object.
        /// </summary>
        public static void DestroyImmediate(Object Target) {
            Target.Destroyed = true;

            if (Target is Component Comp) {
                Comp.gameObject.Components.Remove(Comp);
            } else if (Target is GameObject Objt) {
                GameObject.Scene.Remove(Objt);
                Objt.transform.parent = null;

                foreach (Transform Child in Objt.transform.Children.ToList()) {
                    DestroyImmediate(Child.gameObject);
                }
                foreach (Component Part in Objt.Components) {
                    Part.Destroyed = true;
                }
            }
        }
    }

    public class GameObject : Object
    {
        internal static readonly List<GameObject> Scene = new List<GameObject>();
        internal readonly List<Component> Components = new List<Component>();
        internal bool KeptOnLoad;

        public string tag = "Untagged";
        public bool activeSelf = true;
        public Transform transform;

        public GameObject(string Name) {
            name = Name;
            transform = new Transform();
            transform.gameObject = this;
            Components.Add(transform);
            Scene.Add(this);
        }

        public bool activeInHierarchy {
            get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        /// <summary>
        /// Only the flag changes; Unity also calls OnEnable or OnDisable on the object's
        /// components.
        /// </summary>
        public void SetActive(bool Value) {
            activeSelf = Value;
        }

        public T AddComponent<T>() where T : Component {
            return (T)AddComponent(typeof(T));
        }

        /// <summary>
        /// Adds the component and calls its Awake, as the engine does.
        /// </summary>
        public Component AddComponent(Type Typer) {
            Component Comp = (Component)Activator.CreateInstance(Typer);
            Comp.gameObject = this;
            Components.Add(Comp);
            WakeM(Comp);

            return Comp;
        }

        internal static void WakeM(Component Comp) {
            // Awake runs even when the object is inactive, while Unity waits until the object
            // becomes active.
            MethodInfo Awake = Comp.GetType().GetMethod("Awake", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (Awake != null) {
                Awake.Invoke(Comp, null);
            }
        }

        public T GetComponent<T>() where T : class {
            return GetComponents<T>().FirstOrDefault();
        }

        public T[] GetComponents<T>() where T : class {
            return Components.OfType<T>().ToArray();
        }

        /// <summary>
        /// This object's components and those of its active children, depth first.
        /// </summary>
        public T[] GetComponentsInChildren<T>() where T : class {
            List<T> Found = new List<T>(GetComponents<T>());

            foreach (Transform Child in transform.Children.Where(C => C.gameObject.activeSelf)) {
                Found.AddRange(Child.gameObject.GetComponentsInChildren<T>());
            }

            return Found.ToArray();
        }

        public T GetComponentInChildren<T>() where T : class {
            return GetComponentsInChildren<T>().FirstOrDefault();
        }

        public T GetComponentInParent<T>() where T : class {
            T Found = GetComponent<T>();

            if (Found == null && transform.parent != null) {
                Found = transform.parent.gameObject.GetComponentInParent<T>();
            }

            return Found;
        }

        /// <summary>
        /// Only an exact name matches here; Unity's Find also takes a path with slashes.
        /// </summary>
        public static GameObject Find(string Name) {
            return Scene.FirstOrDefault(G => G.name == Name && G.activeInHierarchy);
        }

        public static GameObject FindWithTag(string Tag) {
            // A tag that is not defined gives null in this stub, unlike Unity, which throws.
            return Scene.FirstOrDefault(G => G.tag == Tag && G.activeInHierarchy);
        }

        public static GameObject FindGameObjectWithTag(string Tag) {
            return FindWithTag(Tag);
        }
    }
}
