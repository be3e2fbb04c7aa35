/*
 * Switches the MrHandy object on or off, and can set it to carrying by writing the carried object,
 * offset and state into its MrHandyCharacterScript.
 */
using UnityEngine;

public class MrHandyManagerScript : MonoBehaviour
{
    public GameObject MrHandy;

    public void ActivateHandyM() {
        MrHandy.SetActive(true);
    }

    public void DeactivateHandyM() {
        MrHandy.SetActive(false);
    }

    /// <summary>
    /// Carrying without an offset passes Vector3.zero.
    /// </summary>
    public void ActivateHandyCarryM(GameObject CarryObjt) {
        ActivateHandyCarryM(CarryObjt, Vector3.zero);
    }

    /// <summary>
    /// Brings Mr Handy out to carry the object, held at the offset.
    /// </summary>
    public void ActivateHandyCarryM(GameObject CarryObjt, Vector3 Offset) {
        // The object is switched on first, then its component is given the carried object and
        // offset, and only then the Carrying state.
        ActivateHandyM();

        MrHandyCharacterScript Handy = MrHandy.GetComponent<MrHandyCharacterScript>();
        Handy.CarryObjt = CarryObjt;
        Handy.CarryOffset = Offset;
        Handy.CurrHandyState = MrHandyCharacterScript.MrHandyStates.Carrying;
    }
}
