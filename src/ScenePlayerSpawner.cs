/*
 * Declares the bypass modes: everything, just music or just sound effects.
 */
using UnityEngine;

public class ScenePlayerSpawner : MonoBehaviour
{
    public enum BypasserModes { Everything, JustMusic, JustSfx }
}
