using UnityEngine;

public class PlayerShieldScr : MonoBehaviour
{
    public int ShieldMaxDura;

    /// <summary>
    /// Re-reads the upgraded durability from the prefs, when one was saved.
    /// </summary>
    public void StartCheckingM() {
        if (PlayerPrefs.GetInt("TempShieldDurability") > 0) {
            ShieldMaxDura = PlayerPrefs.GetInt("TempShieldDurability");
        }
    }
}
