using UnityEngine;

public class ElizabethReminderScr : MonoBehaviour
{
    public bool Reminding;

    public void ActivateM() {
        Reminding = true;
    }

    /// <summary>
    /// Stops reminding; the object stays active so it can be found again by name.
    /// </summary>
    public void DeactivateM() {
        Reminding = false;
    }
}
