using UnityEngine;

public class TimeManagerObjtScr : MonoBehaviour
{
    public enum Staters { Sleeping, Spasming }

    public Staters CurrState;
    public float SpasmTimeScale = 0.1f;

    /// <summary>
    /// Slows time down for the hit-stop of a combat blow.
    /// </summary>
    public void StartCombatSpasm() {
        CurrState = Staters.Spasming;
        Time.timeScale = SpasmTimeScale;
    }
}
