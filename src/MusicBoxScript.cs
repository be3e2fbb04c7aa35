using UnityEngine;

/// <summary>
/// The music box: its own source plays the track, beside the battle, beat and dual sources.
/// </summary>
public class MusicBoxScript : MonoBehaviour
{
    public enum PitchModes { Normal, Custom }
    public enum SceneTypes { Normal, Battle, Muted }

    public AudioSource BattleSoul;
    public AudioSource BeatSoul;
    public AudioSource DualSoul;

    public float MuscVol;
    public float TargetVolum = 1;
    public float TargetPitch = 1;
    public PitchModes PitchMode;
    public SceneTypes SceneType;
    public bool VictoryReduxed;

    /// <summary>
    /// The sources by number: 0 the box's own, 1 battle, 2 beat, 3 dual.
    /// </summary>
    private AudioSource[] SoulsM() {
        return new AudioSource[] { GetComponent<AudioSource>(), BattleSoul, BeatSoul, DualSoul };
    }

    public void StartAtZeroM() {
        for (int i = 0; i < SoulsM().Length; i++)
        {
            StartAtZeroM(i);
        }
    }

    public void StartAtZeroM(int Soul) {
        StartAtPointM(Soul, 0);
    }

    /// <summary>
    /// Restarts that source's track from StartTime seconds.
    /// </summary>
    public void StartAtPointM(int Soul, float StartTime) {
        AudioSource Sourcer = SoulsM()[Soul];

        if (Sourcer != null) {
            Sourcer.Stop();
            Sourcer.time = StartTime;
            Sourcer.Play();
        }
    }
}
