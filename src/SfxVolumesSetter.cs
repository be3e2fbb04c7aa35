/*
 * Holds a single target sound-effect volume value.
 */
using UnityEngine;

public class SfxVolumesSetter : MonoBehaviour
{
    public float TargetVol;
}
