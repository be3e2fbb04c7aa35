using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The player's exploring controller: its state, input kind, sources, animations and sounds.
/// </summary>
public class Explore_Movement : MonoBehaviour
{
    public enum Player_States { Exploring, Tossed }
    public enum Explore_States { Still, Moving }
    public enum InputType { MouseAndKey, PcController }

    public Vector3 MovementVector;
    public bool right;
    public bool LizaRetained;
    public bool ActivateAll;
    public bool Countering;
    public bool AfterPause;

    public Player_States Over_State = Player_States.Exploring;
    public Explore_States Exp_State;
    public InputType CurrentInput;

    public AudioSource AuSource1;
    public AudioSource AuSource2;
    public PlayerShieldScr Shielder;

    public List<AnimTextBuilder> Anims = new List<AnimTextBuilder>();
    public List<SoundClipBuilder> CharacterSounds = new List<SoundClipBuilder>();

    /// <summary>
    /// Keeps the player across scene loads.
    /// </summary>
    public void ActivateNonDestroyer() {
        DontDestroyOnLoad(gameObject);
    }

    /// <summary>
    /// Waits one frame in the air, then hands control back after a toss.
    /// </summary>
    public IEnumerator PlayerResetter() {
        yield return null;

        if (Over_State == Player_States.Tossed) {
            Over_State = Player_States.Exploring;
        }
    }
}
