using UnityEngine;

public class PlayerStaminaManagerScr : MonoBehaviour
{
    public int RegenUpgrades;

    /// <summary>
    /// Counts the stamina regeneration upgrades saved in the prefs.
    /// </summary>
    public void RegenUpgradesCheckerM() {
        int Returner = 0;

        for (int i = 1; i <= 3; i++)
        {
            if (PlayerPrefs.GetInt("StaminaRegenUpgrade" + i) == 1) {
                Returner += 1;
            }
        }

        RegenUpgrades = Returner;
    }
}
