/*
 * Holds whether an action icon is active or inactive.
 */
using UnityEngine;

public class ActionIconChangerOnInput : MonoBehaviour
{
    public enum Staters { Active, Inactive }

    public Staters CurrState;
}
