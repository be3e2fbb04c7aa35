/*
 * Holds current and maximum health and a status, normal by default.
 */
using UnityEngine;

public class PlayerHeatlhScript : MonoBehaviour
{
    public enum Statuses { Normal, Poisoned }

    public int CurrentHealth;
    public int MaxHealth;
    public Statuses CurrStatus = Statuses.Normal;
}
