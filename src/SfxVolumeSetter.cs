/*
 * Holds a single target sound-effect volume value.
 */
using UnityEngine;

public class SfxVolumeSetter : MonoBehaviour
{
    public float TargetVol;
}
