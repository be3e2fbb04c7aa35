/*
 * Places a tutorial arrow at a target object's position plus a 2D offset, and records the target,
 * offset and size factor; stopping clears the target.
 */
using UnityEngine;

public class TutArrowFabScr : MonoBehaviour
{
    public GameObject Target;
    public Vector2 Offset;
    public float SizerMult = 1;

    public void MakeShowM(GameObject ToPoint, Vector2 Offsit) {
        // The two-argument call uses a size factor of 1.
        MakeShowM(ToPoint, Offsit, 1);
    }

    /// <summary>
    /// Points at the object from the offset, scaled by SizerMult.
    /// </summary>
    public void MakeShowM(GameObject ToPoint, Vector2 Offsit, float Sizer) {
        Target = ToPoint;
        Offset = Offsit;
        SizerMult = Sizer;
        // An offset of (1,2) on a target at (3,0,5) gives (4,2,5); z stays the target's own.
        transform.position = ToPoint.transform.position + new Vector3(Offsit.x, Offsit.y, 0);
    }

    public void StopMeM() {
        Target = null;
    }
}
