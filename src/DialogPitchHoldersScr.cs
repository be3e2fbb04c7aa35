/*
 * Holds an inspector list of dialog pitch shift entries, empty at first.
 */
using UnityEngine;

public class DialogPitchHoldersScr : MonoBehaviour
{
    public System.Collections.Generic.List<DialogPitchShiftBuilder> PitchHolders = new System.Collections.Generic.List<DialogPitchShiftBuilder>();
}
