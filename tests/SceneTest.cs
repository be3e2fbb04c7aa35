/*
 * Base class for every test class here. Its constructor wipes the scene, prefs, clock, gamepads
 * and held keys, so each fact starts from the same state. Its static helpers build tagged objects,
 * a fully equipped player, secondary audio sources, a music box and an item database. Parallel
 * runs are turned off for the assembly because all facts share this one global scene and pref
 * state, and two facts running at once would wipe each other's objects.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.InputSystem;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts each test from an empty scene, empty prefs and a still clock, and builds the scene's
/// parts from the game's classes as the game's scenes hold them.
/// </summary>
public abstract class SceneTest
{
    /// <summary>
    /// xUnit builds a new instance for every fact, so each fact gets its own tracker.
    /// </summary>
    protected readonly PlayerTrackingFunctions Tracker = new PlayerTrackingFunctions();

    protected SceneTest() {
        // FindObjectsOfTypeAll also returns inactive objects, so the hidden ones left by an
        // earlier fact are destroyed too.
        foreach (GameObject Objt in Resources.FindObjectsOfTypeAll<GameObject>()) {
            Object.DestroyImmediate(Objt);
        }
        PlayerPrefs.DeleteAll();
        Time.time = 0;
        // Some facts set the time scale to 0 or 0.5, so it is put back to 1 for the next fact.
        Time.timeScale = 1;
        Gamepad.all.Clear();
        Input.KeysDown.Clear();
    }

    protected static GameObject Tagged(string Name, string Tag) {
        return new GameObject(Name) { tag = Tag };
    }

    /// <summary>
    /// The player, with 136 named animations and 30 named sounds.
    /// </summary>
    protected static Explore_Movement MakePlayer() {
        GameObject Player = Tagged("Main Character(Clone)", "Player");
        Explore_Movement Exper = Player.AddComponent<Explore_Movement>();

        foreach (System.Type Part in new[] { typeof(PlayerHeatlhScript), typeof(PlayerInventory), typeof(Rigidbody), typeof(tk2dSpriteAnimator), typeof(PlayerStaminaManagerScr), typeof(PlayerExperienceTracker), typeof(PauseMenuScript), typeof(DialogScript), typeof(DialogBoxScript), typeof(DialogIconScript), typeof(MultiVolumeSetter) }) {
            Player.AddComponent(Part);
        }
        Player.GetComponent<PauseMenuScript>().enabled = false;
        Exper.Shielder = new GameObject("Shield").AddComponent<PlayerShieldScr>();
        Exper.AuSource1 = Player.AddComponent<AudioSource>();
        Exper.AuSource2 = Player.AddComponent<AudioSource>();
        // The 136 entries are named Anim 0 to Anim 135, so a fact can name an animation by its
        // index, such as Anim 1 or Anim 97.
        Exper.Anims = Enumerable.Range(0, 136).Select(i => new AnimTextBuilder { Text = "Anim " + i }).ToList();
        Exper.CharacterSounds = Enumerable.Range(0, 30).Select(i => new SoundClipBuilder { Clip = new AudioClip { name = "Sound " + i } }).ToList();

        return Exper;
    }

    /// <summary>
    /// All sources sit on one object named Secondary Au Source, which is the name the tracker's
    /// secondary-sound helpers find.
    /// </summary>
    protected static AudioSource[] MakeSecondary(int Count) {
        GameObject Secondary = new GameObject("Secondary Au Source");

        return Enumerable.Range(0, Count).Select(i => Secondary.AddComponent<AudioSource>()).ToArray();
    }

    protected static MusicBoxScript MakeMusicBox() {
        GameObject Box = Tagged("Music Box", "MusicBox");
        Box.AddComponent<AudioSource>();
        MusicBoxScript Music = Box.AddComponent<MusicBoxScript>();
        Music.BattleSoul = new GameObject("Battle Soul").AddComponent<AudioSource>();
        Music.BeatSoul = new GameObject("Beat Soul").AddComponent<AudioSource>();
        Music.DualSoul = new GameObject("Dual Soul").AddComponent<AudioSource>();

        return Music;
    }

    /// <summary>
    /// The item database, with a prefab in each of the given component's prefab fields.
    /// </summary>
    protected static T MakeItemDatabase<T>() where T : Component {
        // An existing database is reused, so several components can share the one tagged object.
        GameObject Items = GameObject.FindWithTag("Item Database") ?? Tagged("Item Database", "Item Database");
        T Part = Items.AddComponent<T>();

        // Every public GameObject field gets a new object named after the field, which the spawn
        // helpers then clone.
        foreach (System.Reflection.FieldInfo Field in typeof(T).GetFields().Where(F => F.FieldType == typeof(GameObject))) {
            Field.SetValue(Part, new GameObject(Field.Name));
        }

        return Part;
    }

    /// <summary>
    /// FindObjectsOfType skips inactive objects, so only active clones named Name(Clone) are
    /// counted.
    /// </summary>
    protected static int Clones(string Name) {
        return (Object.FindObjectsOfType(typeof(GameObject)) as GameObject[]).Count(G => G.name == Name + "(Clone)");
    }

    protected static AudioClip Clip(string Name) {
        return new AudioClip { name = Name };
    }
}
