/*
 * Holds a single maximum sound-effect volume value.
 */
using UnityEngine;

public class RelativeSfxVolScr : MonoBehaviour
{
    public float MaxSfxVol;
}
