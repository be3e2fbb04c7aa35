/*
 * Holds a single target sound-effect volume value.
 */
using UnityEngine;

public class AreaRelativeSfxVolScr : MonoBehaviour
{
    public float TargetVol;
}
