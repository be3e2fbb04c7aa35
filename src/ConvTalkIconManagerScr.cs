/*
 * Shows one talk icon at an object's position and records that object and its offset kind; hiding
 * it clears the target again.
 */
using UnityEngine;

public class ConvTalkIconManagerScr : MonoBehaviour
{
    public GameObject TalkIcon;
    public GameObject IconTarget;
    public DialogScript.TalkIconOffsets IconOffset;

    /// <summary>
    /// Shows the talk icon over the object.
    /// </summary>
    public void ActivateIconAtM(GameObject BaseObjt, DialogScript.TalkIconOffsets Offsit) {
        IconTarget = BaseObjt;
        IconOffset = Offsit;
        // The icon is placed once, at the object's position at the time of the call.
        TalkIcon.transform.position = BaseObjt.transform.position;
        TalkIcon.SetActive(true);
    }

    public void TalkIconDisablerM() {
        IconTarget = null;
        TalkIcon.SetActive(false);
    }
}
