using UnityEngine;

/// <summary>
/// One character sound, as listed in the inspector.
/// </summary>
[System.Serializable]
public class SoundClipBuilder
{
    public AudioClip Clip;
}
