using UnityEngine;

/// <summary>
/// Listens to the player's input: buttons, typed text and the limiters that block them.
/// </summary>
public class NewInputListenerTaltezoScr : MonoBehaviour
{
    public static NewInputListenerTaltezoScr Instance;

    public string InputtedText = "";
    public bool InputtedTextCheck;
    public bool UniversalAcceptLimiter;
    public bool UniversalInteractLimiter;

    void Awake() {
        Instance = this;
    }

    public bool CheckIfButtonDownM(string ButtonName) {
        return Input.GetKeyDown(ButtonName);
    }

    /// <summary>
    /// The same button on the given joystick: "joystick button 2" on joystick 2 is
    /// "joystick 2 button 2".
    /// </summary>
    public bool CheckIfButtonDownM(string ButtonName, int Joystick) {
        return Input.GetKeyDown(ButtonName.Replace("joystick ", "joystick " + Joystick + " "));
    }
}
