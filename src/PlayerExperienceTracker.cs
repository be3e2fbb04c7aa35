/*
 * Holds the level's experience and the required experience as integers.
 */
using UnityEngine;

public class PlayerExperienceTracker : MonoBehaviour
{
    public int LevelEXP;
    public int RequiredEXP;
}
