/*
 * Holds an idle, playing or fading state.
 */
using UnityEngine;

public class SecondaryLoopedScr : MonoBehaviour
{
    public enum Staters { Idle, Playing, Fading }

    public Staters CurrState;
}
