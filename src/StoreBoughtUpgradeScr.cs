/*
 * Declares the six upgrade kinds a store purchase can be.
 */
using UnityEngine;

public class StoreBoughtUpgradeScr : MonoBehaviour
{
    public enum TypesOfUpgrades { SwordUpgrade, SlingUpgrade, HammerUpgrade, StaminaUpgrade, LifeUpgrade, PotionUpGrade }
}
