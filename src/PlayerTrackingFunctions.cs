/*
 * A grab bag of helpers that other game scripts call through an instance; apart from the saved
 * save-pacing rates, it keeps no state between calls. Nearly every method finds what it needs
 * afresh by tag or name: the player through PlayerFindingMethod3, the main camera, the "MusicBox",
 * the "Item Database" and named audio objects. The groups cover player control and damage, audio
 * routed through the secondary sources and the music box, volume fades that sweep every scene
 * object, spawn wrappers on the Item Database, PlayerPrefs-driven upgrades and achievement checks,
 * Steam, GOG and Game Jolt unlocks indexed 0 to 42, and localization files written from scene
 * text. AccelerateSavingM and AccelerateCommittingM store the current per-frame rates in private
 * fields, so each must run before its Decelerate partner, which writes those fields back.
 */
using System.Collections.Generic;
using System.IO;
using UnityEngine.InputSystem;
using System.Linq;
using System.Reflection;
using Galaxy.Api;
using Steamworks;
using UnityEngine;

public class PlayerTrackingFunctions
{
    private string CharacterObjectName = "Main Character(Clone)";
    private GameObject Player;

    /// <summary>
    /// Rates that AccelerateSavingM saves from the saver before boosting it; DecelerateSavingM
    /// restores them. They stay 0 until the first acceleration, so decelerating first would set all
    /// three rates to 0.
    /// </summary>
    private int PreFramesHolder;
    private int PreFramesHolderSlow;
    private int PreFramesHolderFast;

    /// <summary>
    /// Same role as the fields above, but for the running-list committer, written by
    /// AccelerateCommittingM and read back by DecelerateComittingM.
    /// </summary>
    private int PreFramesHolder1;
    private int PreFramesHolderSlow1;
    private int PreFramesHolderFast1;
    private bool COmmitedFinalLerpObjts;
    private GameObject[] SfxObjects;

    /// <summary>
    /// Threshold compared with GetNumberOfConnectedDevicesM, which is 2 plus the gamepad count, so
    /// a value of 3 means controller mode needs at least one gamepad.
    /// </summary>
    private int MinimunInputForControl = 3;

    private List<string> ExcludeInputs = new List<string>()
    { 
        "Tablet",
        "tablet",
        "TABLET",
        "Draw",
        "draw",
        "DRAW",
                "Wacom",
        "wacom",
        "WACOM",
                "Cintiq",
        "cintiq",
        "CINTIQ"
    };

        public void UploadSaveDataToSteamworksM() 
        {
        
        }
        
        public void ActivateSteamAutoCloudM() 
        {
        
        } 
     
     
     /// <summary>
     /// Inclusive band test around BaseValue. With BaseValue 10 and OffsetValue 2, any value from 8
     /// to 12 passes, both ends included. A negative offset makes the lower bound exceed the upper
     /// one, so nothing passes.
     /// </summary>
     public bool CheckIfValueIfBetweenOffsetM(float ValToCheck, float BaseValue,   float OffsetValue) {
        bool Returner = false;

        if (ValToCheck >= BaseValue - OffsetValue && ValToCheck <= BaseValue + OffsetValue) {
            Returner = true;
        }

        return Returner;
    }

    /// <summary>
    /// Inclusive range test. If MinValue is greater than MaxValue, no value can satisfy both
    /// comparisons and the result is false.
    /// </summary>
    public bool CheckIfValueIfBetweenValsM(float ValToCheck, float MinValue,   float MaxValue) {
        bool Returner = false;

        if (ValToCheck >= MinValue && ValToCheck <= MaxValue) {
            Returner = true;
        }

        return Returner;
    }

    /// <summary>
    /// Stops the player's horizontal and depth motion while keeping vertical speed, then shows the
    /// facing-specific animation supplied by the caller. It does nothing when no object tagged
    /// "Player" exists.
    /// </summary>
    public void KeepPlayerIdleAndStaticM(string LeftAnim, string RightAnim) {
        if (PlayerFindingMethod3() != null) {
            GameObject Lizito = PlayerFindingMethod3();

            Explore_Movement Exper = Lizito.GetComponent<Explore_Movement>();
            tk2dSpriteAnimator BaseAnimator = Lizito.GetComponent<tk2dSpriteAnimator>();

            // Only y is copied from the current velocity, so gravity and falls keep working while
            // x and z are zeroed. The same vector goes to MovementVector, so the movement script
            // does not push the player again on its next step.
            Vector3 Movver = new Vector3(0,Lizito.GetComponent<Rigidbody>().velocity.y,0);
            Exper.MovementVector = Movver;
            Lizito.GetComponent<Rigidbody>().velocity = Movver;

            // Facing comes from Explore_Movement.right. MakeAnimPlay only restarts the clip when
            // it is not already playing, so calling this every frame does not reset the animation.
            if (Exper.right) {
                MakeAnimPlay(BaseAnimator, RightAnim);
            } else {
                MakeAnimPlay(BaseAnimator, LeftAnim);
            }
        }
    }

    /// <summary>
    /// Same stop as the overload above, but the idle clips come from the player's own Anims list:
    /// index 1 when facing right and index 0 when facing left. The list must hold at least two
    /// entries.
    /// </summary>
    public void KeepPlayerIdleAndStaticM() {
        if (PlayerFindingMethod3() != null) {
            GameObject Lizito = PlayerFindingMethod3();

            Explore_Movement Exper = Lizito.GetComponent<Explore_Movement>();
            tk2dSpriteAnimator BaseAnimator = Lizito.GetComponent<tk2dSpriteAnimator>();

            Vector3 Movver = new Vector3(0,Lizito.GetComponent<Rigidbody>().velocity.y,0);
            Exper.MovementVector = Movver;
            Lizito.GetComponent<Rigidbody>().velocity = Movver;

            if (Exper.right) {
                MakeAnimPlay(BaseAnimator, Exper.Anims[1].Text);
            } else {
                MakeAnimPlay(BaseAnimator, Exper.Anims[0].Text);
            }
        }
    }

    /// <summary>
    /// Sets the player's ActivateAll flag when a player is present; without one this does nothing.
    /// </summary>
    public void PlayerActivateAllFailsafeM() {
        if (PlayerFindingMethod3() != null) {
            PlayerFindingMethod3().GetComponent<Explore_Movement>().ActivateAll = true;
        }
    }

    /// <summary>
    /// Repairs a negative LevelEXP and leaves zero or positive values untouched. The replacement is
    /// entry 13 of the running general list when that entry is positive; otherwise it is a quarter
    /// of RequiredEXP.
    /// </summary>
    public void PlayerExperienceFailsafeM() {
        if (PlayerFindingMethod3() != null) {
            PlayerExperienceTracker Explorer = PlayerFindingMethod3().GetComponent<PlayerExperienceTracker>();

            if (Explorer.LevelEXP < 0) {
                int ToUse = 0;
                bool ToDo = false;

                // Entry 13 is read only when the list holds it.
                if (GamePlayerPrefList.Database != null && GamePlayerPrefList.Database.RunningLists.GeneralList.Count > 0 && GamePlayerPrefList.Database.RunningLists.GeneralList.Count > 13 && GamePlayerPrefList.Database.RunningLists.GeneralList[13].PrefValue > 0) {
                    ToUse = GamePlayerPrefList.Database.RunningLists.GeneralList[13].PrefValue;
                    ToDo = true;
                } 

                // Integer division truncates here. RequiredEXP 100 gives 25, and RequiredEXP 10
                // gives 2.
                if (!ToDo) {
                    ToUse = Explorer.RequiredEXP / 4;
                }

                Explorer.LevelEXP = ToUse;
            }


        }
    }

    /// <summary>
    /// Resets one NPC's dialogue chain: step 1 is re-enabled and steps 2 to 5 are cleared.
    /// ResetAllCastleNpcsDialogsM touches only steps 1 and 2 for each NPC.
    /// </summary>
    public void ResetShiamoM() {
        PlayerPrefs.SetInt("PreQueenNpc43Dialog1", 1);
        PlayerPrefs.SetInt("PreQueenNpc43Dialog2", 0);
        PlayerPrefs.SetInt("PreQueenNpc43Dialog3", 0);
        PlayerPrefs.SetInt("PreQueenNpc43Dialog4", 0);
        PlayerPrefs.SetInt("PreQueenNpc43Dialog5", 0);
    }

    /// <summary>
    /// Returns true only on a call that actually changed something: the player must be closer than
    /// Distancer, and either the retained flag was off or the dialog script was still enabled.
    /// Repeated calls after that return false until RestorePlayerDialogAndLizaM clears the flag.
    /// </summary>
    public bool KillPlayerDialogAndLizaIfNearbyM(Vector3 Frommer, float Distancer) {
        bool Returner = false;

        if (PlayerFindingMethod3() != null && Vector3.Distance(Frommer, PlayerFindingMethod3().transform.position) < Distancer) {
            GameObject Lizito = PlayerFindingMethod3();

            // The dialog script's enabled state is part of the test, so a dialog that was switched
            // back on elsewhere gets shut down again even while LizaRetained is already true.
            if (!Lizito.GetComponent<Explore_Movement>().LizaRetained || Lizito.GetComponent<DialogScript>().enabled) {
                Lizito.GetComponent<Explore_Movement>().LizaRetained = true;

                Lizito.GetComponent<DialogScript>().enabled = false;
                Lizito.GetComponent<DialogBoxScript>().enabled = false;
                Lizito.GetComponent<DialogIconScript>().enabled = false;
                Lizito.GetComponent<DialogScript>().enabled = false;

                // Forces the exploring state so the player is not left in a dialogue state after
                // its components are disabled.
                Lizito.GetComponent<Explore_Movement>().Over_State = Explore_Movement.Player_States.Exploring;

                Returner = true;
            }
        }

        return Returner;
    }

    /// <summary>
    /// Only clears LizaRetained. The dialog, box and icon components disabled by
    /// KillPlayerDialogAndLizaIfNearbyM are not re-enabled here.
    /// </summary>
    public void RestorePlayerDialogAndLizaM() {
        if (PlayerFindingMethod3() != null) {
            PlayerFindingMethod3().GetComponent<Explore_Movement>().LizaRetained = false;
        }
    }

    /// <summary>
    /// Returns the Character_Follow on the object tagged "MainCamera", or null when that object or
    /// component is missing. Each check repeats the tag search.
    /// </summary>
    public Character_Follow FindCameraManM() {
        Character_Follow Returner = null;

        if (GameObject.FindWithTag("MainCamera") && GameObject.FindWithTag("MainCamera").GetComponent<Character_Follow>()) {

            Returner = GameObject.FindWithTag("MainCamera").GetComponent<Character_Follow>();
        }

        return Returner;
    }

    /// <summary>
    /// True when an object tagged "Player" exists in the scene.
    /// </summary>
    public bool CheckForPlayerInScene() {
        bool WasTrue = false;

        if (PlayerFindingMethod3() != null) {
            WasTrue = true;
        }

        return WasTrue;
    }

    /// <summary>
    /// Has no null check, so it needs a tagged player with an Explore_Movement.
    /// </summary>
    public void ActivatePlayerDontDestroy() {
        PlayerFindingMethod3().GetComponent<Explore_Movement>().ActivateNonDestroyer();
    }

    /// <summary>
    /// Needs a player whose Explore_Movement has a Shielder. The shield object is activated before
    /// StartCheckingM is called on it.
    /// </summary>
    public void SpawnShieldReCheckingM() {
        ObjectCheckEnabler(PlayerFindingMethod3().GetComponent<Explore_Movement>().Shielder.gameObject);
        PlayerFindingMethod3().GetComponent<Explore_Movement>().Shielder.StartCheckingM();
    }

    /// <summary>
    /// Looks the reminder object up by name and does nothing if it is absent. The matching
    /// Deactivate method and the Handy pair below follow the same pattern with the same
    /// ElizabethReminderScr component.
    /// </summary>
    public void ActivateLizaReminder() {
        if (GameObject.Find("Elizabeth Reminder")) {
            GameObject.Find("Elizabeth Reminder").GetComponent<ElizabethReminderScr>().ActivateM();
        }
    }

    public void DeactivateLizaReminder() {
        if (GameObject.Find("Elizabeth Reminder")) {
            GameObject.Find("Elizabeth Reminder").GetComponent<ElizabethReminderScr>().DeactivateM();
        }
    }

    /// <summary>
    /// Saves the saver's three current rates into the fields, then raises them: the normal and slow
    /// rates by 5 and the fast rate by 15. For example, 4/2/6 becomes 20/10/90. A second call
    /// before DecelerateSavingM would save the already-boosted numbers.
    /// </summary>
    public void AccelerateSavingM() {
        if (GameSaverFabScr.Instance != null) {
            PreFramesHolder = GameSaverFabScr.Instance.PrefAmountPerFrame;
            PreFramesHolderSlow = GameSaverFabScr.Instance.SlowerPrefAmountPerFrame;
            PreFramesHolderFast = GameSaverFabScr.Instance.FasterPrefAmountPerFrame;
            GameSaverFabScr.Instance.PrefAmountPerFrame = GameSaverFabScr.Instance.PrefAmountPerFrame * 5;
            GameSaverFabScr.Instance.SlowerPrefAmountPerFrame = GameSaverFabScr.Instance.SlowerPrefAmountPerFrame * 5;
            GameSaverFabScr.Instance.FasterPrefAmountPerFrame = GameSaverFabScr.Instance.FasterPrefAmountPerFrame * 15;
        }

    }

    /// <summary>
    /// Writes back whatever AccelerateSavingM stored. If no acceleration has happened yet, all
    /// three rates become 0.
    /// </summary>
    public void DecelerateSavingM() {
        if (GameSaverFabScr.Instance != null) {
            GameSaverFabScr.Instance.PrefAmountPerFrame = PreFramesHolder;
            GameSaverFabScr.Instance.SlowerPrefAmountPerFrame = PreFramesHolderSlow;
            GameSaverFabScr.Instance.FasterPrefAmountPerFrame = PreFramesHolderFast;
        }

    }

    /// <summary>
    /// The committer's own rates are saved first, but the new values come from the saver's current
    /// rates multiplied by 5, 5 and 15. For example, a saver rate of 4 gives the committer 20. If
    /// AccelerateSavingM ran first, the saver is already at 20, so the committer gets 100.
    /// </summary>
    public void AccelerateCommittingM() {
        if (RunningListCommiterFabScr.Instance != null && GameSaverFabScr.Instance != null) {
            PreFramesHolder1 = RunningListCommiterFabScr.Instance.PrefAmountPerFrame;
            PreFramesHolderSlow1 = RunningListCommiterFabScr.Instance.SlowerPrefAmountPerFrame;
            PreFramesHolderFast1 = RunningListCommiterFabScr.Instance.FasterPrefAmountPerFrame;

            // Both singleton instances are required because the boosted numbers are read from
            // GameSaverFabScr.
            RunningListCommiterFabScr.Instance.PrefAmountPerFrame = GameSaverFabScr.Instance.PrefAmountPerFrame * 5;
            RunningListCommiterFabScr.Instance.SlowerPrefAmountPerFrame = GameSaverFabScr.Instance.SlowerPrefAmountPerFrame * 5;
            RunningListCommiterFabScr.Instance.FasterPrefAmountPerFrame = GameSaverFabScr.Instance.FasterPrefAmountPerFrame * 15;
        }

    }

    /// <summary>
    /// Only the committer instance is required; it receives the values saved by
    /// AccelerateCommittingM, or 0 if that never ran.
    /// </summary>
    public void DecelerateComittingM() {
        if (RunningListCommiterFabScr.Instance != null) {
            RunningListCommiterFabScr.Instance.PrefAmountPerFrame = PreFramesHolder1;
            RunningListCommiterFabScr.Instance.SlowerPrefAmountPerFrame = PreFramesHolderSlow1;
            RunningListCommiterFabScr.Instance.FasterPrefAmountPerFrame = PreFramesHolderFast1;
        }

    }

    public void ActivateHandyReminder() {
        if (GameObject.Find("Handy Reminder")) {
            GameObject.Find("Handy Reminder").GetComponent<ElizabethReminderScr>().ActivateM();
        }
    }

    public void DeactivateHandyReminder() {
        if (GameObject.Find("Handy Reminder")) {
            GameObject.Find("Handy Reminder").GetComponent<ElizabethReminderScr>().DeactivateM();
        }
    }

    /// <summary>
    /// Each Spawn wrapper below finds the SaveObjtsFabsScr on the "Item Database" tagged object and
    /// calls one of its spawn methods. When the object or component is missing, nothing happens.
    /// </summary>
    public void SpawnRunningCommiterFab() {
        if (GameObject.FindWithTag("Item Database") && GameObject.FindWithTag("Item Database").GetComponent<SaveObjtsFabsScr>()) {
            SaveObjtsFabsScr Suver = GameObject.FindWithTag("Item Database").GetComponent<SaveObjtsFabsScr>();

            Suver.SpawnRunningCommiter();
        }
    }

    /// <summary>
    /// Returns the live committer instance, or null when the database object is missing or no
    /// instance is found.
    /// </summary>
    public GameObject FindRunningCommiterFab() {
        GameObject ToReturn = null;

        if (GameObject.FindWithTag("Item Database") && GameObject.FindWithTag("Item Database").GetComponent<SaveObjtsFabsScr>()) {
            SaveObjtsFabsScr Suver = GameObject.FindWithTag("Item Database").GetComponent<SaveObjtsFabsScr>();

            // Relies on Unity's default "(Clone)" suffix for instantiated prefabs, so an instance
            // that was renamed after spawning is not found.
            ToReturn = GameObject.Find(Suver.RunningCommiterFab.name + "(Clone)");
        }

        return ToReturn;
    }

    /// <summary>
    /// Asks the database object to spawn the file saver; this does nothing without the tagged Item
    /// Database and its SaveObjtsFabsScr.
    /// </summary>
    public void SpawnFileSaveFab() {
        if (GameObject.FindWithTag("Item Database") && GameObject.FindWithTag("Item Database").GetComponent<SaveObjtsFabsScr>()) {
            SaveObjtsFabsScr Suver = GameObject.FindWithTag("Item Database").GetComponent<SaveObjtsFabsScr>();

            Suver.SpawnFileSaver();
        }
    }

    /// <summary>
    /// Same lookup as the other spawn wrappers, calling SpawnSaverFab.
    /// </summary>
    public void SpawnSaveFab() {
        if (GameObject.FindWithTag("Item Database") && GameObject.FindWithTag("Item Database").GetComponent<SaveObjtsFabsScr>()) {
            SaveObjtsFabsScr Suver = GameObject.FindWithTag("Item Database").GetComponent<SaveObjtsFabsScr>();

            Suver.SpawnSaverFab();
        }
    }

    /// <summary>
    /// Same lookup, calling SpawnVisualSaveFab.
    /// </summary>
    public void SpawnVisualSaveFab() {
        if (GameObject.FindWithTag("Item Database") && GameObject.FindWithTag("Item Database").GetComponent<SaveObjtsFabsScr>()) {
            SaveObjtsFabsScr Suver = GameObject.FindWithTag("Item Database").GetComponent<SaveObjtsFabsScr>();

            Suver.SpawnVisualSaveFab();
        }
    }

    /// <summary>
    /// Same lookup, calling SpawnJournal.
    /// </summary>
    public void SpawnJournalFab() {
        if (GameObject.FindWithTag("Item Database") && GameObject.FindWithTag("Item Database").GetComponent<SaveObjtsFabsScr>()) {
            SaveObjtsFabsScr Suver = GameObject.FindWithTag("Item Database").GetComponent<SaveObjtsFabsScr>();

            Suver.SpawnJournal();
        }
    }

    /// <summary>
    /// Aligns the metronome track with the main music by copying the main source's sample position
    /// onto the BeatSoul source. It does nothing when no music box is found.
    /// </summary>
    public void ResyncMetronomeM() {
        if (MusicBoxFinder() != null) {
            MusicBoxFinder().BeatSoul.GetComponent<AudioSource>().timeSamples = MusicBoxFinder().GetComponent<AudioSource>().timeSamples;
        }
    }

    /// <summary>
    /// Silences the player's two audio sources, then either loads NextScene at once or hands the
    /// load to the lagged loader. The return value is true only for the immediate load.
    /// </summary>
    public bool CheckIfCanLoadM(string NextScene) 
    {
        bool Returner = false;
        
        // This overload has no null checks, so it needs a tagged player whose Explore_Movement has
        // both AuSource fields set.
        Explore_Movement Explorer = PlayerFindingMethod3().GetComponent<Explore_Movement>();

        AuSourceStopper(Explorer.AuSource1);
        AuSourceStopper(Explorer.AuSource2);

        // Volume is zeroed as well as stopped, so anything that restarts these sources during the
        // transition stays inaudible.
        Explorer.AuSource1.volume = 0;
        Explorer.AuSource2.volume = 0;

        // Immediate loading is allowed only when the "CanLoadScenes" pref is exactly 1. Any other
        // value, including an unset key, takes the lagged path.
        if (PlayerPrefs.GetInt("CanLoadScenes") == 1) {
            Returner = true;
            // Restores normal time before loading, so a slowed or paused scale does not carry into
            // the next scene.
            Time.timeScale = 1;
            Application.LoadLevel(NextScene);
        } else {
            SpawnLaggedLoaderFab(NextScene);
        }

        return Returner;
    }
    
       /// <summary>
       /// Stores the target scene in the "LaggedToLoadScene" pref, then asks the database object to
       /// spawn the lagged loader.
       /// </summary>
       public void SpawnLaggedLoaderFab(string NextScene) {
        // The pref is written even when the database object is missing and no loader is spawned.
        PlayerPrefs.SetString("LaggedToLoadScene", NextScene);

        if (GameObject.FindWithTag("Item Database") && GameObject.FindWithTag("Item Database").GetComponent<SaveObjtsFabsScr>()) {
            SaveObjtsFabsScr Suver = GameObject.FindWithTag("Item Database").GetComponent<SaveObjtsFabsScr>();
            Suver.SpawnLaggedLoader();
        }
    }
    
    /// <summary>
    /// Like the first overload, but it tolerates a missing player or missing audio sources, hides
    /// the tutorial arrow first, and passes a filter mode through to the lagged loader.
    /// </summary>
    public bool CheckIfCanLoadM(string NextScene, LaggedSceneLoaderScr.FiltertModes FiltMode) 
    {
        bool Returner = false;
        
        TutArrowStopperAtM();

        if (PlayerFindingMethod3() != null && PlayerFindingMethod3().GetComponent<Explore_Movement>()) {
            Explore_Movement Explorer = PlayerFindingMethod3().GetComponent<Explore_Movement>();

            if (Explorer.AuSource1 != null && Explorer.AuSource2 != null) {
                AuSourceStopper(Explorer.AuSource1);
                AuSourceStopper(Explorer.AuSource2);

                Explorer.AuSource1.volume = 0;
                Explorer.AuSource2.volume = 0;
            }
        }

        if (PlayerPrefs.GetInt("CanLoadScenes") == 1) {
            Returner = true;
            // Unlike the first overload, Time.timeScale is left as it is before the immediate
            // load.
            Application.LoadLevel(NextScene);
        } else {
            SpawnLaggedLoaderFab(NextScene, FiltMode);
        }

        return Returner;
    }

    /// <summary>
    /// The filter mode is stored on SaveObjtsFabsScr before the loader is spawned, so it is already
    /// in place when the new loader reads it. FilterModeGetterM reads the same field.
    /// </summary>
    public void SpawnLaggedLoaderFab(string NextScene, LaggedSceneLoaderScr.FiltertModes FiltMode) {
        PlayerPrefs.SetString("LaggedToLoadScene", NextScene);

        if (GameObject.FindWithTag("Item Database") && GameObject.FindWithTag("Item Database").GetComponent<SaveObjtsFabsScr>()) {
            SaveObjtsFabsScr Suver = GameObject.FindWithTag("Item Database").GetComponent<SaveObjtsFabsScr>();

            Suver.FiltertModd = FiltMode;

            Suver.SpawnLaggedLoader();
        }
    }
    
    /// <summary>
    /// Returns the filter mode last stored by SpawnLaggedLoaderFab. It needs the tagged Item
    /// Database with SaveObjtsFabsScr.
    /// </summary>
    public LaggedSceneLoaderScr.FiltertModes FilterModeGetterM() {
        LaggedSceneLoaderScr.FiltertModes Returner = GameObject.FindWithTag("Item Database").GetComponent<SaveObjtsFabsScr>().FiltertModd;

        return Returner;
    }

    /// <summary>
    /// Returns the GamePlayerPrefList on the "Data Manager" tagged object, or null when that object
    /// is absent.
    /// </summary>
    public GamePlayerPrefList DataFinder() {
        if (GameObject.FindWithTag("Data Manager")) {

            return GameObject.FindWithTag("Data Manager").GetComponent<GamePlayerPrefList>();
        }

        return null;
    }

    /// <summary>
    /// Treats BaseRect.x and y as the size of the area to centre in. For example, (1024, 768, 200,
    /// 100) gives (412, 334, 200, 100), because 1024/2 - 200/2 = 412 and 768/2 - 100/2 = 334.
    /// </summary>
    public Rect CenteredRectTurnerM(Rect BaseRect) {
        Rect ToReturn = new Rect(BaseRect.x / 2 - BaseRect.width / 2, BaseRect.y / 2 - BaseRect.height / 2, BaseRect.width, BaseRect.height);

        return ToReturn;
    }

    /// <summary>
    /// Midpoint of two rects, taken component by component. (0,0,100,50) and (20,10,200,150) give
    /// (10,5,150,100).
    /// </summary>
    public Rect RectsHalferM(Rect Rect1, Rect Rect2) {
        Rect ToReturn = new Rect(Mathf.Lerp(Rect1.x, Rect2.x, 0.5f), Mathf.Lerp(Rect1.y, Rect2.y, 0.5f), Mathf.Lerp(Rect1.width, Rect2.width, 0.5f), Mathf.Lerp(Rect1.height, Rect2.height, 0.5f));

        return ToReturn;
    }

    /// <summary>
    /// Adds position and size separately. (10,10,100,50) plus (5,0,20,0) gives (15,10,120,50).
    /// </summary>
    public Rect RectsAdderM (Rect Rect1, Rect Rect2) {
        Rect ToReturn = new Rect(Rect1.x + Rect2.x, Rect1.y + Rect2.y, Rect1.width + Rect2.width, Rect1.height + Rect2.height);

        return ToReturn;
    }

    /// <summary>
    /// Moves the rect by the offsets and keeps its size.
    /// </summary>
    public Rect RectOffsetsAdderM (Rect BaseRect, float OffsetX, float OffsetY) {
        Rect ToReturn = new Rect(BaseRect.x + OffsetX, BaseRect.y + OffsetY, BaseRect.width, BaseRect.height);

        return ToReturn;
    }

    /// <summary>
    /// Picks a coin animation name from the spawner's CoinAnims by value: 1 or less gives index 0,
    /// 2 to 4 gives 1, 5 to 9 gives 2, 10 to 19 gives 3, and 20 or more gives 4. A value of 7
    /// therefore yields CoinAnims[2]. The list needs five entries.
    /// </summary>
    public string GetCoinColorM(int Value) {
        NumberersSpawnerScr Spawner = GameObject.FindWithTag("Item Database").GetComponent<NumberersSpawnerScr>();

        string ToUse = Spawner.CoinAnims[0].Text;

        // Values of 1 or below, including zero and negatives, skip the ladder and keep the index 0
        // default set above.
        if (Value > 1) {

            if (Value > 1 && Value <= 4) {
                ToUse = Spawner.CoinAnims[1].Text;
            } else if (Value > 4 && Value <= 9) {
                ToUse = Spawner.CoinAnims[2].Text;
            } else if (Value > 9 && Value <= 19) {
                ToUse = Spawner.CoinAnims[3].Text;
            } else if (Value > 19) {
                ToUse = Spawner.CoinAnims[4].Text;
            }
        }


        return ToUse;
    }

    public void MakeBallsTripM() {
    }

    /// <summary>
    /// Changes the icon only when its hierarchy state differs from Activest, which avoids redundant
    /// SetActive calls. An icon inactive only because its parent is off still counts as inactive,
    /// so SetActive(true) is called on it.
    /// </summary>
    public void ActionIconEnabler(GameObject Icon, bool Activest) {
        bool AllTrue = true;

        if (Activest) {
            if (Activest == AllTrue) {
                if (!Icon.activeInHierarchy) {
                    Icon.SetActive(true);
                }
            }
        } else {
            if (Icon.activeInHierarchy) {
                Icon.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Returns true when Anim was already playing and false when this call had to start it, so the
    /// caller can tell a fresh start from a continuing clip.
    /// </summary>
    public bool MakeAnimPlay2(tk2dSpriteAnimator Minator, string Anim) {
        bool Returner = true;

        if (!Minator.IsPlaying(Anim)) {
            Minator.Play(Anim);
            Returner = false;
        }

        return Returner;
    }

      /// <summary>
      /// Starts Anim only when it is not already playing, so per-frame calls do not restart it from
      /// frame 0.
      /// </summary>
      public void MakeAnimPlay(tk2dSpriteAnimator Minator, string Anim) {
        if (!Minator.IsPlaying(Anim)) {
            Minator.Play(Anim);
        }
    }

    /// <summary>
    /// Like MakeAnimPlay, but a fresh start begins at Framer. A clip that is already playing keeps
    /// its current frame.
    /// </summary>
    public void MakeAnimPlayFromFrame(tk2dSpriteAnimator Minator, string Anim, int Framer) {
        if (!Minator.IsPlaying(Anim)) {
            Minator.PlayFromFrame(Anim, Framer);
        }
    }

    /// <summary>
    /// Swaps the action icon sprite to match the current input scheme. Input types other than the
    /// two handled here leave the sprite unchanged, and SetSprite is called only when the name
    /// differs.
    /// </summary>
    public void ActionIconChangerMethod(Explore_Movement PlayerInputter, tk2dSprite TargetIcon) {
        switch (PlayerInputter.CurrentInput) {
            case Explore_Movement.InputType.MouseAndKey:
                if (TargetIcon.CurrentSprite.name != "Action button Enter") {
                    TargetIcon.SetSprite("Action button Enter");
                }
                break;

            case Explore_Movement.InputType.PcController:
                if (TargetIcon.CurrentSprite.name != "Action Button") {
                    TargetIcon.SetSprite("Action Button");
                }
                break;
        }
    }

    /// <summary>
    /// Returns the player's Explore_Movement, or gives back the passed value unchanged when no
    /// player is found.
    /// </summary>
    public Explore_Movement ExploreFiller(Explore_Movement Explorer) {
        if (PlayerFindingMethod3() != null) {
            Explorer = PlayerFindingMethod3().GetComponent<Explore_Movement>();
        }

        return Explorer;
    }

    /// <summary>
    /// The incoming value is ignored; the result is always the tag search result, which can be
    /// null.
    /// </summary>
    public GameObject PlayerFindingMethod(GameObject ToFill) {
        ToFill = GameObject.FindGameObjectWithTag("Player");

        return ToFill;
    }

    /// <summary>
    /// Assigns the tag search result to the caller's variable, overwriting it with null when no
    /// player exists.
    /// </summary>
    public void PlayerFindingMethod2(ref GameObject ToFill) {
        ToFill = GameObject.FindGameObjectWithTag("Player");
    }

    /// <summary>
    /// The central player lookup used throughout the class. Every call performs a fresh tag search,
    /// so methods that call it several times search several times and can see different results if
    /// the player is destroyed in between.
    /// </summary>
    public GameObject PlayerFindingMethod3()
    {
        GameObject ToUse =  GameObject.FindGameObjectWithTag("Player");

        return ToUse;
    }

    /// <summary>
    /// Advances by one step per call. With both arguments null, the first call fills PlayerObjt and
    /// returns false, the second fills Exper and returns false, and the third returns true. If the
    /// player search returns null, the first step repeats on every call.
    /// </summary>
    public bool PlayerAndExploreFillerM(ref GameObject PlayerObjt, ref Explore_Movement Exper)
    {
        bool ToReturn = false;

        if (Exper == null)
        {
            if (PlayerObjt == null)
            {
                PlayerObjt = PlayerFindingMethod3();
            } 
            else 
            {
                Exper = PlayerObjt.GetComponent<Explore_Movement>();
            }
        } else {
            ToReturn = true;
        }

        return ToReturn;
    }

    /// <summary>
    /// Plays one of two damage sounds with even odds through the secondary pool. It needs a player
    /// whose CharacterSounds list has at least 30 entries.
    /// </summary>
    public void SoundPlayerDamageM() {
        if (GameObject.FindGameObjectWithTag("Player")) {
            Explore_Movement ToGet = GameObject.FindGameObjectWithTag("Player").GetComponent<Explore_Movement>();

            // RandomizerMethod(2,0,2000,0) draws 0 to 1999 in buckets of 1000, so values below
            // 1000 give 0 (sound 10) and the rest give 1 (sound 29).
            int RandomValue = RandomizerMethod(2,0,2000,0);
            switch (RandomValue)
            {
                case 0:
                    PlayOneShotOnSecondary(ToGet.CharacterSounds[10].Clip);
                    break;

                case 1:
                    PlayOneShotOnSecondary(ToGet.CharacterSounds[29].Clip);
                    break;
            }
        }
    }

    /// <summary>
    /// Plays CharacterSounds[SoundToPlayId] through the secondary pool. The id must be a valid
    /// index into that list.
    /// </summary>
    public void PlayPlayerSoundM(int SoundToPlayId) {
        if (GameObject.FindGameObjectWithTag("Player")) {
            Explore_Movement ToGet = GameObject.FindGameObjectWithTag("Player").GetComponent<Explore_Movement>();

            PlayOneShotOnSecondary(ToGet.CharacterSounds[SoundToPlayId].Clip);
        }
    }

    /// <summary>
    /// The incoming value is ignored. The result comes from the tagged player, which must exist.
    /// </summary>
    public PlayerHeatlhScript PlayerHealthFiller(PlayerHeatlhScript Lifer) {

        Lifer = GameObject.FindGameObjectWithTag("Player").GetComponent<PlayerHeatlhScript>();

        return Lifer;
    }

    //Special Tools 

    public void ObjectCheckEnabler(GameObject Objecto) {
        // Null-safe activation that calls SetActive only when the object is not already active in
        // the hierarchy.
        if (Objecto != null) {
            if (!Objecto.activeInHierarchy) {
                Objecto.SetActive(true);
            }
        }
    }

    /// <summary>
    /// Null-safe deactivation that calls SetActive only when the object is currently active in the
    /// hierarchy.
    /// </summary>
    public void ObjectCheckDisabler(GameObject Objecto) {
        if (Objecto != null) {
            if (Objecto.activeInHierarchy) {
                Objecto.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Activates each non-null element. The array itself must not be null, because its Length is
    /// read first.
    /// </summary>
    public void ObjectCheckEnabler(GameObject[] Objectos) {
        if (Objectos.Length > 0) {
            for (int i = 0; i < Objectos.Length; i++)
            {
                GameObject Baser = Objectos[i];

                if (Baser != null) {
                    if (!Baser.activeInHierarchy) {
                        Baser.SetActive(true);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Deactivates each non-null element; a null array is not accepted.
    /// </summary>
    public void ObjectCheckDisabler(GameObject[] Objectos) {
        if (Objectos.Length > 0) {
            for (int i = 0; i < Objectos.Length; i++)
            {
                GameObject Baser = Objectos[i];

                if (Baser != null) {
                    if (Baser.activeInHierarchy) {
                        Baser.SetActive(false);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Transform version: it works on each non-null element's gameObject.
    /// </summary>
    public void ObjectCheckEnabler(Transform[] Objectos) {
        if (Objectos.Length > 0) {
        for (int i = 0; i < Objectos.Length; i++)
        {
            Transform Baser = Objectos[i];

            if (Baser != null) {
                if (!Baser.gameObject.activeInHierarchy) {
                    Baser.gameObject.SetActive(true);
                }
            }
        }
        }
    }

    /// <summary>
    /// Transform version of the disabler; null entries are skipped.
    /// </summary>
    public void ObjectCheckDisabler(Transform[] Objectos) {
        if (Objectos.Length > 0) {
        for (int i = 0; i < Objectos.Length; i++)
        {
            Transform Baser = Objectos[i];

            if (Baser != null) {
                if (Baser.gameObject.activeInHierarchy)
                {
                    Baser.gameObject.SetActive(false);
                }
            }
        }
        }
    }

    /// <summary>
    /// List version: an empty list does nothing, and null entries are skipped.
    /// </summary>
    public void ObjectCheckEnabler(List<Transform> Objectos) {
        if (Objectos.Count > 0) {
        for (int i = 0; i < Objectos.Count; i++)
        {

            Transform Baser = Objectos[i];

            if (Baser != null) {

                if (!Baser.gameObject.activeInHierarchy) {
                    Baser.gameObject.SetActive(true);
                }
            }
        }
        }
    }

    /// <summary>
    /// List version of the disabler, with the same empty and null handling.
    /// </summary>
    public void ObjectCheckDisabler(List<Transform> Objectos) {

        if (Objectos.Count > 0) {
        for (int i = 0; i < Objectos.Count; i++)
        {

            Transform Baser = Objectos[i];

            if (Baser != null) {

                if (Baser.gameObject.activeInHierarchy)
                {
                    Baser.gameObject.SetActive(false);
                }
            }
        }
        }
    }

    /// <summary>
    /// Builds a GUI scale matrix from a 1024x768 reference layout. A 1920x1080 screen gives a scale
    /// of (1.875, 1.40625, 1). The incoming matrix is ignored.
    /// </summary>
    public Matrix4x4 ScreenMatrixAdjuster (Matrix4x4 Matrixt) {
        float NHeight = 768f;
        float NWidth = 1024f;
        Matrixt = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(Screen.width / NWidth, Screen.height / NHeight, 1f));

        return Matrixt;
    }

    /// <summary>
    /// Same scaling written into the caller's matrix; the old contents are replaced, not combined.
    /// </summary>
    public void ScreenMatrixAdjuster(ref Matrix4x4 Matrixt)
    {
        float NHeight = 768f;
        float NWidth = 1024f;

        Matrixt = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(Screen.width / NWidth, Screen.height / NHeight, 1f));

    }

    /// <summary>
    /// Chooses between the keyboard and controller textures. With an Inputter, any input type other
    /// than the two handled keeps the passed Returner. Without one, the tagged player is read, and
    /// anything other than controller input falls back to the keyboard texture.
    /// </summary>
    public Texture2D GuiTextureSetterOnInput(Texture2D Returner, Texture2D KeyboardText, Texture2D ControllerText, Explore_Movement Inputter) {
        if (Inputter != null)
        {
            switch (Inputter.CurrentInput)
            {
                case Explore_Movement.InputType.MouseAndKey:
                    Returner = KeyboardText;
                    break;

                case Explore_Movement.InputType.PcController:
                    Returner = ControllerText;
                    break;     
            }
        }
        else
        {
            // This branch needs a tagged player with Explore_Movement, because it has no null
            // check.
            if (GameObject.FindGameObjectWithTag("Player").GetComponent<Explore_Movement>().CurrentInput == Explore_Movement.InputType.PcController)
            {
                Returner = ControllerText;
            } 
            else 
            {
                Returner = KeyboardText;
            }
        }

        return Returner;
    }

    /// <summary>
    /// Returns true when OwnX is at or to the right of CompareToX, and false otherwise. The
    /// incoming H_Flip is always overwritten, and equal positions give true.
    /// </summary>
    public bool SpriteHorizontalFlip(float OwnX, float CompareToX, bool H_Flip) 
    {
        if (OwnX >= CompareToX) {
            H_Flip = true;
        }

        if (OwnX < CompareToX) {
            H_Flip = false;
        }


        return H_Flip;
    }

    /// <summary>
    /// Makes the object's active state follow a 0/1 pref. With EnablesOnZero, 0 enables and 1
    /// disables; otherwise the mapping is reversed. Any other stored value leaves the object as it
    /// is, and an unset key reads as 0.
    /// </summary>
    public void GameObjectDisablerOnPref(GameObject TargetObject, string PrefToCheck, bool EnablesOnZero) {

        bool AllTrue = true;

        if (EnablesOnZero == AllTrue) {
            if (PlayerPrefs.GetInt(PrefToCheck) == 0)
            {
                if (!TargetObject.activeInHierarchy)
                {
                    TargetObject.SetActive(true);
                }
            } else if (PlayerPrefs.GetInt(PrefToCheck) == 1) {
                if (TargetObject.activeInHierarchy)
                {
                    TargetObject.SetActive(false);
                }
            }
        } else {
            // Reversed mapping: 0 hides and 1 shows.
            if (PlayerPrefs.GetInt(PrefToCheck) == 0)
            {
                if (TargetObject.activeInHierarchy)
                {
                    TargetObject.SetActive(false);
                }
            } else if (PlayerPrefs.GetInt(PrefToCheck) == 1) {
                if (!TargetObject.activeInHierarchy)
                {
                    TargetObject.SetActive(true);
                }
            }
        }
    }

    /// <summary>
    /// Chooses the clip by the player's facing, but calls Play directly, without the IsPlaying
    /// guard used by MakeAnimPlay. It needs a tagged player.
    /// </summary>
    public void MakeCharacterPlayForLeftOrRight(string AnimForRight, string AnimForLeft) {
        Explore_Movement Exper = GameObject.FindGameObjectWithTag("Player").GetComponent<Explore_Movement>();
        tk2dSpriteAnimator Anera = GameObject.FindGameObjectWithTag("Player").GetComponent<tk2dSpriteAnimator>();

        if (Exper.right) {
            Anera.Play(AnimForRight);
        } else {
            Anera.Play(AnimForLeft);
        }
    }

    /// <summary>
    /// Inclusive x/y box test on the object's position; z is ignored. The incoming Returner is
    /// always overwritten.
    /// </summary>
    public bool IfObjectInBounds(bool Returner , GameObject Player, float MinX, float MaxX, float MinY, float MaxY)
    {
        if (Player.transform.position.x >= MinX && Player.transform.position.x <= MaxX && Player.transform.position.y >= MinY && Player.transform.position.y <= MaxY)
        {

            Returner = true;
        }
        else
        {

            Returner = false;
        }

        return Returner;
    }

    /// <summary>
    /// Same inclusive x/y test without the unused flag parameter.
    /// </summary>
    public bool IfObjectInBounds(GameObject Player, float MinX, float MaxX, float MinY, float MaxY)
    {
        bool Returner = false;

        if (Player.transform.position.x >= MinX && Player.transform.position.x <= MaxX && Player.transform.position.y >= MinY && Player.transform.position.y <= MaxY)
        {
            Returner = true;
        }
        else
        {
            Returner = false;
        }

        return Returner;
    }

    /// <summary>
    /// Transform version of the inclusive x/y test.
    /// </summary>
    public bool IfObjectInBounds(bool Returner, Transform Player, float MinX, float MaxX, float MinY, float MaxY)
    {
        if (Player.position.x >= MinX && Player.position.x <= MaxX && Player.position.y >= MinY && Player.position.y <= MaxY)
        {

            Returner = true;
        }
        else
        {
            Returner = false;
        }

        return Returner;
    }

    /// <summary>
    /// Point version of the inclusive x/y test.
    /// </summary>
    public bool IfObjectInBounds(bool Returner, Vector3 Player, float MinX, float MaxX, float MinY, float MaxY)
    {
        if (Player.x >= MinX && Player.x <= MaxX && Player.y >= MinY && Player.y <= MaxY)
        {

            Returner = true;
        }
        else
        {
            Returner = false;
        }

        return Returner;
    }

      /// <summary>
      /// Adds an inclusive z range to the point test; all three axes must fall inside.
      /// </summary>
      public bool IfObjectInBounds(bool Returner, Vector3 Player, float MinX, float MaxX, float MinY, float MaxY, float MinZ, float MaxZ)
    {
        if (Player.x >= MinX && Player.x <= MaxX && Player.y >= MinY && Player.y <= MaxY && Player.z >= MinZ && Player.z <= MaxZ)
        {

            Returner = true;
        }
        else
        {
            Returner = false;
        }

        return Returner;
    }

    /// <summary>
    /// Routes a one-shot sound to the first idle AudioSource on the "Secondary Au Source" object,
    /// so several sounds can overlap without cutting each other off. If none is idle, it falls back
    /// to the first source.
    /// </summary>
    public void PlayOneShotOnSecondary(AudioClip Clip) {
        GameObject Secondary = GameObject.Find("Secondary Au Source");
        if (Secondary != null) {
            bool AlreadyPlayed = false;
            bool SomethingPlayed = false;

            // Every AudioSource component on that object forms the pool; the last-resort step
            // below indexes it at 0, so at least one source must exist.
            AudioSource[] AArray = Secondary.GetComponents<AudioSource>();
            AudioSource Nucleo = Secondary.GetComponent<AudioSource>();

            //Checker if there's any that isn't playing at the time
            for (int i = 0; i < AArray.Length; i++)
            {
                Nucleo = AArray[i];

                if (!Nucleo.isPlaying) {
                    if (Nucleo != null && Clip != null) {
                        Nucleo.pitch = 1;
                        //Disables 3D sound if timeScale is Lower than 0.9f
                        if (Time.timeScale < 0.9f) {

                            Nucleo.spatialBlend = 0;
                            Nucleo.pitch = 1;
                            Nucleo.PlayOneShot(Clip);
                        } else {
                            // At normal time scale the sound plays fully 3D, positioned by the
                            // pool object's transform.
                            Nucleo.spatialBlend = 1;
                            Nucleo.pitch = 1;
                            Nucleo.PlayOneShot(Clip);
                        }
                        AlreadyPlayed = true;
                        SomethingPlayed = true;

                        break;
                    }
                }
            }

            //If there wasn't any, it sets the newest played one as the target instead
            if (!AlreadyPlayed) {
                // Walks the pool from the last source back to the first with the same idle and
                // clip tests, always using full 3D blend.
                for (int i2 = 0; i2 < AArray.Length; i2++)
                {
                    Nucleo = AArray[AArray.Length - (1 + i2)];

                    if (!Nucleo.isPlaying) {
                        if (Nucleo != null && Clip != null) {
                            Nucleo.spatialBlend = 1;
                            Nucleo.pitch = 1;
                            Nucleo.PlayOneShot(Clip);

                            AlreadyPlayed = true;
                            SomethingPlayed = true;

                            break;
                        }
                    }
                }
            }

            //Last resort, does decide wether to overwrite other non-playing clips
            if (!SomethingPlayed) {
                // When nothing played, the first source receives the clip even if it is busy.
                // PlayOneShot layers over whatever it is already playing instead of stopping it.
                Nucleo = AArray[0];
                if (Nucleo != null && Clip != null) {
                    Nucleo.PlayOneShot(Clip);
                }
            }
        }
    }

    /// <summary>
    /// Stops every pooled source and resets clip, loop and pitch. This clears both delayed clips
    /// and any pitch left behind by PlayOneShotOnSecondaryPitch.
    /// </summary>
    public void ClearSecondarySources() {
        GameObject Secondary = GameObject.Find("Secondary Au Source");
        if (Secondary != null) {

            AudioSource[] AArray = Secondary.GetComponents<AudioSource>();
            AudioSource Nucleo = Secondary.GetComponent<AudioSource>();

            for (int i = AArray.Length - 1; i >= 0; i--)
            {
                Nucleo = AArray[i];

                Nucleo.Stop();
                Nucleo.clip = null;
                Nucleo.loop = false;
                Nucleo.pitch = 1;
            }
        }
    }

    /// <summary>
    /// Searches from the last source backward for an idle one. Unlike the one-shot path, it assigns
    /// the clip and uses PlayDelayed, so the sound starts Delaye seconds later and can be stopped
    /// by StopDelayedSecondary.
    /// </summary>
    public void PlayOneShotOnSecondary(AudioClip Clip, float Delaye) {
        GameObject Secondary = GameObject.Find("Secondary Au Source");
        if (Secondary != null) {
            AudioSource[] AArray = Secondary.GetComponents<AudioSource>();
            AudioSource Nucleo = Secondary.GetComponent<AudioSource>();

            //Checker if there's any that isn't playing at the time
            for (int i = AArray.Length - 1; i >= 0; i--)
            {
                Nucleo = AArray[i];

                if (!Nucleo.isPlaying) {
                    if (Nucleo != null && Clip != null) {

                        Nucleo.loop = false;
                        // Assigning the clip replaces whatever clip that source held before, which
                        // is why loop is cleared first.
                        Nucleo.clip = Clip;
                        Nucleo.pitch = 1;
                        Nucleo.PlayDelayed(Delaye);

                        break;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Backward search for an idle source, then a one-shot at the given volume scale. If every
    /// source is busy, nothing plays.
    /// </summary>
    public void PlayOneShotOnSecondaryVol(AudioClip Clip, float Voler) {
        GameObject Secondary = GameObject.Find("Secondary Au Source");
        if (Secondary != null) {
            AudioSource[] AArray = Secondary.GetComponents<AudioSource>();
            AudioSource Nucleo = Secondary.GetComponent<AudioSource>();

            //Checker if there's any that isn't playing at the time
            for (int i = AArray.Length - 1; i >= 0; i--)
            {
                Nucleo = AArray[i];

                if (!Nucleo.isPlaying) {
                    if (Nucleo != null && Clip != null) {
                        Nucleo.pitch = 1;
                        // Voler is PlayOneShot's volume scale, multiplied with the source's own
                        // volume, not a replacement for it.
                        Nucleo.PlayOneShot(Clip, Voler);

                        break;
                    }
                }
            }

        }
    }

    /// <summary>
    /// Backward idle search, playing the clip at the requested pitch. If every source is busy,
    /// nothing plays.
    /// </summary>
    public void PlayOneShotOnSecondaryPitch(AudioClip Clip, float Pitcher) {
        GameObject Secondary = GameObject.Find("Secondary Au Source");
        if (Secondary != null) {
            AudioSource[] AArray = Secondary.GetComponents<AudioSource>();
            AudioSource Nucleo = Secondary.GetComponent<AudioSource>();

            //Checker if there's any that isn't playing at the time
            for (int i = AArray.Length - 1; i >= 0; i--)
            {
                Nucleo = AArray[i];

                if (!Nucleo.isPlaying) {
                    if (Nucleo != null && Clip != null) {
                        Nucleo.loop = false;
                        // The pitch remains set on that source after the sound ends, until a
                        // method that resets pitch to 1 reuses the source.
                        Nucleo.pitch = Pitcher;
                        Nucleo.PlayOneShot(Clip);

                        break;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Stops only one source per call: the highest-index source that reports it is playing. That
    /// source's clip is cleared.
    /// </summary>
    public void StopDelayedSecondary()
    {
        GameObject Secondary = GameObject.Find("Secondary Au Source");
        if (Secondary != null) {
            AudioSource[] AArray = Secondary.GetComponents<AudioSource>();
            AudioSource Nucleo = Secondary.GetComponent<AudioSource>();

            for (int i = AArray.Length - 1; i >= 0; i--)
            {
                Nucleo = AArray[i];

                if (Nucleo.isPlaying) {
                    if (Nucleo != null) {
                        Nucleo.loop = false;
                        Nucleo.Stop();
                        Nucleo.clip = null;

                        break;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Stops the source first, so any one-shots already running on it end before the new clip plays
    /// once.
    /// </summary>
    public void PlayOneShotOnSpecific(AudioSource Source, AudioClip Clipper) {
            if (Source != null && Clipper != null) {
                Source.loop = false;
                Source.Stop();
                Source.PlayOneShot(Clipper); //Oddly, Loop cycles always end up playing the sound more than once, so I solved it setting it to false before playing it once
            }
    }
    public void Testtem(AudioSource Source, AudioClip Clipper) {
        if (Source != null && Clipper != null) {
            Source.loop = false;
            Source.Stop();
            Source.PlayOneShot(Clipper); //Oddly, Loop cycles always end up playing the sound more than once, so I solved it setting it to false before playing it once
        }
    }

    /// <summary>
    /// Restarts the loop only when the requested clip differs from the one playing, so per-frame
    /// calls with the same track do not restart it.
    /// </summary>
    public void PlayLoopedOnSpecific(AudioSource Source, AudioClip Clipper) {
        if (Source != null && Clipper != null) {

            if (Source.isPlaying) {
                if (Source.clip != Clipper) {
                    Source.Stop();
                    Source.loop = true;
                    Source.clip = Clipper;
                    Source.Play();
                }
            } else {
                Source.loop = true;
                Source.clip = Clipper;
                Source.Play();
            }
        }
    }

    /// <summary>
    /// Moves the auxiliary music source to the player before playing the clip once, so a 3D setting
    /// on that source is heard at the player. It needs a player whenever the source exists.
    /// </summary>
    public void PlayOneShotMusicInSecondary(AudioClip Clipper) {
        if (GameObject.Find("Secondary Aux Music Source") && GameObject.Find("Secondary Aux Music Source").GetComponent<AudioSource>()) {
            GameObject.Find("Secondary Aux Music Source").transform.position = PlayerFindingMethod3().transform.position;

            PlayOneShotOnSpecific(GameObject.Find("Secondary Aux Music Source").GetComponent<AudioSource>(), Clipper);
        }
    }

    /// <summary>
    /// Looped version: the source is placed at the player and PlayLoopedOnSpecific keeps a track
    /// that is already playing running.
    /// </summary>
    public void PlayMusicLoopedInSecondary(AudioClip Track) {
        if (GameObject.Find("Secondary Aux Music Source") && GameObject.Find("Secondary Aux Music Source").GetComponent<AudioSource>()) {
            GameObject.Find("Secondary Aux Music Source").transform.position = PlayerFindingMethod3().transform.position;

            PlayLoopedOnSpecific(GameObject.Find("Secondary Aux Music Source").GetComponent<AudioSource>(), Track);
        }
    }

    /// <summary>
    /// Plays the clip once through the same source; for callers it behaves like
    /// PlayOneShotMusicInSecondary.
    /// </summary>
    public void PlayMusicSingleInSecondary(AudioClip Clipper) {
        if (GameObject.Find("Secondary Aux Music Source") && GameObject.Find("Secondary Aux Music Source").GetComponent<AudioSource>()) {
            GameObject.Find("Secondary Aux Music Source").transform.position = PlayerFindingMethod3().transform.position;

            PlayOneShotOnSpecific(GameObject.Find("Secondary Aux Music Source").GetComponent<AudioSource>(), Clipper);
        }
    }

    /// <summary>
    /// Stops the auxiliary music source and clears its loop flag.
    /// </summary>
    public void StopMusicLoopedInSecondary() {
        if (GameObject.Find("Secondary Aux Music Source") && GameObject.Find("Secondary Aux Music Source").GetComponent<AudioSource>()) {
            AuSourceStopper(GameObject.Find("Secondary Aux Music Source").GetComponent<AudioSource>());
        }
    }

    /// <summary>
    /// Defaults to true, so a missing "Secondary Loop Source" or a missing AudioSource is reported
    /// as playing. False means the source exists and is idle.
    /// </summary>
    public bool CheckIfSecondaryLoopedSourceIsPlaying() {
       bool JustPlaying = true;

        if (GameObject.Find("Secondary Loop Source") && GameObject.Find("Secondary Loop Source").GetComponent<AudioSource>()) {
            if (!GameObject.Find("Secondary Loop Source").GetComponent<AudioSource>().isPlaying) {
                JustPlaying = false;
            }
        }

        return JustPlaying;
    }

    /// <summary>
    /// Sets the SecondaryLoopedScr state to Playing before starting or keeping the track. That
    /// component must be on the same object as the AudioSource.
    /// </summary>
    public void PlayLoopedInSecondary(AudioClip Track) {
        if (GameObject.Find("Secondary Loop Source") && GameObject.Find("Secondary Loop Source").GetComponent<AudioSource>()) {

            GameObject.Find("Secondary Loop Source").GetComponent<SecondaryLoopedScr>().CurrState = SecondaryLoopedScr.Staters.Playing;

                PlayLoopedOnSpecific(GameObject.Find("Secondary Loop Source").GetComponent<AudioSource>(), Track);
        }
    }

     /// <summary>
     /// Same as PlayLoopedInSecondary, with the same state change and the same restart rule.
     /// </summary>
     public void PlayLoopedInSecondary2(AudioClip Track) {
        if (GameObject.Find("Secondary Loop Source") && GameObject.Find("Secondary Loop Source").GetComponent<AudioSource>()) {

            GameObject.Find("Secondary Loop Source").GetComponent<SecondaryLoopedScr>().CurrState = SecondaryLoopedScr.Staters.Playing;

                PlayLoopedOnSpecific(GameObject.Find("Secondary Loop Source").GetComponent<AudioSource>(), Track);
        }
    }

     /// <summary>
     /// Only switches the loop controller to Fading; this method does not stop the AudioSource.
     /// </summary>
     public void StopLoopedInSecondary() {
        if (GameObject.Find("Secondary Loop Source") && GameObject.Find("Secondary Loop Source").GetComponent<AudioSource>()) {
            GameObject.Find("Secondary Loop Source").GetComponent<SecondaryLoopedScr>().CurrState = SecondaryLoopedScr.Staters.Fading;
        }
    }

    /// <summary>
    /// Plays on ToTry's own source only when it exists and is idle. Otherwise, including a null
    /// clip, the clip goes to the secondary pool.
    /// </summary>
    public void TrySinglePlayOnObjtOrSecond(GameObject ToTry, AudioClip Clipper) {

        if (ToTry.GetComponent<AudioSource>()) {
            AudioSource Surcer = ToTry.GetComponent<AudioSource>();

            if (Surcer != null && Clipper != null) {
                if (!Surcer.isPlaying) {
                    Surcer.loop = false;
                    Surcer.PlayOneShot(Clipper);
                } else {
                    PlayOneShotOnSecondary(Clipper);
                }
            } else {
                PlayOneShotOnSecondary(Clipper);
            }
        } else {
            PlayOneShotOnSecondary(Clipper);
        }



    }

    /// <summary>
    /// Null-safe stop that also clears loop, so a later Play on the source does not keep repeating.
    /// </summary>
    public void AuSourceStopper(AudioSource Source) {
        if (Source != null) {
            Source.Stop();

            if (Source.loop) {
                Source.loop = false;
            }
        }
    }

    /// <summary>
    /// Sets the player's status only when it differs from the current one. It needs a tagged player
    /// with PlayerHeatlhScript.
    /// </summary>
    public void GivePlayerStatus(PlayerHeatlhScript.Statuses ToGive) {
        PlayerHeatlhScript Lifer = GameObject.FindGameObjectWithTag("Player").GetComponent<PlayerHeatlhScript>();

            if (Lifer.CurrStatus != ToGive) {
            Lifer.CurrStatus = ToGive;
            }
    }

    /// <summary>
    /// Refills health to MaxHealth and clears any status back to Normal.
    /// </summary>
    public void RestoreThePlayerM() {
        PlayerHeatlhScript Lifer = GameObject.FindGameObjectWithTag("Player").GetComponent<PlayerHeatlhScript>();
        
        Lifer.CurrentHealth = Lifer.MaxHealth;

        if (Lifer.CurrStatus != PlayerHeatlhScript.Statuses.Normal) {
        Lifer.CurrStatus = PlayerHeatlhScript.Statuses.Normal;
        }
    }

    /// <summary>
    /// Returns the MusicBoxScript on the "MusicBox" tagged object, or null when that object is
    /// absent. Callers in this class often call it several times in a row.
    /// </summary>
    public MusicBoxScript MusicBoxFinder() {
        MusicBoxScript ToReturn = null;

        if (GameObject.FindGameObjectWithTag("MusicBox")) {
             ToReturn = GameObject.FindGameObjectWithTag("MusicBox").GetComponent<MusicBoxScript>();
        }

        return ToReturn;
    }

    /// <summary>
    /// Plays Track on the music box's main AudioSource only. The BattleSoul and BeatSoul layers are
    /// left alone. Effect bypasses are applied before Play, so the track starts with them in place.
    /// </summary>
    public void MakeMusicBoxPlay(AudioClip Track, bool BypasEffects, bool BypassReverb, bool Looped) {
        AudioSource MuscBoxer = GameObject.FindGameObjectWithTag("MusicBox").GetComponent<AudioSource>();

        if (MuscBoxer != null) {
        MuscBoxer.bypassEffects = BypasEffects;
        MuscBoxer.bypassListenerEffects = BypasEffects;
        MuscBoxer.bypassReverbZones = BypassReverb;

        MuscBoxer.loop = Looped;

        MuscBoxer.clip = Track;
        MuscBoxer.Play();
        }


    }

    /// <summary>
    /// Restarts the main and battle layers from where they were paused; BeatSoul is not resumed
    /// here.
    /// </summary>
    public void MakeMusicBoxResumePlay(bool Looped) {
        MusicBoxScript PieraRice = GameObject.FindGameObjectWithTag("MusicBox").GetComponent<MusicBoxScript>();

        PieraRice.GetComponent<AudioSource>().loop = Looped;
        PieraRice.BattleSoul.GetComponent<AudioSource>().loop = Looped;

        PieraRice.GetComponent<AudioSource>().Play();
        PieraRice.BattleSoul.GetComponent<AudioSource>().Play();


    }

    /// <summary>
    /// Pauses the main and battle layers only, which matches what MakeMusicBoxResumePlay restarts.
    /// </summary>
    public void MakeMusicBoxPausePlay() {
        MusicBoxScript PieraRice = GameObject.FindGameObjectWithTag("MusicBox").GetComponent<MusicBoxScript>();

        PieraRice.GetComponent<AudioSource>().Pause();
        PieraRice.BattleSoul.GetComponent<AudioSource>().Pause();
    }

    /// <summary>
    /// Restarts all three music layers together with the same settings. The main and battle sources
    /// both get Track; BeatSoul keeps its previous clip.
    /// </summary>
    public void MakeTotalMusicBoxPlay(AudioClip Track, bool BypasEffects, bool BypassReverb, bool Looped) {
        MusicBoxScript PieraRice = GameObject.FindGameObjectWithTag("MusicBox").GetComponent<MusicBoxScript>();

        if (PieraRice != null) {

        // All three layers are stopped before the settings change and then started in the same
        // call, which keeps them in step with each other.
        PieraRice.GetComponent<AudioSource>().Stop();
        PieraRice.BattleSoul.GetComponent<AudioSource>().Stop();
        PieraRice.BeatSoul.GetComponent<AudioSource>().Stop();

        PieraRice.GetComponent<AudioSource>().bypassEffects = BypasEffects;
        PieraRice.BattleSoul.GetComponent<AudioSource>().bypassEffects = BypasEffects;
        PieraRice.BeatSoul.GetComponent<AudioSource>().bypassEffects = BypasEffects;

        PieraRice.GetComponent<AudioSource>().bypassListenerEffects = BypasEffects;
        PieraRice.BattleSoul.GetComponent<AudioSource>().bypassListenerEffects = BypasEffects;
        PieraRice.BeatSoul.GetComponent<AudioSource>().bypassListenerEffects = BypasEffects;

        PieraRice.GetComponent<AudioSource>().bypassReverbZones = BypassReverb;
        PieraRice.BattleSoul.GetComponent<AudioSource>().bypassReverbZones = BypassReverb;
        PieraRice.BeatSoul.GetComponent<AudioSource>().bypassReverbZones = BypassReverb;

        PieraRice.GetComponent<AudioSource>().loop = Looped;
        PieraRice.BattleSoul.GetComponent<AudioSource>().loop = Looped;
        PieraRice.BeatSoul.GetComponent<AudioSource>().loop = Looped;

        // BeatSoul's clip is not set here, so it replays whatever metronome clip it already had.
        PieraRice.GetComponent<AudioSource>().clip = Track;
        PieraRice.BattleSoul.GetComponent<AudioSource>().clip = Track;

        PieraRice.GetComponent<AudioSource>().Play();
        PieraRice.BattleSoul.GetComponent<AudioSource>().Play();
        PieraRice.BeatSoul.GetComponent<AudioSource>().Play();
        }
    }

    /// <summary>
    /// Like the overload above, but the battle layer gets its own BattleTrack.
    /// </summary>
    public void MakeTotalMusicBoxPlay(AudioClip Track, AudioClip BattleTrack, bool BypasEffects, bool BypassReverb, bool Looped) {
        MusicBoxScript PieraRice = GameObject.FindGameObjectWithTag("MusicBox").GetComponent<MusicBoxScript>();

        if (PieraRice != null) {

        PieraRice.GetComponent<AudioSource>().Stop();
        PieraRice.BattleSoul.GetComponent<AudioSource>().Stop();
        PieraRice.BeatSoul.GetComponent<AudioSource>().Stop();

        PieraRice.GetComponent<AudioSource>().bypassEffects = BypasEffects;
        PieraRice.BattleSoul.GetComponent<AudioSource>().bypassEffects = BypasEffects;
        PieraRice.BeatSoul.GetComponent<AudioSource>().bypassEffects = BypasEffects;

        PieraRice.GetComponent<AudioSource>().bypassListenerEffects = BypasEffects;
        PieraRice.BattleSoul.GetComponent<AudioSource>().bypassListenerEffects = BypasEffects;
        PieraRice.BeatSoul.GetComponent<AudioSource>().bypassListenerEffects = BypasEffects;

        PieraRice.GetComponent<AudioSource>().bypassReverbZones = BypassReverb;
        PieraRice.BattleSoul.GetComponent<AudioSource>().bypassReverbZones = BypassReverb;
        PieraRice.BeatSoul.GetComponent<AudioSource>().bypassReverbZones = BypassReverb;

        PieraRice.GetComponent<AudioSource>().loop = Looped;
        PieraRice.BattleSoul.GetComponent<AudioSource>().loop = Looped;
        PieraRice.BeatSoul.GetComponent<AudioSource>().loop = Looped;

        PieraRice.GetComponent<AudioSource>().clip = Track;
        PieraRice.BattleSoul.GetComponent<AudioSource>().clip = BattleTrack;

        PieraRice.GetComponent<AudioSource>().Play();
        PieraRice.BattleSoul.GetComponent<AudioSource>().Play();
        PieraRice.BeatSoul.GetComponent<AudioSource>().Play();
        }
    }

    /// <summary>
    /// Sets a separate clip for each of the three layers, then starts them together.
    /// </summary>
    public void MakeTotalMusicBoxPlay(AudioClip Track, AudioClip BattleTrack, AudioClip MetroTrack, bool BypasEffects, bool BypassReverb, bool Looped) {
        MusicBoxScript PieraRice = GameObject.FindGameObjectWithTag("MusicBox").GetComponent<MusicBoxScript>();

        if (PieraRice != null) {

        PieraRice.GetComponent<AudioSource>().Stop();
        PieraRice.BattleSoul.GetComponent<AudioSource>().Stop();
        PieraRice.BeatSoul.GetComponent<AudioSource>().Stop();

        PieraRice.GetComponent<AudioSource>().bypassEffects = BypasEffects;
        PieraRice.BattleSoul.GetComponent<AudioSource>().bypassEffects = BypasEffects;
        PieraRice.BeatSoul.GetComponent<AudioSource>().bypassEffects = BypasEffects;

        PieraRice.GetComponent<AudioSource>().bypassListenerEffects = BypasEffects;
        PieraRice.BattleSoul.GetComponent<AudioSource>().bypassListenerEffects = BypasEffects;
        PieraRice.BeatSoul.GetComponent<AudioSource>().bypassListenerEffects = BypasEffects;

        PieraRice.GetComponent<AudioSource>().bypassReverbZones = BypassReverb;
        PieraRice.BattleSoul.GetComponent<AudioSource>().bypassReverbZones = BypassReverb;
        PieraRice.BeatSoul.GetComponent<AudioSource>().bypassReverbZones = BypassReverb;

        PieraRice.GetComponent<AudioSource>().loop = Looped;
        PieraRice.BattleSoul.GetComponent<AudioSource>().loop = Looped;
        PieraRice.BeatSoul.GetComponent<AudioSource>().loop = Looped;

        PieraRice.GetComponent<AudioSource>().clip = Track;
        PieraRice.BattleSoul.GetComponent<AudioSource>().clip = BattleTrack;
        PieraRice.BeatSoul.GetComponent<AudioSource>().clip = MetroTrack;

        PieraRice.GetComponent<AudioSource>().Play();
        PieraRice.BattleSoul.GetComponent<AudioSource>().Play();
        PieraRice.BeatSoul.GetComponent<AudioSource>().Play();
        }
    }

    /// <summary>
    /// The main and battle layers share Track, and BeatSoul gets BeatTrack.
    /// </summary>
    public void MakeTotalMusicBoxPlay2(AudioClip Track, AudioClip BeatTrack, bool BypasEffects, bool BypassReverb, bool Looped) {
        MusicBoxScript PieraRice = GameObject.FindGameObjectWithTag("MusicBox").GetComponent<MusicBoxScript>();

        if (PieraRice != null) {

        PieraRice.GetComponent<AudioSource>().Stop();
        PieraRice.BattleSoul.GetComponent<AudioSource>().Stop();
        PieraRice.BeatSoul.GetComponent<AudioSource>().Stop();

        PieraRice.GetComponent<AudioSource>().bypassEffects = BypasEffects;
        PieraRice.BattleSoul.GetComponent<AudioSource>().bypassEffects = BypasEffects;
        PieraRice.BeatSoul.GetComponent<AudioSource>().bypassEffects = BypasEffects;

        PieraRice.GetComponent<AudioSource>().bypassListenerEffects = BypasEffects;
        PieraRice.BattleSoul.GetComponent<AudioSource>().bypassListenerEffects = BypasEffects;
        PieraRice.BeatSoul.GetComponent<AudioSource>().bypassListenerEffects = BypasEffects;

        PieraRice.GetComponent<AudioSource>().bypassReverbZones = BypassReverb;
        PieraRice.BattleSoul.GetComponent<AudioSource>().bypassReverbZones = BypassReverb;
        PieraRice.BeatSoul.GetComponent<AudioSource>().bypassReverbZones = BypassReverb;

        PieraRice.GetComponent<AudioSource>().loop = Looped;
        PieraRice.BattleSoul.GetComponent<AudioSource>().loop = Looped;
        PieraRice.BeatSoul.GetComponent<AudioSource>().loop = Looped;

        PieraRice.GetComponent<AudioSource>().clip = Track;
        PieraRice.BattleSoul.GetComponent<AudioSource>().clip = Track;
        PieraRice.BeatSoul.GetComponent<AudioSource>().clip = BeatTrack;

        PieraRice.GetComponent<AudioSource>().Play();
        PieraRice.BattleSoul.GetComponent<AudioSource>().Play();
        PieraRice.BeatSoul.GetComponent<AudioSource>().Play();
        }
    }

    //Randomizer Calc Tools

    public int RandomizerMethod(int Possibilities, int Min, int Max, int Returner) {
        // Draws an int in [Min, Max) and returns the index of the equal-width bucket it lands in.
        // Buckets always start at 0 and are Max/Possibilities wide. If no bucket matches, the
        // caller's default Returner is returned. Possibilities must be above zero.
        int Calculator = UnityEngine.Random.Range(Min, Max);

        // Integer division. With Possibilities 100 and Max 10000 the width is 100, so a draw of
        // 4321 lands in bucket 43. With Possibilities 3 and Max 1000 the width is 333, and a draw
        // of 999 matches no bucket.
        int CalculateResult = Max / Possibilities;

        for (int i = 0; i < Possibilities; i++)
        {
            if (Calculator >= CalculateResult * i && Calculator < CalculateResult * (i + 1))
            {
                Returner = i;
                break;
            }
        }
        // The drop helpers add 1 to a 100-bucket result to get 1 to 100, so a DropChance of 25
        // passes for 25 of the 100 values.
        return Returner;
    }

    /// <summary>
    /// Sets the camera's IgnoreClampers flag. It needs a "MainCamera" tagged object, although the
    /// component itself is optional.
    /// </summary>
    public void MakeCamClampers(bool Marker) {
        if (GameObject.FindGameObjectWithTag("MainCamera").GetComponent<Character_Follow>()) {
            GameObject.FindGameObjectWithTag("MainCamera").GetComponent<Character_Follow>().IgnoreClampers = Marker;
        }
    }

    /// <summary>
    /// Starts a shake only when the camera's MaxTime is already in the past, so a shake that is
    /// still running is not restarted.
    /// </summary>
    public void ShakeTheCamM2()
    {
        if (GameObject.FindGameObjectWithTag("MainCamera").GetComponent<Character_Follow>()) {
            Character_Follow Callie = GameObject.FindGameObjectWithTag("MainCamera").GetComponent<Character_Follow>();

            if (Callie.MaxTime < Time.time)
            {
                Callie.MakeShakeM();
            }
        }
    }

    /// <summary>
    /// Starts the default shake with no timing guard.
    /// </summary>
    public void ShakeTheCamM() {
        if (GameObject.FindGameObjectWithTag("MainCamera").GetComponent<Character_Follow>()) {
            GameObject.FindGameObjectWithTag("MainCamera").GetComponent<Character_Follow>().MakeShakeM();
        }
    }

    /// <summary>
    /// Adds a 0.05 s margin: the shake starts only if the previous one ended more than 0.05 s ago,
    /// then runs with the given offset, duration and curve.
    /// </summary>
    public void ShakeTheCamM(float ShakeOffset, float ShakeTime, AnimationCurve ShakeCurve) {
        if (GameObject.FindGameObjectWithTag("MainCamera").GetComponent<Character_Follow>() && GameObject.FindGameObjectWithTag("MainCamera").GetComponent<Character_Follow>().MaxTime < (Time.time - 0.05f)) {
            GameObject.FindGameObjectWithTag("MainCamera").GetComponent<Character_Follow>().MakeShakeM(ShakeOffset, ShakeTime, ShakeCurve);
        }
    }

        /// <summary>
        /// Starts a shake with only a duration, with no timing guard.
        /// </summary>
        public void ShakeTheCamM(float ShakeTime) {
        if (GameObject.FindGameObjectWithTag("MainCamera").GetComponent<Character_Follow>()) {
            GameObject.FindGameObjectWithTag("MainCamera").GetComponent<Character_Follow>().MakeShakeM(ShakeTime);
        }
    }

    /// <summary>
    /// Starts the dialogue shake; with Sounds true it also plays a clip loaded from Resources
    /// through the secondary pool.
    /// </summary>
    public void DialogShakeTheCam(bool Sounds) {
        if (GameObject.FindGameObjectWithTag("MainCamera").GetComponent<Character_Follow>()) {
            GameObject.FindGameObjectWithTag("MainCamera").GetComponent<Character_Follow>().DialogShakeM();

            if (Sounds) {
                PlayOneShotOnSecondary(Resources.Load<AudioClip>("Sounds/Otros/Misc/Text Shake Sound Use"));
            }
        }
    }

    /// <summary>
    /// Loads the clip from Resources on every call and plays it through the secondary pool; a
    /// missing clip plays nothing.
    /// </summary>
    public void PlayEureka()
    {
        PlayOneShotOnSecondary(Resources.Load<AudioClip>("Sounds/Otros/Misc/UH Eureka"));
    }

    /// <summary>
    /// Current dialogue shake offset on x, or 0 when the camera has no Character_Follow. It still
    /// needs the "MainCamera" tag.
    /// </summary>
    public float CameraEvalX() {
        float Returner = 0;

        if (GameObject.FindGameObjectWithTag("MainCamera").GetComponent<Character_Follow>()) {
            Returner = GameObject.FindGameObjectWithTag("MainCamera").GetComponent<Character_Follow>().ReturnDialogShakeX();
        }

        return Returner;
    }

    /// <summary>
    /// Same as CameraEvalX, for y.
    /// </summary>
    public float CameraEvalY() {
        float Returner = 0;

        if (GameObject.FindGameObjectWithTag("MainCamera").GetComponent<Character_Follow>()) {
            Returner = GameObject.FindGameObjectWithTag("MainCamera").GetComponent<Character_Follow>().ReturnDialogShakeY();
        }

        return Returner;
    }

    //Tools that ought to merge to avoid using in their own scripts

    public void MusicBoxDowner(float Speeder) {
        // Lowers the main music source's volume by Speeder per call while it is above 0. It can
        // overshoot below 0, which AudioSource clamps.
        AudioSource MuscBoxer = GameObject.FindGameObjectWithTag("MusicBox").GetComponent<AudioSource>();

        if (MuscBoxer != null && MuscBoxer.volume > 0) {
            MuscBoxer.volume -= Speeder;
        }
    }

    /// <summary>
    /// Raises the music volume by Speeder per call toward 0.1 times the "MusicVolume" pref. It
    /// returns true once that cap is reached. With MusicVolume 5 the cap is 0.5, so a step of 0.05
    /// takes 10 calls. When the source is missing, the caller's Booler is returned unchanged.
    /// </summary>
    public bool MusicBoxUpper(float Speeder, bool Booler) {

        float MaxOne = 0.1f * PlayerPrefs.GetFloat("MusicVolume");
        AudioSource MuscBoxer = GameObject.FindGameObjectWithTag("MusicBox").GetComponent<AudioSource>();

        if (MuscBoxer != null) {
            if (MuscBoxer.volume < MaxOne) {
                MuscBoxer.volume += Speeder;
                Booler = false;
            }
            else if (MuscBoxer.volume >= MaxOne) {
                Booler = true;
            }
        }

        return Booler;
    }

    /// <summary>
    /// Plays the pick-up sound on the first idle source in the pool. If all sources are busy,
    /// nothing plays.
    /// </summary>
    public void PlayPickUpSecondary() {
        GameObject Secondary = GameObject.Find("Secondary Au Source");
        if (Secondary != null) {
            AudioSource[] AArray = Secondary.GetComponents<AudioSource>();

            //Checker if there's any that isn't playing at the time
            foreach (AudioSource Nucleo in AArray)
            {
                if (!Nucleo.isPlaying) {
                    // The clip is loaded from Resources each time an idle source is examined.
                    AudioClip ToPlay = Resources.Load<AudioClip>("Sounds/Player Sounds/Pick up Item");
                    if (Nucleo != null && ToPlay != null) {
                        Nucleo.PlayOneShot(ToPlay);
                        break;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Subtracts health and plays a random damage sound without any knockback. Health is not
    /// clamped here.
    /// </summary>
    public void PlayerDamageNoToss(int Damage) {
        PlayerFindingMethod3().GetComponent<PlayerHeatlhScript>().CurrentHealth -= Damage;
        SoundPlayerDamageM();
    }

    /// <summary>
    /// Applies damage and knockback. Velocity is zeroed so the impulse is not added to existing
    /// motion, the state switches to Tossed, and PlayerResetter is started on the player's own
    /// Explore_Movement.
    /// </summary>
    public void PlayerDamageAndToss(GameObject Player, int Damage, Vector3 PushVector, float PushForce) {
            // Constraints are replaced, not added to. Only rotation and z stay frozen, so the
            // impulse can move the player in x and y.
            Player.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeRotation | RigidbodyConstraints.FreezePositionZ;
            Player.GetComponent<Rigidbody>().velocity = Vector3.zero;
            Player.GetComponent<PlayerHeatlhScript>().CurrentHealth -= Damage;
            Player.GetComponent<Explore_Movement>().Over_State = Explore_Movement.Player_States.Tossed;
            Player.GetComponent<Rigidbody>().AddForce(PushVector * PushForce, ForceMode.Impulse);
            // The coroutine runs on the player's Explore_Movement, so it stops if that component's
            // object is disabled or destroyed.
            Player.GetComponent<Explore_Movement>().StartCoroutine(Player.GetComponent<Explore_Movement>().PlayerResetter());
    }

    /// <summary>
    /// Same knockback, plus a chance to apply ToGiveStatus.
    /// </summary>
    public void PlayerDamageAndToss(GameObject Player, int Damage, Vector3 PushVector, float PushForce, PlayerHeatlhScript.Statuses ToGiveStatus, int StatusChancer) {
            Player.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeRotation | RigidbodyConstraints.FreezePositionZ;
            Player.GetComponent<Rigidbody>().velocity = Vector3.zero;
            
            Player.GetComponent<PlayerHeatlhScript>().CurrentHealth -= Damage;

            // Range(0,1000) gives 0 to 999. With StatusChancer 30 the test passes for 301 of 1000
            // values, about 30%. With StatusChancer 0 the draw of 0 still passes.
            if (UnityEngine.Random.Range(0, 1000) <= StatusChancer * 10) {
                Player.GetComponent<PlayerHeatlhScript>().CurrStatus = ToGiveStatus;
            }

            Player.GetComponent<Explore_Movement>().Over_State = Explore_Movement.Player_States.Tossed;
            Player.GetComponent<Rigidbody>().AddForce(PushVector * PushForce, ForceMode.Impulse);
            Player.GetComponent<Explore_Movement>().StartCoroutine(Player.GetComponent<Explore_Movement>().PlayerResetter());
    }

      /// <summary>
      /// Damages and pushes the player only when one of the colliders inside the sphere belongs to
      /// the Player object itself.
      /// </summary>
      public void PlayerDamageAndExplosionToss(Vector3 ExplPos, GameObject Player, int Damage, float PushForce, float ExplRadius) {
        bool FoundPlayer = false;

        Collider[] Cols = Physics.OverlapSphere(ExplPos, ExplRadius);

        if (Cols.Length > 0) {
            for (int i = 0; i < Cols.Length; i++)
            {
                // This compares against the collider's own gameObject, so a collider on a child of
                // the player does not count as a hit.
                if (Cols[i].gameObject == Player) {
                    FoundPlayer = true;
                    break;
                }
            }
        }

        if (FoundPlayer) {
            Player.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeRotation | RigidbodyConstraints.FreezePositionZ;
            Player.GetComponent<Rigidbody>().velocity = Vector3.zero;
            Player.GetComponent<PlayerHeatlhScript>().CurrentHealth -= Damage;
            Player.GetComponent<Explore_Movement>().Over_State = Explore_Movement.Player_States.Tossed;
            // AddExplosionForce uses its default force mode here, and the push weakens with
            // distance from ExplPos within ExplRadius.
            Player.GetComponent<Rigidbody>().AddExplosionForce(PushForce, ExplPos, ExplRadius);
            Player.GetComponent<Explore_Movement>().StartCoroutine(Player.GetComponent<Explore_Movement>().PlayerResetter());
        }
    }

      /// <summary>
      /// Like PlayerDamageAndToss, but the vertical part of the push is scaled separately.
      /// </summary>
      public void PlayerDamageAndTossUp(GameObject Player, int Damage, Vector3 PushVector, float PushForce, float UpForce) {
            Player.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeRotation | RigidbodyConstraints.FreezePositionZ;
            Player.GetComponent<Rigidbody>().velocity = Vector3.zero;
            Player.GetComponent<PlayerHeatlhScript>().CurrentHealth -= Damage;
            Player.GetComponent<Explore_Movement>().Over_State = Explore_Movement.Player_States.Tossed;
            // y is scaled by UpForce before everything is scaled by PushForce. A PushVector of
            // (1,1,0) with UpForce 2 and PushForce 5 gives an impulse of (5,10,0).
            Player.GetComponent<Rigidbody>().AddForce(new Vector3(PushVector.x, PushVector.y * UpForce, PushVector.z) * PushForce, ForceMode.Impulse);
            Player.GetComponent<Explore_Movement>().StartCoroutine(Player.GetComponent<Explore_Movement>().PlayerResetter());
    }

    /// <summary>
    /// Writes the state only when it differs.
    /// </summary>
    public void KeepExplorerInState(Explore_Movement Explorer, Explore_Movement.Player_States Stater) {
        if (Explorer.Over_State != Stater) {
            Explorer.Over_State = Stater;
        }
    }

    /// <summary>
    /// Moves a fraction of the remaining distance per call. With Speedster 0.1 each call covers 10%
    /// of what is left, so the object slows down near the target and is not moved at constant
    /// speed.
    /// </summary>
    public void MoveToM(GameObject ToMove, Vector3 ToPos, float Speedster) {
        ToMove.transform.position = Vector3.Lerp(ToMove.transform.position, ToPos, Speedster);
    }

    /// <summary>
    /// Returns true without moving when x and y are both within Offset of the target. Otherwise it
    /// takes one lerp step, including z, and returns false.
    /// </summary>
    public bool MoveToBoolerM(GameObject ToMove, Vector3 ToPos, float Speedster, float Offset) {
    
        bool Returner = false;

        Vector3 Curris = ToMove.transform.position;

        // Only x and y are tested, so a z difference never blocks arrival.
        if (Curris.x >= ToPos.x - Offset && Curris.x <= ToPos.x + Offset && Curris.y >= ToPos.y - Offset && Curris.y <= ToPos.y + Offset) {
            Returner = true;
        }
        else
        {
            Curris = Vector3.Lerp(Curris, ToPos, Speedster);
            ToMove.transform.position = Curris;
        }

        return Returner;
    }

    /// <summary>
    /// Interaction test without a button press. The player must be exploring, playing a base idle
    /// clip (Anims 0, 1, 96 or 97) or one of the extended animations named in
    /// CheckIfPlayerIsNotPlayingAnyIdleAnimM, and neither global input limiter may be set.
    /// </summary>
    public bool CheckIfNonInputCanInteract(Explore_Movement Explorer) {
        bool Checker = false;
        tk2dSpriteAnimator MainSprite = Explorer.gameObject.GetComponent<tk2dSpriteAnimator>();

        if (Explorer.Over_State == Explore_Movement.Player_States.Exploring) {
            // The helper returns false while an extended animation plays, so negating it adds
            // those animations to the allowed set. Anims must have at least 98 entries.
            if (MainSprite.IsPlaying(Explorer.Anims[0].Text) || MainSprite.IsPlaying(Explorer.Anims[1].Text) || MainSprite.IsPlaying(Explorer.Anims[96].Text) || MainSprite.IsPlaying(Explorer.Anims[97].Text) || !CheckIfPlayerIsNotPlayingAnyIdleAnimM(MainSprite, Explorer)) {
                if (!NewInputListenerTaltezoScr.Instance.UniversalAcceptLimiter && !NewInputListenerTaltezoScr.Instance.UniversalInteractLimiter) {
                    Checker = true;
                }
            }
        }

        return Checker;
    }

    /// <summary>
    /// Button-driven interaction test. The first test in the chain is the press; after it come
    /// exploring state, allowed animations, both limiters, a closed inventory, a disabled pause
    /// menu and no after-pause flag.
    /// </summary>
    public bool CheckIfCanInteract(Explore_Movement Explorer) {
        bool Checker = false;
        tk2dSpriteAnimator MainSprite = Explorer.gameObject.GetComponent<tk2dSpriteAnimator>();

        // Because && binds tighter than ||, the interact limiter here is combined only with the
        // second button check. A press seen by the first check goes on to the inner tests, which
        // check the limiter again.
        if (NewInputListenerTaltezoScr.Instance.CheckIfButtonDownM("joystick button 2") || NewInputListenerTaltezoScr.Instance.CheckIfButtonDownM("joystick button 2", 2) && !NewInputListenerTaltezoScr.Instance.UniversalInteractLimiter) {

            if (Explorer.Over_State == Explore_Movement.Player_States.Exploring) {
                if (MainSprite.IsPlaying(Explorer.Anims[0].Text) || MainSprite.IsPlaying(Explorer.Anims[1].Text) || MainSprite.IsPlaying(Explorer.Anims[96].Text) || MainSprite.IsPlaying(Explorer.Anims[97].Text) || !CheckIfPlayerIsNotPlayingAnyIdleAnimM(MainSprite, Explorer)) {
                    // The inventory and pause menu components must be on the player, because
                    // GetComponent results are used without null checks.
                    if (!NewInputListenerTaltezoScr.Instance.UniversalAcceptLimiter && !NewInputListenerTaltezoScr.Instance.UniversalInteractLimiter && !Explorer.gameObject.GetComponent<PlayerInventory>().DisplayInventory && !Explorer.gameObject.GetComponent<PauseMenuScript>().enabled && !Explorer.AfterPause) {
                        Checker = true;
                    }
                }
            }
        }

        return Checker;
    }

    /// <summary>
    /// Returns false while any of the extended animations plays: the listed Anims indices or the
    /// two clips named by string. It returns true otherwise, and always true when Anims holds fewer
    /// than 136 entries.
    /// </summary>
    private bool CheckIfPlayerIsNotPlayingAnyIdleAnimM(tk2dSpriteAnimator Animatrix, Explore_Movement Explorer) {

        bool Returner = true;

        if (Explorer.Anims.Count >= 136) {

            if (Animatrix.IsPlaying(Explorer.Anims[98].Text) || Animatrix.IsPlaying(Explorer.Anims[99].Text) || Animatrix.IsPlaying(Explorer.Anims[100].Text) || Animatrix.IsPlaying(Explorer.Anims[101].Text) || Animatrix.IsPlaying(Explorer.Anims[102].Text) || Animatrix.IsPlaying(Explorer.Anims[103].Text) || Animatrix.IsPlaying(Explorer.Anims[104].Text) || Animatrix.IsPlaying(Explorer.Anims[105].Text) || Animatrix.IsPlaying(Explorer.Anims[108].Text) || Animatrix.IsPlaying(Explorer.Anims[109].Text) || Animatrix.IsPlaying(Explorer.Anims[112].Text) || Animatrix.IsPlaying(Explorer.Anims[113].Text) || Animatrix.IsPlaying(Explorer.Anims[110].Text) || Animatrix.IsPlaying(Explorer.Anims[111].Text) || Animatrix.IsPlaying(Explorer.Anims[120].Text) || Animatrix.IsPlaying(Explorer.Anims[121].Text) || Animatrix.IsPlaying(Explorer.Anims[134].Text) || Animatrix.IsPlaying(Explorer.Anims[135].Text) || Animatrix.IsPlaying("Final Blow") || Animatrix.IsPlaying("Elizabeth Dropping")) {
                Returner = false;
            }
        }

        return Returner;
    } 

    /// <summary>
    /// Button-driven test for interactions that need the player moving: Exp_State must be Moving.
    /// Animations are not checked, and the limiters, inventory, pause menu and after-pause flag
    /// are.
    /// </summary>
    public bool CheckIfCanInteractNoStill(Explore_Movement Explorer) {
        bool Checker = false;
        tk2dSpriteAnimator MainSprite = Explorer.gameObject.GetComponent<tk2dSpriteAnimator>();

        if (NewInputListenerTaltezoScr.Instance.CheckIfButtonDownM("joystick button 2") || NewInputListenerTaltezoScr.Instance.CheckIfButtonDownM("joystick button 2", 2) && !NewInputListenerTaltezoScr.Instance.UniversalInteractLimiter) {

            if (Explorer.Over_State == Explore_Movement.Player_States.Exploring && Explorer.Exp_State == Explore_Movement.Explore_States.Moving && !Explorer.gameObject.GetComponent<PlayerInventory>().DisplayInventory && !Explorer.gameObject.GetComponent<PauseMenuScript>().enabled && !Explorer.AfterPause && !NewInputListenerTaltezoScr.Instance.UniversalAcceptLimiter && !NewInputListenerTaltezoScr.Instance.UniversalInteractLimiter) {
                Checker = true;
            }
        }

        return Checker;
    }

    /// <summary>
    /// No button check: exploring, one of the four base idle clips, both limiters clear, inventory
    /// closed and pause menu disabled. The extended animations and the after-pause flag are not
    /// considered here.
    /// </summary>
    public bool CheckInteractConditions(Explore_Movement Explorer) {
        bool Checker = false;
        tk2dSpriteAnimator MainSprite = Explorer.gameObject.GetComponent<tk2dSpriteAnimator>();

        if (Explorer.Over_State == Explore_Movement.Player_States.Exploring) {
            if (MainSprite.IsPlaying(Explorer.Anims[0].Text) || MainSprite.IsPlaying(Explorer.Anims[1].Text) || MainSprite.IsPlaying(Explorer.Anims[96].Text) || MainSprite.IsPlaying(Explorer.Anims[97].Text)) {
                if (!NewInputListenerTaltezoScr.Instance.UniversalAcceptLimiter && !NewInputListenerTaltezoScr.Instance.UniversalInteractLimiter && !Explorer.gameObject.GetComponent<PlayerInventory>().DisplayInventory && !Explorer.gameObject.GetComponent<PauseMenuScript>().enabled) {
                    Checker = true;
                }
            }
        }

        return Checker;
    }

    /// <summary>
    /// Starts the combat time effect only when the time manager is Sleeping, so a running effect is
    /// not restarted.
    /// </summary>
    public void MakeCombatSpasmM() {
        if (GameObject.Find("Time Manager")) {
            TimeManagerObjtScr SpasMe = GameObject.Find("Time Manager").GetComponent<TimeManagerObjtScr>();
            if (SpasMe.CurrState == TimeManagerObjtScr.Staters.Sleeping) {
                SpasMe.StartCombatSpasm();
            }
        }
    }

    /// <summary>
    /// Reports whether the time manager is Sleeping, meaning it could start an effect. Unlike
    /// MakeCombatSpasmM, it starts nothing.
    /// </summary>
    public bool MakeCombatSpasmPlayerM() {
        bool DidSpasm = false;

        if (GameObject.Find("Time Manager") && GameObject.Find("Time Manager").GetComponent<TimeManagerObjtScr>().CurrState == TimeManagerObjtScr.Staters.Sleeping) {
            DidSpasm = true;
        }

        return DidSpasm;
    }

    public void LerpVolToZeroM(float Lerper) {

        MusicBoxScript MuscBoxer = new MusicBoxScript();

        if (GameObject.FindWithTag("MusicBox")) {
           MuscBoxer = GameObject.FindWithTag("MusicBox").GetComponent<MusicBoxScript>();
        }

        if (MuscBoxer != null)
        {
            // The fade is absolute, not cumulative: Lerper is the progress from TargetVolum to 0.
            // With TargetVolum 0.8 and Lerper 0.25, MuscVol becomes 0.6. The caller drives Lerper
            // from 0 to 1.
            MuscBoxer.MuscVol = Mathf.Lerp(MuscBoxer.TargetVolum, 0, Lerper);
        }
    }

    /// <summary>
    /// Final fade-out: moves a playing secondary loop into Fading, fades the music box and sets
    /// every SFX source to the faded SFX level. The SFX step sweeps all scene objects on each call.
    /// </summary>
    public void FinalLerpVolToZeroM(float Lerper)
    {
        // Only a loop that is currently Playing is switched, so a repeat call does not reset a
        // fade already in progress.
        if (GameObject.Find("Secondary Loop Source") && GameObject.Find("Secondary Loop Source").GetComponent<AudioSource>() && GameObject.Find("Secondary Loop Source").GetComponent<SecondaryLoopedScr>().CurrState == SecondaryLoopedScr.Staters.Playing) {
            GameObject.Find("Secondary Loop Source").GetComponent<SecondaryLoopedScr>().CurrState = SecondaryLoopedScr.Staters.Fading;
        }



        if (GameObject.FindWithTag("MusicBox"))
        {
            MusicBoxScript MuscBoxer = GameObject.FindWithTag("MusicBox").GetComponent<MusicBoxScript>();

            if (MuscBoxer != null)
            {
                // The two lerps together give (1 - Lerper) squared times TargetVolum. With 0.8 and
                // Lerper 0.5, the first line gives 0.4 and the second gives 0.2.
                MuscBoxer.MuscVol = Mathf.Lerp(MuscBoxer.TargetVolum, 0, Lerper);
                MuscBoxer.MuscVol = Mathf.Lerp(MuscBoxer.MuscVol, 0, Lerper);
            }
        }

        // The SFX level is 0.1 times the "SFXVolume" pref, faded by Lerper. With SFXVolume 10 and
        // Lerper 0.5, every SFX source is set to 0.5.
        FinalMakeAllSfxVolsM(Mathf.Lerp(0.1f * PlayerPrefs.GetFloat("SFXVolume"), 0, Lerper));
    }

    /// <summary>
    /// Same fade as FinalLerpVolToZeroM, but once the music volume drops below 0.2 the music box is
    /// switched to the Muted scene type, just once.
    /// </summary>
    public void FinalLerpVolToZeroMuteM(float Lerper)
    {
        if (GameObject.Find("Secondary Loop Source") && GameObject.Find("Secondary Loop Source").GetComponent<AudioSource>() && GameObject.Find("Secondary Loop Source").GetComponent<SecondaryLoopedScr>().CurrState == SecondaryLoopedScr.Staters.Playing) {
            GameObject.Find("Secondary Loop Source").GetComponent<SecondaryLoopedScr>().CurrState = SecondaryLoopedScr.Staters.Fading;
        }


        if (GameObject.FindWithTag("MusicBox"))
        {
            MusicBoxScript MuscBoxer = GameObject.FindWithTag("MusicBox").GetComponent<MusicBoxScript>();

            if (MuscBoxer != null)
            {
                MuscBoxer.MuscVol = Mathf.Lerp(MuscBoxer.TargetVolum, 0, Lerper);
                MuscBoxer.MuscVol = Mathf.Lerp(MuscBoxer.MuscVol, 0, Lerper);

                // With TargetVolum 0.8 the squared fade crosses 0.2 when Lerper passes 0.5, so the
                // switch to Muted happens about halfway through.
                if (MuscBoxer.MuscVol < 0.2f && MuscBoxer.SceneType != MusicBoxScript.SceneTypes.Muted) {
                    MuscBoxer.SceneType = MusicBoxScript.SceneTypes.Muted;
                }
            }
        }

        FinalMakeAllSfxVolsM(Mathf.Lerp(0.1f * PlayerPrefs.GetFloat("SFXVolume"), 0, Lerper));
    }

      /// <summary>
      /// Turns off effects, listener effects and reverb zones. The music box layers are bypassed
      /// only for the Everything and JustMusic modes.
      /// </summary>
      public void MakeBypassModesM(ScenePlayerSpawner.BypasserModes Modest)
    {

        bool RunMusic = false;

        switch (Modest)
        {
            case ScenePlayerSpawner.BypasserModes.Everything:
                RunMusic = true;
                break;

            case ScenePlayerSpawner.BypasserModes.JustMusic:
                RunMusic = true;
                break;
        }

        if (RunMusic && GameObject.FindWithTag("MusicBox"))
        {
            MusicBoxScript MuscBoxer;
            MuscBoxer = GameObject.FindWithTag("MusicBox").GetComponent<MusicBoxScript>();

            if (MuscBoxer != null)
            {
                MakeSourceBypassM(MuscBoxer.GetComponent<AudioSource>());
                MakeSourceBypassM(MuscBoxer.BeatSoul);
                MakeSourceBypassM(MuscBoxer.BattleSoul);
                MakeSourceBypassM(MuscBoxer.DualSoul);
            }
        }

        // This SFX scan runs for every mode, including modes that skipped the music part above.
        // FindObjectsOfType returns active objects only.
        List<GameObject> Objts = new List<GameObject>();
        AddObjtsToListM(ref Objts, Object.FindObjectsOfType(typeof(GameObject)) as GameObject[]);

        if (Objts.Count > 0)
        {
            bool SfxOne = false;

            for (int i = 0; i < Objts.Count; i++)
            {

                SfxOne = false;

                if (Objts[i] != null)
                {
                    // An object qualifies when it carries any of the four volume-controller
                    // components.
                    if (Objts[i].GetComponent<SfxVolumeSetter>() || Objts[i].GetComponent<SfxVolumesSetter>())
                    {
                        SfxOne = true;
                    }
                    if (Objts[i].GetComponent<RelativeSfxVolScr>())
                    {
                        SfxOne = true;
                    }

                    if (Objts[i].GetComponent<AreaRelativeSfxVolScr>())
                    {
                        SfxOne = true;
                    }

                    if (Objts[i].GetComponent<MultiVolumeSetter>())
                    {
                        SfxOne = true;
                    }
                }

                // Every AudioSource on a qualifying object is bypassed, but not those on its
                // children.
                if (SfxOne)
                {
                    AudioSource[] ASources = Objts[i].GetComponents<AudioSource>();

                    if (ASources.Length != 0)
                    {
                        for (int j = 0; j < ASources.Length; j++)
                        {
                            MakeSourceBypassM(ASources[j]);

                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Null-safe; it only sets the three bypass flags and never clears them.
    /// </summary>
    private void MakeSourceBypassM(AudioSource Sourcert)
    {
        if (Sourcert != null)
        {
            Sourcert.bypassEffects = true;
            Sourcert.bypassListenerEffects = true;
            Sourcert.bypassReverbZones = true;
        }
    }

    /// <summary>
    /// Snapshot list of the active GameObjects in the loaded scenes, copied into a new List that
    /// the caller may modify.
    /// </summary>
    public List<GameObject> AllObtsListTurnerM()
    {
        List<GameObject> Retorner = new List<GameObject>();
        AddObjtsToListM(ref Retorner, Object.FindObjectsOfType(typeof(GameObject)) as GameObject[]);

        return Retorner;
    }

    /// <summary>
    /// Turns off shadow casting and receiving on every active object's Renderer, and centres the
    /// pan of one AudioSource per object with full 180 spread.
    /// </summary>
    public void KillAllTheShadowsM()
    {
        List<GameObject> Retorner = new List<GameObject>();
        AddObjtsToListM(ref Retorner, Object.FindObjectsOfType(typeof(GameObject)) as GameObject[]);

        if (Retorner.Count > 0)
        {
            for (int i = 0; i < Retorner.Count; i++)
            {

                if (Retorner[i].GetComponent<Renderer>())
                {
                    Retorner[i].GetComponent<Renderer>().receiveShadows = false;
                    Retorner[i].GetComponent<Renderer>().castShadows = false;
                }

                // GetComponent returns only the first AudioSource on each object; additional
                // sources on the same object are not changed.
                if (Retorner[i].GetComponent<AudioSource>())
                {
                    Retorner[i].GetComponent<AudioSource>().panStereo = 0;
                    Retorner[i].GetComponent<AudioSource>().spread = 180;
                }
            }
        }
    }

    /// <summary>
    /// Same snapshot as AllObtsListTurnerM.
    /// </summary>
    public List<GameObject> AllGameobjectsTurnerM()
    {
        List<GameObject> Retorner = new List<GameObject>();
        AddObjtsToListM(ref Retorner, Object.FindObjectsOfType(typeof(GameObject)) as GameObject[]);

        return Retorner;
    }

    /// <summary>
    /// Applies the SFX volume pref to the player's audio. Only objects that have Explore_Movement
    /// on themselves, a parent or a child are changed. The music box's own layers are excluded, and
    /// the secondary pool is cleared at the end.
    /// </summary>
    public void PlayerMakeAllSfxVolsM(float ToMake) {
        // The parameter is always overwritten: the level is 0.1 times the "SFXVolume" pref, so a
        // pref of 10 gives 1.0.
        ToMake = 0.1f * PlayerPrefs.GetFloat("SFXVolume");

        MusicBoxScript MuscBoxer = MusicBoxFinder();

        AudioSource MainSourcer = new AudioSource();
        AudioSource[] Sourcerts = new AudioSource[] { };

        List<GameObject> Objts = new List<GameObject>();
        AddObjtsToListM(ref Objts, Object.FindObjectsOfType(typeof(GameObject)) as GameObject[]);

        if (Objts.Count > 0)
        {
            bool BypassThis = false;

            for (int i = 0; i < Objts.Count; i++)
            {
                BypassThis = false;

                // Flags the music box and its two layer objects so their sources keep their own
                // volumes.
                if (MuscBoxer != null && MuscBoxer.BattleSoul != null && MuscBoxer.BeatSoul != null) {

                 if (Objts[i] == MuscBoxer.gameObject || Objts[i] == MuscBoxer.BattleSoul.gameObject || Objts[i] == MuscBoxer.BeatSoul.gameObject) {
                        BypassThis = true;
                     }
                }

                // && binds tighter than ||, so BypassThis is considered only for the child test.
                // Music box objects are still protected for the main source by the check further
                // down.
                if (Objts[i].GetComponent<Explore_Movement>() || Objts[i].GetComponentInParent<Explore_Movement>() || Objts[i].GetComponentInChildren<Explore_Movement>() && !BypassThis)
                {
                    if (Objts[i] != null)
                    {
                        if (Objts[i].GetComponent<SfxVolumeSetter>() || Objts[i].GetComponent<SfxVolumesSetter>())
                        {
                            if (Objts[i].GetComponent<SfxVolumeSetter>())
                            {
                                Objts[i].GetComponent<SfxVolumeSetter>().TargetVol = ToMake;
                            }
                            if (Objts[i].GetComponent<SfxVolumesSetter>())
                            {
                                Objts[i].GetComponent<SfxVolumesSetter>().TargetVol = ToMake;
                            }
                            MainSourcer = Objts[i].GetComponent<AudioSource>();
                            Sourcerts = Objts[i].GetComponentsInChildren<AudioSource>();

                            if (MainSourcer != null)
                            {
                                if (MuscBoxer == null) {
                                    MuscBoxer = MusicBoxFinder();
                                }

                                // The main source is changed only when a music box was found and
                                // the source belongs to none of its three layer objects.
                                if (MuscBoxer != null && MainSourcer.gameObject != MuscBoxer.gameObject && MainSourcer.gameObject != MuscBoxer.BattleSoul.gameObject && MainSourcer.gameObject != MuscBoxer.BeatSoul.gameObject) { 
                                    MainSourcer.volume = ToMake;
                                }
                            }

                            if (Sourcerts.Length != 0)
                            {
                                bool BypassThisSub = false;

                                for (int j = 0; j < Sourcerts.Length; j++)
                                {
                                    BypassThisSub = false;

                                    // Child sources are checked one by one against the same three
                                    // music objects.
                                    if (MuscBoxer != null && MuscBoxer.BattleSoul != null && MuscBoxer.BeatSoul != null) {
                                    if (Sourcerts[j].gameObject == MuscBoxer.gameObject || Sourcerts[j].gameObject == MuscBoxer.BattleSoul.gameObject || Sourcerts[j].gameObject == MuscBoxer.BeatSoul.gameObject) {
                                        BypassThisSub = true;
                                    }
                                    }

                                    if (Sourcerts[j] != null && !BypassThisSub) {
                                        Sourcerts[j].volume = ToMake;
                                    }
                                }
                            }
                        }

                        if (Objts[i].GetComponent<RelativeSfxVolScr>())
                        {
                            Objts[i].GetComponent<RelativeSfxVolScr>().MaxSfxVol = ToMake;
                        }

                        if (Objts[i].GetComponent<AreaRelativeSfxVolScr>())
                        {
                            Objts[i].GetComponent<AreaRelativeSfxVolScr>().TargetVol = ToMake;
                        }

                        if (Objts[i].GetComponent<MultiVolumeSetter>())
                        {
                            Objts[i].GetComponent<MultiVolumeSetter>().Voler = ToMake;
                        }
                    }
                }
            }
        }

        // Stops and resets every pooled secondary source, so nothing keeps playing at the old
        // volume.
        ClearSecondarySources();
    }

    /// <summary>
    /// Sets the given volume on every object with one of the SFX volume controllers and on its own
    /// and child AudioSources. Unlike PlayerMakeAllSfxVolsM, music box objects are not excluded if
    /// they carry these controllers.
    /// </summary>
    public void FinalMakeAllSfxVolsM(float ToMake)
    {
        AudioSource MainSourcer = new AudioSource();
        AudioSource[] Sourcerts = new AudioSource[] { };

        List<GameObject> Objts = new List<GameObject>();
        AddObjtsToListM(ref Objts, Object.FindObjectsOfType(typeof(GameObject)) as GameObject[]);

        if (Objts.Count > 0)
        {
            for (int i = 0; i < Objts.Count; i++)
            {
                if (Objts[i].GetComponent<SfxVolumeSetter>() || Objts[i].GetComponent<SfxVolumesSetter>())
                {
                    if (Objts[i].GetComponent<SfxVolumeSetter>())
                    {
                        Objts[i].GetComponent<SfxVolumeSetter>().TargetVol = ToMake;
                    }
                    if (Objts[i].GetComponent<SfxVolumesSetter>())
                    {
                        Objts[i].GetComponent<SfxVolumesSetter>().TargetVol = ToMake;
                    }
                    MainSourcer = Objts[i].GetComponent<AudioSource>();
                    Sourcerts = Objts[i].GetComponentsInChildren<AudioSource>();

                    if (MainSourcer != null)
                    {
                        MainSourcer.volume = ToMake;
                    }

                    if (Sourcerts.Length != 0)
                    {
                        for (int j = 0; j < Sourcerts.Length; j++)
                        {
                            if (Sourcerts[j] != null) {
                            Sourcerts[j].volume = ToMake;
                            }
                        }
                    }
                }

                if (Objts[i].GetComponent<RelativeSfxVolScr>())
                {
                    Objts[i].GetComponent<RelativeSfxVolScr>().MaxSfxVol = ToMake;
                }

                if (Objts[i].GetComponent<AreaRelativeSfxVolScr>())
                {
                    Objts[i].GetComponent<AreaRelativeSfxVolScr>().TargetVol = ToMake;
                }

                if (Objts[i].GetComponent<MultiVolumeSetter>())
                {
                    Objts[i].GetComponent<MultiVolumeSetter>().Voler = ToMake;
                }
            }
        }
    }


        /// <summary>
        /// Same sweep as FinalMakeAllSfxVolsM, using the passed value directly.
        /// </summary>
        public void MakeAllSfxVolsM(float ToMake) {
        float Settledown = ToMake;

        List<GameObject> Objts = new List<GameObject>();
        AddObjtsToListM(ref Objts, Object.FindObjectsOfType(typeof(GameObject)) as GameObject[]);
        AddObjtsToListM(ref Objts, Object.FindObjectsOfType(typeof(GameObject)) as GameObject[]);

        if (Objts.Count > 0) {
            for (int i = 0; i < Objts.Count; i++)
            {
                if (Objts[i].GetComponent<SfxVolumeSetter>() || Objts[i].GetComponent<SfxVolumesSetter>())
                {

                    if (Objts[i].GetComponent<SfxVolumeSetter>())
                    {
                        Objts[i].GetComponent<SfxVolumeSetter>().TargetVol = Settledown;
                    }
                    if (Objts[i].GetComponent<SfxVolumesSetter>()) 
                    {
                        Objts[i].GetComponent<SfxVolumesSetter>().TargetVol = Settledown;
                    }
                    AudioSource MainSourcer = Objts[i].GetComponent<AudioSource>();
                    AudioSource[] Sourcerts = Objts[i].GetComponentsInChildren<AudioSource>();

                    if (MainSourcer != null)
                    {
                        MainSourcer.volume = Settledown;
                    }

                    if (Sourcerts.Length != 0)
                    {
                        for (int j = 0; j < Sourcerts.Length; j++)
                        {
                            if (Sourcerts[j] != null) {
                                Sourcerts[j].volume = Settledown;
                            }
                        }
                    }
                }


                if (Objts[i].GetComponent<RelativeSfxVolScr>())
                {
                    Objts[i].GetComponent<RelativeSfxVolScr>().MaxSfxVol = Settledown;
                }

                if (Objts[i].GetComponent<AreaRelativeSfxVolScr>())
                {
                    Objts[i].GetComponent<AreaRelativeSfxVolScr>().TargetVol = Settledown;
                }

                if (Objts[i].GetComponent<MultiVolumeSetter>())
                {
                    Objts[i].GetComponent<MultiVolumeSetter>().Voler = Settledown;
                }
            }
        }
    }



    public void LerpVolToNormalM(float Lerper) {

        MusicBoxScript MuscBoxer = new MusicBoxScript();

        if (GameObject.FindWithTag("MusicBox")) {
           MuscBoxer = GameObject.FindWithTag("MusicBox").GetComponent<MusicBoxScript>();
        }

        if (MuscBoxer != null)
        {
            // Absolute fade-in from 0 to TargetVolum. Lerper 0.5 with TargetVolum 0.8 gives 0.4.
            MuscBoxer.MuscVol = Mathf.Lerp(0, MuscBoxer.TargetVolum, Lerper);
        }
    }

    /// <summary>
    /// Relative fade: each call moves a fraction of the remaining volume. Lerper 0.1 takes a volume
    /// of 1.0 to 0.9 and then to 0.81, so it approaches 0 without a fixed end.
    /// </summary>
    public void LerpSpecificVolToZeroM(float Lerper, AudioSource MuscBoxer) {

        if (MuscBoxer != null)
        {
            MuscBoxer.volume = Mathf.Lerp(MuscBoxer.volume, 0, Lerper);
        }
    }

    /// <summary>
    /// Absolute fade from the full SFX level. With SFXVolume 10 the start is 1.0, and Lerper 0.3
    /// sets the source to 0.7.
    /// </summary>
    public void LerpSfxVolToZeroM(AudioSource Sourcert, float Lerper) {
        if (Sourcert != null)
        {
            Sourcert.volume = Mathf.Lerp(0.1f * PlayerPrefs.GetFloat("SFXVolume"), 0, Lerper);
        }
    }

    /// <summary>
    /// Absolute fade-in from 0 to the full SFX level, the mirror of LerpSfxVolToZeroM.
    /// </summary>
    public void LerpSfxVolToNormalM(AudioSource Sourcert, float Lerper) {
        if (Sourcert != null)
        {
            Sourcert.volume = Mathf.Lerp(0, 0.1f * PlayerPrefs.GetFloat("SFXVolume"), Lerper);
        }
    }

    /// <summary>
    /// Changes the pitch mode only when it differs and leaves TargetPitch as it is.
    /// </summary>
    public void MakePitchTypeM(MusicBoxScript.PitchModes ToMode) {
        if (GameObject.FindWithTag("MusicBox") && GameObject.FindWithTag("MusicBox").GetComponent<MusicBoxScript>()) {
            MusicBoxScript MuscBoxer = GameObject.FindWithTag("MusicBox").GetComponent<MusicBoxScript>();

            if (MuscBoxer.PitchMode != ToMode)
            {
                MuscBoxer.PitchMode = ToMode;
            }
        }
    }

         /// <summary>
         /// TargetPitch is written on every call, even when the mode is already the requested one.
         /// </summary>
         public void MakePitchTypeM(MusicBoxScript.PitchModes ToMode, float ToPitch) {
        if (GameObject.FindWithTag("MusicBox") && GameObject.FindWithTag("MusicBox").GetComponent<MusicBoxScript>()) {
            MusicBoxScript MuscBoxer = GameObject.FindWithTag("MusicBox").GetComponent<MusicBoxScript>();

            MuscBoxer.TargetPitch = ToPitch;

            if (MuscBoxer.PitchMode != ToMode)
            {
                MuscBoxer.PitchMode = ToMode;
            }
        }
    }

    /// <summary>
    /// Does nothing when the type already matches. Leaving Muted calls StartAtZeroM; leaving any
    /// other type snaps MuscVol to TargetVolum. The new type is set last.
    /// </summary>
    public void MakeSceneTypeM(MusicBoxScript.SceneTypes ToType) {
        MusicBoxScript MuscBoxer = new MusicBoxScript();

        if (GameObject.FindWithTag("MusicBox")) {
            MuscBoxer = GameObject.FindWithTag("MusicBox").GetComponent<MusicBoxScript>();
        }

        if (MuscBoxer != null && MuscBoxer.SceneType != ToType) {

            // The previous type decides how the volume resumes, which is why it is read before the
            // assignment below.
            if (MuscBoxer.SceneType == MusicBoxScript.SceneTypes.Muted) {
                MuscBoxer.StartAtZeroM();
            } else {
                MuscBoxer.MuscVol = MuscBoxer.TargetVolum;
            }

            MuscBoxer.SceneType = ToType;
        }
    }

    /// <summary>
    /// Same as MakeSceneTypeM, but leaving Muted uses the StartAtZeroM(0) overload.
    /// </summary>
    public void MakeSceneType3M(MusicBoxScript.SceneTypes ToType) {
        MusicBoxScript MuscBoxer = new MusicBoxScript();

        if (GameObject.FindWithTag("MusicBox")) {
            MuscBoxer = GameObject.FindWithTag("MusicBox").GetComponent<MusicBoxScript>();
        }

        if (MuscBoxer != null && MuscBoxer.SceneType != ToType) {

            if (MuscBoxer.SceneType == MusicBoxScript.SceneTypes.Muted) {
                MuscBoxer.StartAtZeroM(0);
            } else {
                MuscBoxer.MuscVol = MuscBoxer.TargetVolum;
            }

            MuscBoxer.SceneType = ToType;
        }
    }

      /// <summary>
      /// Leaving Muted starts playback through StartAtPointM(0, StartTime) instead of from the
      /// beginning.
      /// </summary>
      public void MakeSceneType3M(MusicBoxScript.SceneTypes ToType, float StartTime) {
        MusicBoxScript MuscBoxer = new MusicBoxScript();

        if (GameObject.FindWithTag("MusicBox")) {
            MuscBoxer = GameObject.FindWithTag("MusicBox").GetComponent<MusicBoxScript>();
        }

        if (MuscBoxer != null && MuscBoxer.SceneType != ToType) {

            if (MuscBoxer.SceneType == MusicBoxScript.SceneTypes.Muted) {
                MuscBoxer.StartAtPointM(0, StartTime);
            } else {
                MuscBoxer.MuscVol = MuscBoxer.TargetVolum;
            }

            MuscBoxer.SceneType = ToType;
        }
    }

    /// <summary>
    /// Returns the type that was replaced. It returns Normal when nothing changed or no music box
    /// exists, so that value is also what comes back when the old type really was Normal.
    /// </summary>
    public MusicBoxScript.SceneTypes MakeSceneType2M(MusicBoxScript.SceneTypes ToType) {

        MusicBoxScript.SceneTypes ToGet = MusicBoxScript.SceneTypes.Normal;
        MusicBoxScript MuscBoxer = new MusicBoxScript();

        if (GameObject.FindWithTag("MusicBox")) {
            MuscBoxer = GameObject.FindWithTag("MusicBox").GetComponent<MusicBoxScript>();
        }

        if (MuscBoxer != null && MuscBoxer.SceneType != ToType) {

            if (MuscBoxer.SceneType == MusicBoxScript.SceneTypes.Muted) {
                MuscBoxer.StartAtZeroM();
            } else {
                MuscBoxer.MuscVol = MuscBoxer.TargetVolum;
            }

            ToGet = MuscBoxer.SceneType;

            MuscBoxer.SceneType = ToType;
        }

        return ToGet;
    }

    /// <summary>
    /// Sets VictoryReduxed on the music box when one is found.
    /// </summary>
    public void MakeMusicReduxM(bool ToMake) {
        if (GameObject.FindWithTag("MusicBox")) {
            MusicBoxScript ToMove = GameObject.FindWithTag("MusicBox").GetComponent<MusicBoxScript>();

            if (ToMove != null) {
                ToMove.VictoryReduxed = ToMake;
            }
        }
    }

    /// <summary>
    /// Each numbers wrapper below calls the Item Database spawner with one of its colour fields; it
    /// needs the tagged object with NumberersSpawnerScr.
    /// </summary>
    public void MakeHealingNumbers(GameObject BaseObjt, string Stringer) {
        NumberersSpawnerScr Numberer = GameObject.FindWithTag("Item Database").GetComponent<NumberersSpawnerScr>();

        Numberer.SpawnNumberersM(BaseObjt, Stringer, Numberer.HealColor); 
    }

    public void MakeDamageNumbers(GameObject BaseObjt, string Stringer) {
        NumberersSpawnerScr Numberer = GameObject.FindWithTag("Item Database").GetComponent<NumberersSpawnerScr>();

        Numberer.SpawnNumberersM(BaseObjt, Stringer, Numberer.DamageColor);
    }

    public void MakeOtherDamageNumbers(GameObject BaseObjt, string Stringer) {
        NumberersSpawnerScr Numberer = GameObject.FindWithTag("Item Database").GetComponent<NumberersSpawnerScr>();

        Numberer.SpawnNumberersM(BaseObjt, Stringer, Numberer.BeatDamageColor);
    }

    public void MakeScaryNumbers(GameObject BaseObjt, string Stringer) {
        NumberersSpawnerScr Numberer = GameObject.FindWithTag("Item Database").GetComponent<NumberersSpawnerScr>();

        Numberer.SpawnNumberersM(BaseObjt, Stringer, Numberer.ScaryColor);
    }

    public void MakeShieldNumbers(GameObject BaseObjt, string Stringer) {
        NumberersSpawnerScr Numberer = GameObject.FindWithTag("Item Database").GetComponent<NumberersSpawnerScr>();

        Numberer.SpawnNumberersM(BaseObjt, Stringer, Numberer.ShieldColor);
    }

    public void MakeExpNumbers(GameObject BaseObjt, string Stringer) {
        NumberersSpawnerScr Numberer = GameObject.FindWithTag("Item Database").GetComponent<NumberersSpawnerScr>();

        // Experience and gold numbers also pass an AdditActs value, so the spawner can do an extra
        // action beyond showing the text.
        Numberer.SpawnNumberersM(BaseObjt, Stringer, Numberer.ExperienceColor, NumberersSpawnerScr.AdditActs.Exp);
    }

    public void MakeGoldNumbers(GameObject BaseObjt, string Stringer) {
        NumberersSpawnerScr Numberer = GameObject.FindWithTag("Item Database").GetComponent<NumberersSpawnerScr>();

        Numberer.SpawnNumberersM(BaseObjt, Stringer, Numberer.GoldColor, NumberersSpawnerScr.AdditActs.Gold);
    }

    public void MakeNullNumbers(GameObject BaseObjt, string Stringer) {
        NumberersSpawnerScr Numberer = GameObject.FindWithTag("Item Database").GetComponent<NumberersSpawnerScr>();

        Numberer.SpawnNumberersM(BaseObjt, Stringer, Numberer.NullColor);
    }

    /// <summary>
    /// Spawns one of the spawner's letter effects chosen by Additter at the object.
    /// </summary>
    public void MakeLetters(GameObject BaseObjt, NumberersSpawnerScr.AdditActs Additter) {
        GameObject.FindWithTag("Item Database").GetComponent<NumberersSpawnerScr>().SpawnOtherLettersM(BaseObjt, Additter);
    }

    /// <summary>
    /// Shows the can't-parry letters on the player only while Countering is set.
    /// </summary>
    public void CheckIfWasTryingToParryUnParryableM(Explore_Movement Exper)
    {
        if (Exper.Countering)
        {
            MakeLetters(Exper.gameObject, NumberersSpawnerScr.AdditActs.CantParry);
        }
    }

    /// <summary>
    /// Spawner wrappers from here to SpawnBigImpactVfxFab have no null checks; the tagged Item
    /// Database with NumberersSpawnerScr must exist.
    /// </summary>
    public void MakeBallons(GameObject BaseObjt) {
        GameObject.FindWithTag("Item Database").GetComponent<NumberersSpawnerScr>().SpawnBallonsM(BaseObjt);
    }

    public void MakeBribeBallons(GameObject BaseObjt) {
        GameObject.FindWithTag("Item Database").GetComponent<NumberersSpawnerScr>().SpawnBribeBallonsM(BaseObjt);
    }

    public void MakeWhiteFlash() {
        GameObject.FindWithTag("Item Database").GetComponent<NumberersSpawnerScr>().SpawnWhiteFlashM();
    }

    public void MakeExclamation(GameObject Objt, Vector3 Offsit) {
        GameObject.FindWithTag("Item Database").GetComponent<NumberersSpawnerScr>().SpawnExclamation(Objt, Offsit);
    } 

    public void MakeInterrogation(GameObject Objt, Vector3 Offsit) {
        GameObject.FindWithTag("Item Database").GetComponent<NumberersSpawnerScr>().SpawnInterrogation(Objt, Offsit);
    }

    /// <summary>
    /// Passes the component through to the spawner's throw-item method.
    /// </summary>
    public void SpawnThrowFab(Component Fabber) {
        GameObject.FindWithTag("Item Database").GetComponent<NumberersSpawnerScr>().SpawnThrowItem(Fabber);
    }

    public void SpawnWaterSplashFab(Vector3 Pooser) {
        GameObject.FindWithTag("Item Database").GetComponent<NumberersSpawnerScr>().SpawnWaterSplashM(Pooser);
    }

    public void SpawnSalsaSplashFab(Vector3 Pooser) {
        GameObject.FindWithTag("Item Database").GetComponent<NumberersSpawnerScr>().SpawnSalsaSplashM(Pooser);
    }


     public void SpawnExplosionsDoerFab(GameObject Parenter) {
        GameObject.FindWithTag("Item Database").GetComponent<NumberersSpawnerScr>().SpawnExplosionsDoerM(Parenter);
    }

    /// <summary>
    /// The bool is passed through to the spawner unchanged.
    /// </summary>
    public void SpawnBigImpactVfxFab(GameObject Parenter, bool Parints) {
        GameObject.FindWithTag("Item Database").GetComponent<NumberersSpawnerScr>().SpawnBigImpactVfxM(Parenter, Parints);
    }

    public void SpawnBigImpactVfxFab(GameObject Parenter) {
        GameObject.FindWithTag("Item Database").GetComponent<NumberersSpawnerScr>().SpawnBigImpactVfxM(Parenter);
    }

    public void SpawnBigImpactVfxFab(Vector3 Pooser) {
        GameObject.FindWithTag("Item Database").GetComponent<NumberersSpawnerScr>().SpawnBigImpactVfxM(Pooser);
    }

    /// <summary>
    /// Always sends exactly four lines, padding the missing ones with empty strings, so
    /// SpawnPickIfCan receives the same list length from every overload.
    /// </summary>
    public void SpawnPickUpLiners(string Line1) {
        ItemDatabase DataBaser = GameObject.FindWithTag("Item Database").GetComponent<ItemDatabase>();

        List<string> Liners = new List<string>();

        Liners.Add(Line1);
        Liners.Add("");
        Liners.Add("");
        Liners.Add("");

        DataBaser.SpawnPickIfCan(Liners);
    }

    public void SpawnPickUpLiners(string Line1, string Line2) {
        ItemDatabase DataBaser = GameObject.FindWithTag("Item Database").GetComponent<ItemDatabase>();

        List<string> Liners = new List<string>();

        Liners.Add(Line1);
        Liners.Add(Line2);
        Liners.Add("");
        Liners.Add("");

        DataBaser.SpawnPickIfCan(Liners);
    }

    public void SpawnPickUpLiners(string Line1, string Line2, string Line3) {
        ItemDatabase DataBaser = GameObject.FindWithTag("Item Database").GetComponent<ItemDatabase>();

        List<string> Liners = new List<string>();

        Liners.Add(Line1);
        Liners.Add(Line2);
        Liners.Add(Line3);
        Liners.Add("");

        DataBaser.SpawnPickIfCan(Liners);
    }

    public void SpawnPickUpLiners(string Line1, string Line2, string Line3, string Line4) {
        ItemDatabase DataBaser = GameObject.FindWithTag("Item Database").GetComponent<ItemDatabase>();

        List<string> Liners = new List<string>();

        Liners.Add(Line1);
        Liners.Add(Line2);
        Liners.Add(Line3);
        Liners.Add(Line4);

        DataBaser.SpawnPickIfCan(Liners);
    }

    /// <summary>
    /// Records now as Starter and the deadline as Maxer. With Time.time 12.5 and Differ 3, Maxer
    /// becomes 15.5.
    /// </summary>
    public void TimeMakerM(ref float Starter, ref float Maxer, float Differ) {
        Starter = Time.time;
        Maxer = Differ + Starter;
    }

    /// <summary>
    /// An inactive icon is only activated on this call; the Inactive state is applied on a later
    /// call once the icon is active.
    /// </summary>
    public void MakeActionIconStandByM(ref GameObject Icon) {
        if (!Icon.activeInHierarchy) {
            Icon.SetActive(true);
        } else {
            if (Icon.GetComponent<ActionIconChangerOnInput>()) {
                ActionIconChangerOnInput Changer = Icon.GetComponent<ActionIconChangerOnInput>();

                if (Changer.CurrState != ActionIconChangerOnInput.Staters.Inactive)
                {
                    Changer.CurrState = ActionIconChangerOnInput.Staters.Inactive;
                }
            }
        }
    }

    /// <summary>
    /// Same two-step pattern as the stand-by method, ending in the Active state.
    /// </summary>
    public void MakeActionIconActiveM(ref GameObject Icon) {
        if (!Icon.activeInHierarchy) {
            Icon.SetActive(true);
        } else {
            if (Icon.GetComponent<ActionIconChangerOnInput>()) {
                ActionIconChangerOnInput Changer = Icon.GetComponent<ActionIconChangerOnInput>();

                if (Changer.CurrState != ActionIconChangerOnInput.Staters.Active)
                {
                    Changer.CurrState = ActionIconChangerOnInput.Staters.Active;
                }
            }
        }
    }

    /// <summary>
    /// Points the tutorial arrow at the target and turns its renderer back on. StopMeM in
    /// TutArrowStopperAtM turns it off again.
    /// </summary>
    public void TutArrowPointAtM(GameObject ToPoing, Vector2 Offset) {

        if (GameObject.Find("Tutorial Arrow Fab")) {
            TutArrowFabScr TarFob = GameObject.Find("Tutorial Arrow Fab").GetComponent<TutArrowFabScr>(); 

            TarFob.MakeShowM(ToPoing, Offset);
            TarFob.gameObject.GetComponent<Renderer>().enabled = true;
        }
    }

        /// <summary>
        /// Passes a size multiplier through to MakeShowM.
        /// </summary>
        public void TutArrowPointAtM(GameObject ToPoing, Vector2 Offset, float SizerMult) {

        if (GameObject.Find("Tutorial Arrow Fab")) {
            TutArrowFabScr TarFob = GameObject.Find("Tutorial Arrow Fab").GetComponent<TutArrowFabScr>(); 

            TarFob.MakeShowM(ToPoing, Offset, SizerMult);
            TarFob.gameObject.GetComponent<Renderer>().enabled = true;
        }
    }

    /// <summary>
    /// Also called by the second CheckIfCanLoadM overload, so the arrow does not stay visible into
    /// a scene change.
    /// </summary>
    public void TutArrowStopperAtM()
    {
        if (GameObject.Find("Tutorial Arrow Fab"))
        {
            TutArrowFabScr TarFob = GameObject.Find("Tutorial Arrow Fab").GetComponent<TutArrowFabScr>();

            TarFob.StopMeM();
            TarFob.gameObject.GetComponent<Renderer>().enabled = false;
        }
    }

    /// <summary>
    /// Sets FollowInteracting; it does nothing without the camera or its Character_Follow.
    /// </summary>
    public void MakeInteractFollow(bool ToMaker) {
        if (GameObject.FindWithTag("MainCamera") && GameObject.FindWithTag("MainCamera").GetComponent<Character_Follow>()) {
        GameObject.FindWithTag("MainCamera").GetComponent<Character_Follow>().FollowInteracting = ToMaker;
        }
    }

    /// <summary>
    /// Sets the follow target before switching the state, so the camera never enters FollowingOther
    /// with the old target. It needs the camera and its component.
    /// </summary>
    public void MakeFollowOther(GameObject OtherObjt) {
        Character_Follow CamMan = GameObject.FindWithTag("MainCamera").GetComponent<Character_Follow>();

        if (CamMan.OtherToFollow != OtherObjt) {
            CamMan.OtherToFollow = OtherObjt;
        }

        if (CamMan.CurrentStates != Character_Follow.CameraStates.FollowingOther)
        {
            CamMan.CurrentStates = Character_Follow.CameraStates.FollowingOther;
        }
    }

    /// <summary>
    /// Returns the camera to following the player; the stored OtherToFollow is kept.
    /// </summary>
    public void MakeFollowPlayer() {
        Character_Follow CamMan = GameObject.FindWithTag("MainCamera").GetComponent<Character_Follow>();

        if (CamMan.CurrentStates != Character_Follow.CameraStates.FollowingPlayer)
        {
            CamMan.CurrentStates = Character_Follow.CameraStates.FollowingPlayer;
        }
    }

    /// <summary>
    /// Caller-held value version of MoveToBoolerM. It returns true without changing the value when
    /// it is within ArrivalOffset of the target. From 0 toward 10 at speed 0.5 and offset 0.1, the
    /// value goes 5, 7.5, 8.75 and so on, and the 8th call returns true.
    /// </summary>
    public bool LerpOffsetToM(ref float ToMod, float TargetVal, float ArrivalOffset, float Speed)
    {
        bool Returner = false;

        if (ToMod >= TargetVal - ArrivalOffset && ToMod <= TargetVal + ArrivalOffset)
        {
            Returner = true;
        }
        else
        {

            ToMod = Mathf.Lerp(ToMod, TargetVal, Speed);
        }

        return Returner;
    }
    
    /// <summary>
    /// MouseAndKey unless at least one gamepad is connected, because the device count starts at 2
    /// and the threshold is 3.
    /// </summary>
    public Explore_Movement.InputType CheckIfControllerConnectedM() {
        Explore_Movement.InputType Retorner = Explore_Movement.InputType.MouseAndKey;

        if (GetNumberOfConnectedDevicesM() >= MinimunInputForControl) {
            Retorner = Explore_Movement.InputType.PcController;
        }

        return Retorner;
    }

    /// <summary>
    /// Boolean form of the same gamepad test.
    /// </summary>
    public bool CheckBoolIfControllerConnectedM() {
        bool Retorner = false;

        if (GetNumberOfConnectedDevicesM() >= MinimunInputForControl) {
            Retorner = true;
        }

        return Retorner;
    }
    
    /// <summary>
    /// False when the string contains any of the listed characters, unless it also contains the run
    /// of spaces in the literal below, in which case it passes.
    /// </summary>
    public bool CheckStringDoesntHaveErrorControlCharsM(string CheckString) {
        bool Returner = true;
        
        string[] ControlChars = new string[]{"Ø","Ù","Û","Þ","ã","ë","î","ð","ñ","ù","ø","÷","û","û","ÿ","þ"}; 
        
        for(int i = 0; i < ControlChars.Length; i++)
        {
            if(CheckString.Contains(ControlChars[i]) && !CheckString.Contains("          "))
            {
                Returner = false;
                break;
            }
        }
        
        return Returner;
    }

    /// <summary>
    /// Writes the detected input type into the caller's variable.
    /// </summary>
    public void CheckIfControllerConnectedM(ref Explore_Movement.InputType Turner) {
        Turner = Explore_Movement.InputType.MouseAndKey;

        if (GetNumberOfConnectedDevicesM() >= MinimunInputForControl) {
            Turner = Explore_Movement.InputType.PcController;
        }
    }

    /// <summary>
    /// Counts two devices on top of the gamepads Unity's Input System lists, so the result is never
    /// below 2.
    /// </summary>
    private int GetNumberOfConnectedDevicesM() {
        int GotNum = 2 + Gamepad.all.Count;

        return GotNum;
    }

    /// <summary>
    /// True once the camera's CombatEnderEffectScr has disabled itself. It needs the camera and the
    /// component.
    /// </summary>
    public bool CheckIfVictoryEffectDoneM() {
        return !GameObject.FindWithTag("MainCamera").GetComponent<CombatEnderEffectScr>().enabled;
    }

    /// <summary>
    /// Passes the object and offset to the conversation talk-icon manager on the Item Database.
    /// </summary>
    public void MakeTalkIcon(GameObject BaseObjt, DialogScript.TalkIconOffsets Offsit) {
        GameObject.FindWithTag("Item Database").GetComponent<ConvTalkIconManagerScr>().ActivateIconAtM(BaseObjt, Offsit);
    }

    public void DisableConvTalIcon() {
        GameObject.FindWithTag("Item Database").GetComponent<ConvTalkIconManagerScr>().TalkIconDisablerM();
    }

    /// <summary>
    /// True while the metronome layer's SpectrumDetektor reports a beat. It needs the "MusicBox"
    /// tag.
    /// </summary>
    public bool CheckIfBeated() {
        bool IsBeating = false;

        MusicBoxScript BeatBoxer = GameObject.FindWithTag("MusicBox").GetComponent<MusicBoxScript>();

        if (BeatBoxer != null && BeatBoxer.BeatSoul != null && BeatBoxer.BeatSoul.GetComponent<SpectrumDetektor>() && BeatBoxer.BeatSoul.GetComponent<SpectrumDetektor>().Beated) {
        IsBeating = true;
        }

        return IsBeating;
    }

    /// <summary>
    /// Returns the manager object found by name, or null.
    /// </summary>
    public GameObject FindHandyManager() {
        GameObject ToReturn = null;

        if (GameObject.Find("Mr Handy Manager")) {
            ToReturn = GameObject.Find("Mr Handy Manager");
        }

        return ToReturn;
    }

    /// <summary>
    /// Sends the carry request to the manager when it exists.
    /// </summary>
    public void MakeHandyCarry(GameObject CarryObjt) {
        if (GameObject.Find("Mr Handy Manager")) {
            GameObject.Find("Mr Handy Manager").GetComponent<MrHandyManagerScript>().ActivateHandyCarryM(CarryObjt);
        }
    }

    public void MakeHandyCarry(GameObject CarryObjt, Vector3 Offset) {
        if (GameObject.Find("Mr Handy Manager")) {
            GameObject.Find("Mr Handy Manager").GetComponent<MrHandyManagerScript>().ActivateHandyCarryM(CarryObjt, Offset);
        }
    }

    /// <summary>
    /// FindHandyManager can return null, so these two calls need the manager in the scene.
    /// </summary>
    public void ActivateHandyM() {
        FindHandyManager().GetComponent<MrHandyManagerScript>().ActivateHandyM();
    }

    public void DeactivateHandyM() {
        FindHandyManager().GetComponent<MrHandyManagerScript>().DeactivateHandyM();
    }

    /// <summary>
    /// Starts the candle-lighting task only when the helper is active, following, and has no candle
    /// time left. The target keeps the helper's own z so it moves only in x and y.
    /// </summary>
    public void MakeHandyGoingLit(Vector3 LittingPos) {
        MrHandyManagerScript Carrier = GameObject.Find("Mr Handy Manager").GetComponent<MrHandyManagerScript>();
        if (Carrier.MrHandy.activeInHierarchy) {
            GameObject Handerer = Carrier.MrHandy;

            if (Handerer.GetComponent<MrHandyCharacterScript>().CurrHandyState == MrHandyCharacterScript.MrHandyStates.Following && Handerer.GetComponent<MrHandyCharacterScript>().CandleLifeTime <= 0) {
                Handerer.GetComponent<MrHandyCharacterScript>().LittinVector = new Vector3(LittingPos.x, LittingPos.y, Handerer.transform.position.z);
                Handerer.GetComponent<MrHandyCharacterScript>().CurrHandyState = MrHandyCharacterScript.MrHandyStates.LittingCandles;
            }
        }
    }

    /// <summary>
    /// Drops back to Following only from LittingCandles.
    /// </summary>
    public void MakeHandyStopLit() {
        MrHandyManagerScript Carrier = GameObject.Find("Mr Handy Manager").GetComponent<MrHandyManagerScript>();
        if (Carrier.MrHandy.activeInHierarchy) {
            GameObject Handerer = Carrier.MrHandy;

            if (Handerer.GetComponent<MrHandyCharacterScript>().CurrHandyState == MrHandyCharacterScript.MrHandyStates.LittingCandles) {
                Handerer.GetComponent<MrHandyCharacterScript>().CurrHandyState = MrHandyCharacterScript.MrHandyStates.Following;
            }
        }
    }

    /// <summary>
    /// Zeroing CandleLifeTime satisfies the condition that MakeHandyGoingLit checks.
    /// </summary>
    public void KillHandyLife() {
        MrHandyManagerScript Carrier = GameObject.Find("Mr Handy Manager").GetComponent<MrHandyManagerScript>();
        if (Carrier.MrHandy.activeInHierarchy) {
            Carrier.MrHandy.GetComponent<MrHandyCharacterScript>().CandleLifeTime = 0;
        }
    }

    /// <summary>
    /// Parses the stored text according to the declared type. int.Parse and float.Parse throw on
    /// malformed text, and float.Parse follows the current culture's decimal separator.
    /// </summary>
    public void SetTestPrefM(PrefTestSetterBuilder Preff) {
        switch (Preff.Typer)
        {
            case PrefTestSetterBuilder.Typers.Int:
                PlayerPrefs.SetInt(Preff.Pref, int.Parse(Preff.Value));
                break;
            
            case PrefTestSetterBuilder.Typers.Float:
                PlayerPrefs.SetFloat(Preff.Pref, float.Parse(Preff.Value));
                break;
            
            case PrefTestSetterBuilder.Typers.String:
                PlayerPrefs.SetString(Preff.Pref, Preff.Value);
                break;
        }
    }
    
        /// <summary>
        /// Component-wise product. (1,2,3) times (4,5,6) gives (4,10,18).
        /// </summary>
        public Vector3 Vector3MultiplierM(Vector3 Vect1, Vector3 Vect2) {
        return new Vector3(Vect1.x * Vect2.x, Vect1.y * Vect2.y, Vect1.z * Vect2.z);
    }

    /// <summary>
    /// Returns true when the pref is already 1. Otherwise it sets the pref to 1 and returns false.
    /// Chained with &amp;&amp;, this unlocks the first missing pref and then stops.
    /// </summary>
    private bool UpgradePrefCheckerOrDoerM(string Preffer)
    {
        bool Returner = false;

        if (PlayerPrefs.GetInt(Preffer) == 1)
        {
            Returner = true;
        }
        else
        {
            PlayerPrefs.SetInt(Preffer, 1);
        }

        return Returner;
    }

    /// <summary>
    /// Spawns the upgrade visual for the given type when the spawner exists.
    /// </summary>
    public void VisualUpgradeCallerM(StoreBoughtUpgradeScr.TypesOfUpgrades Typer) {
        NumberersSpawnerScr Numbere = GameObject.FindWithTag("Item Database").GetComponent<NumberersSpawnerScr>();

        if (Numbere != null) {
            Numbere.SpawnVisualUpgradeFabM(Typer);
        }
    }

    /// <summary>
    /// Each purchase unlocks the next sword pref: the first sets SwordChargeUpgrade1, the second
    /// SwordChargeUpgrade2, and the third SwordStaminaUpgrade1. After that nothing new is set, but
    /// the inventory item and visual are still added.
    /// </summary>
    public void UpgradeTheSwordM() {
        if (UpgradePrefCheckerOrDoerM("SwordChargeUpgrade1") && UpgradePrefCheckerOrDoerM("SwordChargeUpgrade2"))
        {
            UpgradePrefCheckerOrDoerM("SwordStaminaUpgrade1");
        }

        RefreshPlayerValsM();
        AddTheSwordM();

        NumberersSpawnerScr Numbere = GameObject.FindWithTag("Item Database").GetComponent<NumberersSpawnerScr>();

        if (Numbere != null) {
            Numbere.SpawnVisualUpgradeFabM(StoreBoughtUpgradeScr.TypesOfUpgrades.SwordUpgrade);
        }
    }

    /// <summary>
    /// Sling order is size 1, size 2, reticule, then size 3. Unlike the sword, stamina and hammer
    /// paths, the player's stamina values are not refreshed here.
    /// </summary>
    public void UpgradeTheSlingM() {
        if (UpgradePrefCheckerOrDoerM("SlingshotSizeUpgrade1") && UpgradePrefCheckerOrDoerM("SlingshotSizeUpgrade2") && UpgradePrefCheckerOrDoerM("SlingshotReticuleUpgrade"))
        {
            UpgradePrefCheckerOrDoerM("SlingshotSizeUpgrade3");
        }

        AddTheSlingM();

        NumberersSpawnerScr Numbere = GameObject.FindWithTag("Item Database").GetComponent<NumberersSpawnerScr>();

        if (Numbere != null) {
            Numbere.SpawnVisualUpgradeFabM(StoreBoughtUpgradeScr.TypesOfUpgrades.SlingUpgrade);
        }
    }

    /// <summary>
    /// Hammer order is stamina 1, stamina 2, then stun.
    /// </summary>
    public void UpgradeTheHammerM() {
        if (UpgradePrefCheckerOrDoerM("HammerStaminaUpgrade1") && UpgradePrefCheckerOrDoerM("HammerStaminaUpgrade2"))
        {
            UpgradePrefCheckerOrDoerM("HammerStunUpgrade");
        }

        RefreshPlayerValsM();
        AddTheHammerM();

        NumberersSpawnerScr Numbere = GameObject.FindWithTag("Item Database").GetComponent<NumberersSpawnerScr>();

        if (Numbere != null) {
            Numbere.SpawnVisualUpgradeFabM(StoreBoughtUpgradeScr.TypesOfUpgrades.HammerUpgrade);
        }
    }

    /// <summary>
    /// Regen order is 1, 2, then 3. RefreshPlayerValsM runs after the pref change so the stamina
    /// manager reads the new state.
    /// </summary>
    public void UpgradeStaminaRegenM() {
        if (UpgradePrefCheckerOrDoerM("StaminaRegenUpgrade1") && UpgradePrefCheckerOrDoerM("StaminaRegenUpgrade2"))
        {
            UpgradePrefCheckerOrDoerM("StaminaRegenUpgrade3");
        }

        RefreshPlayerValsM();
        AddTheStaminaM();

        NumberersSpawnerScr Numbere = GameObject.FindWithTag("Item Database").GetComponent<NumberersSpawnerScr>();

        if (Numbere != null) {
            Numbere.SpawnVisualUpgradeFabM(StoreBoughtUpgradeScr.TypesOfUpgrades.StaminaUpgrade);
        }
    }

    /// <summary>
    /// Adds 5 to both maximum and current health, saves the new maximum to "TempMaxHealth" and adds
    /// inventory item 71. It needs the player.
    /// </summary>
    public void UpgradePlayerHpM() {
        PlayerHeatlhScript Coronavirus = PlayerFindingMethod3().GetComponent<PlayerHeatlhScript>();

        Coronavirus.MaxHealth += 5;
        Coronavirus.CurrentHealth += 5;

        int AdderHolder = Coronavirus.MaxHealth;
        PlayerPrefs.SetInt("TempMaxHealth", AdderHolder);

        PlayerFindingMethod3().GetComponent<PlayerInventory>().InventoryAdderNoLetterMethod(71);

        NumberersSpawnerScr Numbere = GameObject.FindWithTag("Item Database").GetComponent<NumberersSpawnerScr>();

        if (Numbere != null) {
            Numbere.SpawnVisualUpgradeFabM(StoreBoughtUpgradeScr.TypesOfUpgrades.LifeUpgrade);
        }
    }

    /// <summary>
    /// Makes the stamina manager re-read the upgrade prefs just written.
    /// </summary>
    private void RefreshPlayerValsM() {
        PlayerFindingMethod3().GetComponent<PlayerStaminaManagerScr>().RegenUpgradesCheckerM();
    }

    /// <summary>
    /// Adds the next stamina item: 84 after 83, 85 after both, otherwise 83. A player holding only
    /// 84 gets 83.
    /// </summary>
    private void AddTheStaminaM() {
        PlayerInventory InvHolder = PlayerFindingMethod3().GetComponent<PlayerInventory>();
        
        int ToAdd = 0;
        
        if (InvHolder.CheckIfInventoryContains(83) && !InvHolder.CheckIfInventoryContains(84)) {
            ToAdd = 84;
        } else if (InvHolder.CheckIfInventoryContains(84) && InvHolder.CheckIfInventoryContains(83)) {
            ToAdd = 85;
        } else {
            ToAdd = 83;
        }

        InvHolder.InventoryAdderNoLetterMethod(ToAdd);
    }

    /// <summary>
    /// Same ladder for the hammer: 80, then 81, then 82.
    /// </summary>
    private void AddTheHammerM() {
        PlayerInventory InvHolder = PlayerFindingMethod3().GetComponent<PlayerInventory>();

        int ToUse = 0;

        if (InvHolder.CheckIfInventoryContains(80) && !InvHolder.CheckIfInventoryContains(81)) {
            ToUse = 81;
        } else if (InvHolder.CheckIfInventoryContains(81) && InvHolder.CheckIfInventoryContains(80)) {
            ToUse = 82;
        } else {
            ToUse = 80;
        }

        InvHolder.InventoryAdderNoLetterMethod(ToUse);
    }

    /// <summary>
    /// Sling ladder 76 to 79. Each step requires all earlier items; any other combination falls
    /// back to 76.
    /// </summary>
    private void AddTheSlingM() {
        PlayerInventory InvHolder = PlayerFindingMethod3().GetComponent<PlayerInventory>();

        int ToUse = 0;

        if (InvHolder.CheckIfInventoryContains(76) && !InvHolder.CheckIfInventoryContains(77) && !InvHolder.CheckIfInventoryContains(78)) {
            ToUse = 77;
        } else if (InvHolder.CheckIfInventoryContains(77) && InvHolder.CheckIfInventoryContains(76) && !InvHolder.CheckIfInventoryContains(78)) {
            ToUse = 78;
        } else if ( InvHolder.CheckIfInventoryContains(78) && InvHolder.CheckIfInventoryContains(77) && InvHolder.CheckIfInventoryContains(76)) {
            ToUse = 79;
        } else {
            ToUse = 76;
        }

        InvHolder.InventoryAdderNoLetterMethod(ToUse);
    }

    /// <summary>
    /// Sword ladder 73, 74, 75, chosen the same way as the stamina ladder.
    /// </summary>
    private void AddTheSwordM() {
        PlayerInventory InvHolder = PlayerFindingMethod3().GetComponent<PlayerInventory>();

        int ToUse = 0;

        if (InvHolder.CheckIfInventoryContains(73) && !InvHolder.CheckIfInventoryContains(74)) {
            ToUse = 74;
        } else if (InvHolder.CheckIfInventoryContains(74) && InvHolder.CheckIfInventoryContains(73)) {
            ToUse = 75;
        } else {
            ToUse = 73;
        }

        InvHolder.InventoryAdderNoLetterMethod(ToUse);
    }

    /// <summary>
    /// Returns the spawner's stored upgrade type, or PotionUpGrade when the spawner is missing.
    /// </summary>
    public StoreBoughtUpgradeScr.TypesOfUpgrades UpgradeFinderM() {

        StoreBoughtUpgradeScr.TypesOfUpgrades Retorner = StoreBoughtUpgradeScr.TypesOfUpgrades.PotionUpGrade;

        NumberersSpawnerScr Numbere = GameObject.FindWithTag("Item Database").GetComponent<NumberersSpawnerScr>();

        if (Numbere != null) {
            Retorner = Numbere.UpgradeTypeHolder;
        }

        return Retorner;
    }

    /// <summary>
    /// Writes each entry with a non-empty name as an int pref.
    /// </summary>
    public void PrefListSetterM(List<PrefsBuilderScript> ListToSet)
    {
        if (ListToSet.Count > 0)
        {
            for (int i = 0; i < ListToSet.Count; i++)
            {
                if (ListToSet[i].PrefName != "")
                {
                    PlayerPrefs.SetInt(ListToSet[i].PrefName, ListToSet[i].PrefValue);
                }
            }
        }
    }

    /// <summary>
    /// True when every entry with a non-empty name matches its stored pref. An empty list gives
    /// true, and an unset key reads as 0.
    /// </summary>
    public bool PrefListCheckerM(List<PrefsBuilderScript> ListToCheck)
    {
        bool Returner = true;

        if (ListToCheck.Count > 0)
        {
            for (int i = 0; i < ListToCheck.Count; i++)
            {
                if (ListToCheck[i].PrefName != "" && PlayerPrefs.GetInt(ListToCheck[i].PrefName) != ListToCheck[i].PrefValue)
                {
                    Returner = false;
                    break;
                }
            }
        }

        return Returner;
    }

    /// <summary>
    /// Adds a component of the same runtime type and copies the values of its public fields.
    /// Properties and non-public fields are not copied, and reference-type values end up shared
    /// between both components.
    /// </summary>
    public void ComponentAdderCopyM(Component OriginalComp, ref GameObject ToCopyTo)
    {
        System.Type type = OriginalComp.GetType();
        Component comp = ToCopyTo.AddComponent(type);
        // Copied fields can be restricted with BindingFlags
        FieldInfo[] fields = type.GetFields();
        foreach (FieldInfo field in fields)
        {
            field.SetValue(comp, field.GetValue(OriginalComp));
        }
    }

    /// <summary>
    /// Calls MakeExcitedM on every active object carrying CameraCrowdScr.
    /// </summary>
    public void CrowdExciterM() {
        List<GameObject> Objts = new List<GameObject>();
        AddObjtsToListM(ref Objts, Object.FindObjectsOfType(typeof(GameObject)) as GameObject[]);
        AddObjtsToListM(ref Objts, Object.FindObjectsOfType(typeof(GameObject)) as GameObject[]);

        if (Objts.Count > 0) {
            for (int i = 0; i < Objts.Count; i++)
            {
                if (Objts[i].GetComponent<CameraCrowdScr>()) {
                    Objts[i].GetComponent<CameraCrowdScr>().MakeExcitedM();
                }
            }
        }
    }

    /// <summary>
    /// Appends in order. The target list must exist and the array must not be null.
    /// </summary>
    public void AddObjtsToListM(ref List<GameObject> Objts, GameObject[] Arrs) {
        if (Arrs.Length != 0) {
            for (int i = 0; i < Arrs.Length; i++)
            {
                Objts.Add(Arrs[i]);
            }
        }
    }

    /// <summary>
    /// Resets dialogue steps 1 and 2 for NPCs numbered 1 to 72 and for the named characters below.
    /// Step 1 is set to 1 and later steps to 0.
    /// </summary>
    public void ResetAllCastleNpcsDialogsM() {
        for (int i = 1; i <= 72; i++)
        {
            PlayerPrefs.SetInt("PreQueenNpc" + i + "Dialog1", 1);
            PlayerPrefs.SetInt("PreQueenNpc" + i + "Dialog2", 0);
         }

        PlayerPrefs.SetInt("CookyDialog1", 1);
        PlayerPrefs.SetInt("CookyDialog2", 0);

        PlayerPrefs.SetInt("SpeechGuyDialog1", 1);
        PlayerPrefs.SetInt("SpeechGuyDialog2", 0);

        PlayerPrefs.SetInt("Boss1Dialog1", 1);
        PlayerPrefs.SetInt("Boss1Dialog2", 0);

        PlayerPrefs.SetInt("Boss2Dialog1", 1);
        PlayerPrefs.SetInt("Boss2Dialog2", 0);

        PlayerPrefs.SetInt("ClerkAminoDialog1", 1);
        PlayerPrefs.SetInt("ClerkAminoDialog2", 0);

        PlayerPrefs.SetInt("World2MobDialog1", 1);
        PlayerPrefs.SetInt("World2MobDialog2", 0);
        PlayerPrefs.SetInt("World2MobDialog3", 0);
    }

    /// <summary>
    /// Percent roll: the bucket index plus 1 gives 1 to 100, and the potion spawns when that is at
    /// most DropChance. DropChance 100 always spawns and 0 never does.
    /// </summary>
    public void PotionSpawnCheckM(Vector3 Pooser, int DropChance) {
        if (RandomizerMethod(100, 0, 10000, 0) + 1 <= DropChance) {
            GameObject.FindWithTag("Item Database").GetComponent<NumberersSpawnerScr>().SpawnPotionM(Pooser);
        }
    }

    /// <summary>
    /// Same percent roll, spawning a free potion.
    /// </summary>
    public void FreePotionSpawnCheckM(Vector3 Pooser, int DropChance) {
        if (RandomizerMethod(100, 0, 10000, 0) + 1 <= DropChance) {
            GameObject.FindWithTag("Item Database").GetComponent<NumberersSpawnerScr>().SpawnFreePotionM(Pooser);
        }
    }

    /// <summary>
    /// Passes through to the spawner's potion count; it needs the tagged Item Database.
    /// </summary>
    public int CheckHowManyPotionsinSceneM() {
        return GameObject.FindWithTag("Item Database").GetComponent<NumberersSpawnerScr>().CheckHowManyPotionsInSceneM();
    }

    /// <summary>
    /// Same percent roll; ResAmount is passed to the spawned life drop.
    /// </summary>
    public void LifeDropSpawnCheckM(Vector3 Pooser, int DropChance, int ResAmount) {
        if (RandomizerMethod(100, 0, 10000, 0) + 1 <= DropChance) {
            GameObject.FindWithTag("Item Database").GetComponent<NumberersSpawnerScr>().SpawnLifeDropFabM(Pooser, ResAmount);
        }
    }

    /// <summary>
    /// Same roll for the puzzle variant of the life drop.
    /// </summary>
    public void PuzzleLifeDropSpawnCheckM(Vector3 Pooser, int DropChance, int ResAmount) {
        if (RandomizerMethod(100, 0, 10000, 0) + 1 <= DropChance) {
            GameObject.FindWithTag("Item Database").GetComponent<NumberersSpawnerScr>().SpawnPuzzleLifeDropFabM(Pooser, ResAmount);
        }
    }

     /// <summary>
     /// Same roll; CoinValue goes to the spawned coin.
     /// </summary>
     public void CoinDropSpawnCheckM(Vector3 Pooser, int DropChance, int CoinValue) {
        if (RandomizerMethod(100, 0, 10000, 0) + 1 <= DropChance) {
            GameObject.FindWithTag("Item Database").GetComponent<NumberersSpawnerScr>().SpawnCoinDropM(Pooser, CoinValue);
        }
    }

    /// <summary>
    /// The bare percent roll: DropChance 40 returns true for 40 of the 100 possible values.
    /// </summary>
    public bool CheckIfPercentTrueM(int DropChance) {
        bool Retorner = false;

        if (RandomizerMethod(100, 0, 10000, 0) + 1 <= DropChance) {
            Retorner = true;
        }

        return Retorner;
    }

    /// <summary>
    /// Returns the list held by DialogPitchHoldersScr on the Item Database; it is the component's
    /// own list, not a copy.
    /// </summary>
    public List<DialogPitchShiftBuilder> FindListOfOverPitcherM() {
        return GameObject.FindWithTag("Item Database").GetComponent<DialogPitchHoldersScr>().PitchHolders;
    }

    /// <summary>
    /// Re-sends unlocks for indices 0 to 42, but only those that ReCheckAchievementM can confirm
    /// from saved progress.
    /// </summary>
    public void AllAchievementsCheckerM() {

        for (int i = 0; i < 43; i++)
        {
            ReUnlockTrophyM(i);
        }
    }

    /// <summary>
    /// Needs the "Api Selektor" object. When the progress check passes, it dispatches to the
    /// platform named there and returns true; for the editor build it sends nothing but still
    /// returns true.
    /// </summary>
    public bool ReUnlockTrophyM(int TrophyID) {
        bool ItDid = false;

        bool ItFound = false;

        ApiSelektorScr.Platforms FoundPlat = FindRunningBuildM(ref ItFound);

        if (ItFound && ReCheckAchievementM(TrophyID))
        {
            ItDid = true;

            switch (FoundPlat)
            {
                case ApiSelektorScr.Platforms.EditorBuild:
                    break;
                
                case ApiSelektorScr.Platforms.SteamBuild:
                    SteamTrophyUnlockingM(TrophyID);
                    break;
                
                case ApiSelektorScr.Platforms.GamejoltBuild:
                    GameJoltTrophyUnlockingM(TrophyID);
                    break;
                
                case ApiSelektorScr.Platforms.GOG_Build:
                    GogTrophyUnlockingM(TrophyID);
                    break;
            }
        }

        return ItDid;
    }

    /// <summary>
    /// Same dispatch as ReUnlockTrophyM, gated by CheckAchievementM, which also passes event-style
    /// ids that have no progress to measure.
    /// </summary>
    public bool UnlockTrophyM(int TrophyID) {
        bool ItDid = false;

        bool ItFound = false;

        ApiSelektorScr.Platforms FoundPlat = FindRunningBuildM(ref ItFound);

        if (ItFound && CheckAchievementM(TrophyID))
        {
            ItDid = true;

            switch (FoundPlat)
            {
                case ApiSelektorScr.Platforms.EditorBuild:
                    break;
                
                case ApiSelektorScr.Platforms.SteamBuild:
                    SteamTrophyUnlockingM(TrophyID);
                    break;
                
                case ApiSelektorScr.Platforms.GamejoltBuild:
                    GameJoltTrophyUnlockingM(TrophyID);
                    break;
                
                case ApiSelektorScr.Platforms.GOG_Build:
                    GogTrophyUnlockingM(TrophyID);
                    break;
            }
        }

        return ItDid;
    }

    public bool ReCheckAchievementM(int AchievementId) {

        bool ItDid = false;

        int ID = AchievementId;

        int Calcs = 0;
        int Min = 0;

        // Only achievements backed by counters or inventory are recomputed. Index 13 has no case
        // and 18 to 42 break at once, so all of those return false.
        switch (ID)
        {
            case 0:
                Min = 1;
                Calcs = HowManyUpgradesHaveM();

                if (Calcs >= Min)
                {
                    ItDid = true;
                }
                break;

            case 1:
                Min = 6;
                Calcs = HowManyUpgradesHaveM();

                if (Calcs >= Min)
                {
                    ItDid = true;
                }
                break;

            case 2:
                Min = 12;
                Calcs = HowManyUpgradesHaveM();

                if (Calcs >= Min)
                {
                    ItDid = true;
                }
                break;

            case 3:
                Min = 1;
                Calcs = HowManyHealthUpgradesM();

                if (Calcs >= Min)
                {
                    ItDid = true;
                }
                break;

            case 4:
                Min = 7;
                Calcs = HowManyHealthUpgradesM();

                if (Calcs >= Min)
                {
                    ItDid = true;
                }
                break;

            case 5:
                Min = 14;
                Calcs = HowManyHealthUpgradesM();

                if (Calcs >= Min)
                {
                    ItDid = true;
                }
                break;

            case 6:
                Min = 2;
                Calcs = HowManyCassettesM();

                if (Calcs >= Min)
                {
                    ItDid = true;
                }
                break;

            case 7:
                Min = 19;
                Calcs = HowManyCassettesM();

                if (Calcs >= Min)
                {
                    ItDid = true;
                }
                break;

            case 8:
                Min = 38;
                Calcs = HowManyCassettesM();

                if (Calcs >= Min)
                {
                    ItDid = true;
                }
                break;

            case 9:
                Min = 1;
                Calcs = ShieldUpgradesCheckerM();

                if (Calcs >= Min)
                {
                    ItDid = true;
                }
                break;

            case 10:
                Min = 3;
                Calcs = ShieldUpgradesCheckerM();

                if (Calcs >= Min)
                {
                    ItDid = true;
                }
                break;

            case 11:
                Min = 10;
                Calcs = 0;
                // Calcs is set to 12 purely to clear the Min of 10. Holding any one of the
                // fourteen listed items is enough here.
                if (PlayerFindingMethod3() != null) {
                    PlayerInventory Inver = PlayerFindingMethod3().GetComponent<PlayerInventory>();

                    if (Inver.CheckIfInventoryContains(61) || Inver.CheckIfInventoryContains(87) ||Inver.CheckIfInventoryContains(65) || Inver.CheckIfInventoryContains(88) || Inver.CheckIfInventoryContains(66) || Inver.CheckIfInventoryContains(89) || Inver.CheckIfInventoryContains(67) || Inver.CheckIfInventoryContains(90) || Inver.CheckIfInventoryContains(68) || Inver.CheckIfInventoryContains(91) || Inver.CheckIfInventoryContains(69) || Inver.CheckIfInventoryContains(92) || Inver.CheckIfInventoryContains(70) || Inver.CheckIfInventoryContains(93)) {
                        Calcs = 12;
                    }
                }

                if (Calcs >= Min)
                {
                    ItDid = true;
                }
                break;

            case 12:
                Min = 10;
                Calcs = 0;
                if (PlayerFindingMethod3() != null) {
                    PlayerInventory Inver = PlayerFindingMethod3().GetComponent<PlayerInventory>();

                    // Each nested test needs one item from a pair, so all seven pairs must be
                    // covered before Calcs becomes 12.
                    if (Inver.CheckIfInventoryContains(61) || Inver.CheckIfInventoryContains(87) ) {
                        if (Inver.CheckIfInventoryContains(65) || Inver.CheckIfInventoryContains(88) ) {
                            if (Inver.CheckIfInventoryContains(66) || Inver.CheckIfInventoryContains(89) ) {
                                if (Inver.CheckIfInventoryContains(67) || Inver.CheckIfInventoryContains(90) ) {
                                    if (Inver.CheckIfInventoryContains(68) || Inver.CheckIfInventoryContains(91) ) {
                                        if (Inver.CheckIfInventoryContains(69) || Inver.CheckIfInventoryContains(92) ) {
                                            if (Inver.CheckIfInventoryContains(70) || Inver.CheckIfInventoryContains(93)) {
                                            Calcs = 12;
                                            }
                                        }
                                    }
                                }
                            }
                        }    
                    }
                }

                if (Calcs >= Min)
                {
                    ItDid = true;
                }
                break;

            case 14:
                Min = 1;
                Calcs = CheckHowManyKilledEnemiesM();

                if (Calcs >= Min)
                {
                    ItDid = true;
                }
                break;

            case 15:
                Min = 1;
                Calcs = CheckHowManyBribedEnemiesM();

                if (Calcs >= Min)
                {
                    ItDid = true;
                }
                break;

            case 16:
                Min = 20;
                Calcs = CheckHowManyKilledEnemiesM();

                if (Calcs >= Min)
                {
                    ItDid = true;
                }
                break;

            case 17:
                Min = 20;
                Calcs = CheckHowManyBribedEnemiesM();

                if (Calcs >= Min)
                {
                    ItDid = true;
                }
                break;

            // These ids have no recomputable condition, so a re-check never re-sends them.
            case 18:
                break;

            case 19:
                break;

            case 20:
                break;

            case 21:
                break;

            case 22:
                break;

            case 23:
                break;

            case 24:
                break;

            case 25:
                break;

            case 26:
                break;

            case 27:
                break;

            case 28:
                break;

            case 29:
                break;

            case 30:
                break;

            case 31:
                break;

            case 32:
                break;

            case 33:
                break;

            case 34:
                break;

            case 35:
                break;

            case 36:
                break;

            case 37:
                break;

            case 38:
                break;

            case 39:
                break;

            case 40:
                break;

            case 41:
                break;

            case 42:
                break;
        }

        return ItDid;
    }

    /// <summary>
    /// Same thresholds as ReCheckAchievementM for the counter-based ids. The event ids return true,
    /// index 33 checks the memo prefs and index 38 needs all 32 masked-kid prefs. Callers invoke
    /// this when the event happens.
    /// </summary>
    public bool CheckAchievementM(int AchievementId) {

        bool ItDid = false;

        int ID = AchievementId;

        int Calcs = 0;
        int Min = 0;

        switch (ID)
        {
            case 0:
                Min = 1;
                Calcs = HowManyUpgradesHaveM();

                if (Calcs >= Min)
                {
                    ItDid = true;
                }
                break;

            case 1:
                Min = 6;
                Calcs = HowManyUpgradesHaveM();

                if (Calcs >= Min)
                {
                    ItDid = true;
                }
                break;

            case 2:
                Min = 12;
                Calcs = HowManyUpgradesHaveM();

                if (Calcs >= Min)
                {
                    ItDid = true;
                }
                break;

            case 3:
                Min = 1;
                Calcs = HowManyHealthUpgradesM();

                if (Calcs >= Min)
                {
                    ItDid = true;
                }
                break;

            case 4:
                Min = 7;
                Calcs = HowManyHealthUpgradesM();

                if (Calcs >= Min)
                {
                    ItDid = true;
                }
                break;

            case 5:
                Min = 14;
                Calcs = HowManyHealthUpgradesM();

                if (Calcs >= Min)
                {
                    ItDid = true;
                }
                break;

            case 6:
                Min = 2;
                Calcs = HowManyCassettesM();

                if (Calcs >= Min)
                {
                    ItDid = true;
                }
                break;

            case 7:
                Min = 19;
                Calcs = HowManyCassettesM();

                if (Calcs >= Min)
                {
                    ItDid = true;
                }
                break;

            case 8:
                Min = 38;
                Calcs = HowManyCassettesM();

                if (Calcs >= Min)
                {
                    ItDid = true;
                }
                break;

            case 9:
                Min = 1;
                Calcs = ShieldUpgradesCheckerM();

                if (Calcs >= Min)
                {
                    ItDid = true;
                }
                break;

            case 10:
                Min = 3;
                Calcs = ShieldUpgradesCheckerM();

                if (Calcs >= Min)
                {
                    ItDid = true;
                }
                break;

            case 11:
                Min = 10;
                Calcs = 0;
                if (PlayerFindingMethod3() != null) {
                    PlayerInventory Inver = PlayerFindingMethod3().GetComponent<PlayerInventory>();

                    if (Inver.CheckIfInventoryContains(61) || Inver.CheckIfInventoryContains(87) ||Inver.CheckIfInventoryContains(65) || Inver.CheckIfInventoryContains(88) || Inver.CheckIfInventoryContains(66) || Inver.CheckIfInventoryContains(89) || Inver.CheckIfInventoryContains(67) || Inver.CheckIfInventoryContains(90) || Inver.CheckIfInventoryContains(68) || Inver.CheckIfInventoryContains(91) || Inver.CheckIfInventoryContains(69) || Inver.CheckIfInventoryContains(92) || Inver.CheckIfInventoryContains(70) || Inver.CheckIfInventoryContains(93)) {
                        Calcs = 12;
                    }
                }

                if (Calcs >= Min)
                {
                    ItDid = true;
                }
                break;

            case 12:
                Min = 10;
                Calcs = 0;
                if (PlayerFindingMethod3() != null) {
                    PlayerInventory Inver = PlayerFindingMethod3().GetComponent<PlayerInventory>();

                    if (Inver.CheckIfInventoryContains(61) || Inver.CheckIfInventoryContains(87) ) {
                        if (Inver.CheckIfInventoryContains(65) || Inver.CheckIfInventoryContains(88) ) {
                            if (Inver.CheckIfInventoryContains(66) || Inver.CheckIfInventoryContains(89) ) {
                                if (Inver.CheckIfInventoryContains(67) || Inver.CheckIfInventoryContains(90) ) {
                                    if (Inver.CheckIfInventoryContains(68) || Inver.CheckIfInventoryContains(91) ) {
                                        if (Inver.CheckIfInventoryContains(69) || Inver.CheckIfInventoryContains(92) ) {
                                            if (Inver.CheckIfInventoryContains(70) || Inver.CheckIfInventoryContains(93)) {
                                            Calcs = 12;
                                            }
                                        }
                                    }
                                }
                            }
                        }    
                    }
                }

                if (Calcs >= Min)
                {
                    ItDid = true;
                }
                break;

            // Event ids such as this one pass unconditionally, because the call itself is made at
            // the moment the event occurs.
            case 13:
                ItDid = true;

                break;

            case 14:
                Min = 1;
                Calcs = CheckHowManyKilledEnemiesM();

                if (Calcs >= Min)
                {
                    ItDid = true;
                }
                break;

            case 15:
                Min = 1;
                Calcs = CheckHowManyBribedEnemiesM();

                if (Calcs >= Min)
                {
                    ItDid = true;
                }
                break;

            case 16:
                Min = 20;
                Calcs = CheckHowManyKilledEnemiesM();

                if (Calcs >= Min)
                {
                    ItDid = true;
                }
                break;
            
            case 17:
                Min = 20;
                Calcs = CheckHowManyBribedEnemiesM();

                if (Calcs >= Min)
                {
                    ItDid = true;
                }
                break;

            case 18:

                    ItDid = true;
                
                break;

            case 19:

                    ItDid = true;
                
                break;

            case 20:

                    ItDid = true;
                
                break;

            case 21:

                    ItDid = true;
                
                break;

            case 22:

                    ItDid = true;

                break;

            case 23:

                    ItDid = true;

                break;

            case 24:
                ItDid = true;
                break;
            
            case 25:
                ItDid = true;
                break;

            case 26:
                ItDid = true;
                break;

            case 27:
                ItDid = true;
                break;

            case 28:
                ItDid = true;
                break;

            case 29:
                ItDid = true;
                break;

            case 30:
                ItDid = true;
                break;

            case 31:
                ItDid = true;
                break;

            case 32:
                ItDid = true;

                break;

            case 33:
                
                // Passes only when every memo pref checked in CheckTBurJournalsM is 1.
                ItDid = CheckTBurJournalsM();
                
                break;

            case 34:

                ItDid = true;

                break;

            case 35:

                ItDid = true;

                break;

            case 36:

                ItDid = true;

                break;

            case 37:

                ItDid = true;

                break;

            case 38:
                
                // CheckIfMaskedKidsAliveM counts up to 32, so this passes only when all 32 alive
                // prefs are 1.
                Min = 32;
                Calcs = CheckIfMaskedKidsAliveM();

                if (Calcs >= Min)
                {
                    ItDid = true;
                }
                break;
            
            case 39:
                
                ItDid = true;
                
                break;

            case 40:

                ItDid = true;

                break;

            case 41:

                ItDid = true;

                break;

            case 42:

                ItDid = true;

                break;
        }

        return ItDid;
    }

    /// <summary>
    /// Needs an initialized, signed-in GOG Galaxy session. It unlocks the mapped id if it is not
    /// already unlocked, then unlocks the final extra id once all 43 mapped ids report unlocked.
    /// </summary>
    public void GogTrophyUnlockingM(int AchievementId) {

        if (GogGalaxyManager.IsInitialized() && GogGalaxyManager.Instance.IsSignedIn(false)) {


            // Requests fresh user stats before reading. The GetAchievement calls below run right
            // away, in the same call.
            GogGalaxyManager.Instance.StatsAndAchievements.RequestUserStatsAndAchievements();

            string TargetAchievement = "";

            int ID = AchievementId;

            TargetAchievement = GogNamesGetterM(ID);

            bool IsUnlocked = GogGalaxyManager.Instance.StatsAndAchievements.GetAchievement(TargetAchievement);
            if (!IsUnlocked)
            {
                GogGalaxyManager.Instance.StatsAndAchievements.SetAchievement(TargetAchievement);
            }

            // The extra id is tried on every unlock call, so it is granted as soon as the last of
            // the 43 is in.
            if (GogCheckAllUnlocksButPlat()) {
                
                TargetAchievement = "573363";
                IsUnlocked = GogGalaxyManager.Instance.StatsAndAchievements.GetAchievement(TargetAchievement);
                
                if (!IsUnlocked)
                {
                    GogGalaxyManager.Instance.StatsAndAchievements.SetAchievement(TargetAchievement);
                }
            }
        }

    }

    /// <summary>
    /// True only when all 43 ids read as unlocked; the loop stops at the first locked one.
    /// </summary>
    public bool GogCheckAllUnlocksButPlat() {
        bool AllClear = true;

        bool True = false;
        string NameCheck = "";
        uint Timer = 0;

        for (int i = 0; i < 43; i++)
        {
            True = false;

            NameCheck = GogNamesGetterM(i);

            // This goes through GalaxyInstance directly, with out-style ref parameters for the
            // unlocked flag and the unlock time.
            GalaxyInstance.Stats().GetAchievement(NameCheck, ref True, ref Timer);

            if (!True) {
                AllClear = false;   
                break;
            }
        }

        return AllClear;
    }

    /// <summary>
    /// Maps index 0 to 42 to the GOG id strings; any other index gives an empty string. It must
    /// stay in step with the Steam names and Game Jolt ids for the same index.
    /// </summary>
    public string GogNamesGetterM(int Chooser) {
        string Returner = "";
        
        switch(Chooser)
        {
            case 0:
                Returner = "573321";
                break;

            case 1:
                Returner = "573322";
                break;

            case 2:
                Returner = "573341";
                break;

            case 3:
                Returner = "573323";
                break;

            case 4:
                Returner = "573324";
                break;

            case 5:
                Returner = "573342";
                break;

            case 6:
                Returner = "573325";
                break;

            case 7:
                Returner = "573326";
                break;

            case 8:
                Returner = "573343";
                break;

            case 9:
                Returner = "573327";
                break;

            case 10:
                Returner = "573344";
                break;

            case 11:
                Returner = "573328";
                break;

            case 12:
                Returner = "573345";
                break;

            case 13:
                Returner = "573329";
                break;

            case 14:
                Returner = "573330"; 
                break;

            case 15:
                Returner = "573331";
                break;

            case 16:
                Returner = "573346";
                break;

            case 17:
                Returner = "573347";
                break;

            case 18:
                Returner = "573348";
                break;

            case 19:
                Returner = "573332";
                break;

            case 20:
                Returner = "573355";
                break;

            case 21:
                Returner = "573333";
                break;

            case 22:
                Returner = "573364";
                break;

            case 23:
                Returner = "573349";
                break;

            case 24:
                Returner = "573356";
                break;

            case 25:
                Returner = "573350";
                break;

            case 26:
                Returner = "573357";
                break;

            case 27:
                Returner = "573334"; 
                break;

            case 28:
                Returner = "573351";
                break;

            case 29:
                Returner = "573352";
                break;

            case 30:
                Returner = "573335";
                break;

            case 31:
                Returner = "573358";
                break;

            case 32:
                Returner = "573336";
                break;

            case 33:
                Returner = "573353";
                break;

            case 34:
                Returner = "573337";
                break;

            case 35:
                Returner = "573359";
                break;

            case 36:
                Returner = "573338";
                break;

            case 37:
                Returner = "573339";
                break;

            case 38:
                Returner = "573360";
                break;

            case 39:
                Returner = "573361";
                break;

            case 40:
                Returner = "573340";
                break;

            case 41:
                Returner = "573362";
                break;

            case 42:
                Returner = "573354";
                break;
        }
        
        return Returner;
    }

    /// <summary>
    /// Requires SteamManager.Initialized. It unlocks the named achievement when Steam reports it as
    /// locked, then grants the final one when every other name in SteamNamesGetterM is unlocked.
    /// </summary>
    public void SteamTrophyUnlockingM(int AchievementId) {

        if (SteamManager.Initialized) {
            
            // Requests the current stats first; GetAchievement below returns false until stats are
            // available, and in that case nothing is set.
            SteamUserStats.RequestCurrentStats();

            bool ISit = false;
            string WhatType = "";
            
            int ID = AchievementId;
            
            // These names duplicate SteamNamesGetterM index for index; a rename must be made in
            // both places.
            switch (ID)
            {
                case 0:
                    WhatType = "First Upgrade";
                    break;
                
                case 1:
                    WhatType = "Half Upgrades";
                    break;

                case 2:
                    WhatType = "All Upgrades";
                    break;

                case 3:
                    WhatType = "First Health Upgrade";
                    break;

                case 4:
                    WhatType = "Half Health Upgrades";
                    break;

                case 5:
                    WhatType = "All Health Upgrades";
                    break;

                case 6:
                    WhatType = "First Cassette";
                    break;

                case 7:
                    WhatType = "Half Cassettes";
                    break;

                case 8:
                    WhatType = "All Cassettes";
                    break;

                case 9:
                    WhatType = "First Shield Upgrade";
                    break;

                case 10:
                    WhatType = "Last Shield Upgrade";
                    break;

                case 11:
                    WhatType = "First Side Room Explored";
                    break;

                case 12:
                    WhatType = "All Side Rooms Explored";
                    break;

                case 13:
                    WhatType = "Welcome to Underhero (Killed the Hero)";
                    
                    break;

                case 14:
                    WhatType = "Killed First Enemy";
                    break;

                case 15:
                    WhatType = "Bribed First Enemy";
                    break;

                case 16:
                    WhatType = "Killed 20 Enemies";
                    break;
                
                case 17:
                    WhatType = "Bribed 20 Enemies";
                    break;

                case 18:
                    WhatType = "Won the Ant-Rover Race";
                    
                    break;

                case 19:
                    WhatType = "Flooded the Tree";
                    
                    break;

                case 20:
                    WhatType = "Defeated The Moth Queen";
                    
                    break;

                case 21:
                    WhatType = "Made First Drink";
                    
                    break;

                case 22:
                    WhatType = "Gave Blowie Correct Drink";

                    break;

                case 23:
                    WhatType = "Bros Quest Completed";

                    break;

                case 24:
                    WhatType = "Defeated Gray Kid";
                    
                    break;
                
                case 25:
                    WhatType = "Won Ice Skating";
                    
                    break;

                case 26:
                    WhatType = "Defeated The Baron";
                    
                    break;

                case 27:
                    WhatType = "Cleared Pica Arena";
                    
                    break;

                case 28:
                    WhatType = "Chilli Side Quest Done";
                    
                    break;

                case 29:
                    WhatType = "Grabbed Hidden Beach Chest";
                    
                    break;

                case 30:
                    WhatType = "Made Spicy Salsa";
                    
                    break;

                case 31:
                    WhatType = "Defeated The Great Salsamander";

                    break;
                
                case 32:
                    WhatType = "Gray Kid Night Encounter Cleared";

                    break;

                case 33:
                    WhatType = "Read all T. Burs Memos";

                    break;

                case 34:
                    WhatType = "The World will End Cutscene";

                    break;

                case 35:
                    WhatType = "Defeated The Mad Scientist";
                    
                    break;

                case 36:
                    WhatType = "Recruited The Queen";
                    
                    break;

                case 37:
                    WhatType = "Recruited The Baron";
                    
                    break;

                case 38:
                    WhatType = "Spared the Masked Children";
                    
                    break;

                case 39:
                    WhatType = "Defeated Mr. Shadows";
                   
                    break;

                case 40:
                    WhatType = "Arrived at The Ends Zone";
                    
                    break;

                case 41:
                    WhatType = "Defeated Ends Man";
                    
                    break;

                case 42:
                    WhatType = "Bearer of Good News";
                    
                    break;
            }

            // Sets and stores only when the lookup succeeds and reports locked; a name Steam does
            // not know fails the lookup and is skipped.
            if (SteamUserStats.GetAchievement(WhatType, out ISit) && ISit == false)
            {
                SteamUserStats.SetAchievement(WhatType);
                SteamUserStats.StoreStats();
            }

            // StoreStats is called again whether or not anything changed.
            SteamUserStats.StoreStats();

            // The final achievement is tried on every unlock call once the others are all reported
            // unlocked.
            if (SteamCheckAllUnlocksButPlat()) {
                
                WhatType = "Employee of the Month";

                if (SteamUserStats.GetAchievement(WhatType, out ISit) && ISit == false)
                {
                    SteamUserStats.SetAchievement(WhatType);
                    SteamUserStats.StoreStats();
                }
            }

            SteamUserStats.StoreStats();
        }
    }

    /// <summary>
    /// Names whose lookup fails are skipped rather than counted as locked, so an unknown name does
    /// not stop the final unlock. The loop does not exit early.
    /// </summary>
    public bool SteamCheckAllUnlocksButPlat() {
        bool AllClear = true;
        bool ISit = false;

        for (int i = 0; i < 43; i++)
        {
            if (SteamUserStats.GetAchievement(SteamNamesGetterM(i), out ISit))
            {
                if (ISit == false)
                {
                    AllClear = false;
                }
            }
        }

        return AllClear;
    }

    /// <summary>
    /// Index to Steam achievement name for 0 to 42; other indices give an empty string.
    /// </summary>
    public string SteamNamesGetterM(int Chooser) {
        string Returner = "";

        switch (Chooser)
        {
            case 0:
                Returner = "First Upgrade";
                break;

            case 1:
                Returner = "Half Upgrades";
                break;

            case 2:
                Returner = "All Upgrades";
                break;

            case 3:
                Returner = "First Health Upgrade";
                break;

            case 4:
                Returner = "Half Health Upgrades";
                break;

            case 5:
                Returner = "All Health Upgrades";
                break;

            case 6:
                Returner = "First Cassette";
                break;

            case 7:
                Returner = "Half Cassettes";
                break;

            case 8:
                Returner = "All Cassettes";
                break;

            case 9:
                Returner = "First Shield Upgrade";
                break;

            case 10:
                Returner = "Last Shield Upgrade";
                break;

            case 11:
                Returner = "First Side Room Explored";
                break;

            case 12:
                Returner = "All Side Rooms Explored";
                break;

            case 13:
                Returner = "Welcome to Underhero (Killed the Hero)";
                
                break;

            case 14:
                Returner = "Killed First Enemy";
                break;

            case 15:
                Returner = "Bribed First Enemy";
                break;

            case 16:
                Returner = "Killed 20 Enemies";
                break;
            
            case 17:
                Returner = "Bribed 20 Enemies";
                break;

            case 18:
                Returner = "Won the Ant-Rover Race";
                
                break;

            case 19:
                Returner = "Flooded the Tree";
                
                break;

            case 20:
                Returner = "Defeated The Moth Queen";
                
                break;

            case 21:
                Returner = "Made First Drink";
                
                break;

            case 22:
                Returner = "Gave Blowie Correct Drink";

                break;

            case 23:
                Returner = "Bros Quest Completed";

                break;

            case 24:
                Returner = "Defeated Gray Kid";
                
                break;
            
            case 25:
                Returner = "Won Ice Skating";
                
                break;

            case 26:
                Returner = "Defeated The Baron";
                
                break;

            case 27:
                Returner = "Cleared Pica Arena";
                
                break;

            case 28:
                Returner = "Chilli Side Quest Done";
                
                break;

            case 29:
                Returner = "Grabbed Hidden Beach Chest";
                
                break;

            case 30:
                Returner = "Made Spicy Salsa";
                
                break;

            case 31:
                Returner = "Defeated The Great Salsamander";

                break;
            
            case 32:
                Returner = "Gray Kid Night Encounter Cleared";

                break;

            case 33:
                Returner = "Read all T. Burs Memos";

                break;

            case 34:
                Returner = "The World will End Cutscene";

                break;

            case 35:
                Returner = "Defeated The Mad Scientist";
                
                break;

            case 36:
                Returner = "Recruited The Queen";
                
                break;

            case 37:
                Returner = "Recruited The Baron";
                
                break;

            case 38:
                Returner = "Spared the Masked Children";
                
                break;

            case 39:
                Returner = "Defeated Mr. Shadows";
               
                break;

            case 40:
                Returner = "Arrived at The Ends Zone";
                
                break;

            case 41:
                Returner = "Defeated Ends Man";
                
                break;

            case 42:
                Returner = "Bearer of Good News";
                
                break;
        }

        return Returner;
    }

    /// <summary>
    /// Does nothing without a logged-in Game Jolt user. It sends the mapped trophy id, shows the
    /// trophy effect on success, and sends the final trophy once CheckAchievementM passes for all
    /// 43 indices.
    /// </summary>
    public void GameJoltTrophyUnlockingM(int AchievementId) {

        int ID = AchievementId;
        bool SuccessTrophy = false;

        // All following work, including the final-trophy check, is inside this user test.
        if (GameJolt.API.GameJoltAPI.Instance.CurrentUser != null) {
        switch (ID)
        {
            case 0:
                // Each case differs only in the trophy id; the callback sets SuccessTrophy when
                // the server reports success.
                GameJolt.API.Trophies.Unlock(93579, (result) => {
                    if (result == true) {
                        SuccessTrophy = true;
                    }});
                break;

            case 1:
                GameJolt.API.Trophies.Unlock(93580, (result) => {
                    if (result == true) {
                        SuccessTrophy = true;
                    }});
                break;

            case 2:
                GameJolt.API.Trophies.Unlock(93582, (result) => {
                    if (result == true) {
                        SuccessTrophy = true;
                    }});
                break;

            case 3:
                GameJolt.API.Trophies.Unlock(93583, (result) => {
                    if (result == true) {
                        SuccessTrophy = true;
                    }});
                break;

            case 4:
                GameJolt.API.Trophies.Unlock(93584, (result) => {
                    if (result == true) {
                        SuccessTrophy = true;
                    }});
                break;

            case 5:
                GameJolt.API.Trophies.Unlock(93585, (result) => {
                    if (result == true) {
                        SuccessTrophy = true;
                    }});
                break;

            case 6:
                GameJolt.API.Trophies.Unlock(93586, (result) => {
                    if (result == true) {
                        SuccessTrophy = true;
                    }});
                break;

            case 7:
                GameJolt.API.Trophies.Unlock(93587, (result) => {
                    if (result == true) {
                        SuccessTrophy = true;
                    }});
                break;

            case 8:
                GameJolt.API.Trophies.Unlock(93588, (result) => {
                    if (result == true) {
                        SuccessTrophy = true;
                    }});
                break;

            case 9:
                GameJolt.API.Trophies.Unlock(93589, (result) => {
                    if (result == true) {
                        SuccessTrophy = true;
                    }});
                break;

            case 10:
                GameJolt.API.Trophies.Unlock(93590, (result) => {
                    if (result == true) {
                        SuccessTrophy = true;
                    }});
                break;

            case 11:
                GameJolt.API.Trophies.Unlock(93591, (result) => {
                    if (result == true) {
                        SuccessTrophy = true;
                    }});
                break;

            case 12:
                GameJolt.API.Trophies.Unlock(93592, (result) => {
                    if (result == true) {
                        SuccessTrophy = true;
                    }});
                break;

            case 13:
                GameJolt.API.Trophies.Unlock(93593, (result) => {
                    if (result == true) {
                        SuccessTrophy = true;
                    }});
                break;

            case 14:
                GameJolt.API.Trophies.Unlock(93594, (result) => {
                    if (result == true) {
                        SuccessTrophy = true;
                    }});
                break;

            case 15:
                GameJolt.API.Trophies.Unlock(93595, (result) => {
                    if (result == true) {
                        SuccessTrophy = true;
                    }});
                break;
            
            case 16:
                GameJolt.API.Trophies.Unlock(93596, (result) => {
                    if (result == true) {
                        SuccessTrophy = true;
                    }});
                break;

            case 17:
                GameJolt.API.Trophies.Unlock(93597, (result) => {
                    if (result == true) {
                        SuccessTrophy = true;
                    }});
                break;

            case 18:
                GameJolt.API.Trophies.Unlock(93598, (result) => {
                    if (result == true) {
                        SuccessTrophy = true;
                    }});

                break;

            case 19:
                GameJolt.API.Trophies.Unlock(93599, (result) => {
                    if (result == true) {
                        SuccessTrophy = true;
                    }});

                break;

            case 20:
                GameJolt.API.Trophies.Unlock(93600, (result) => {
                    if (result == true) {
                        SuccessTrophy = true;
                    }});

                break;

            case 21:
                GameJolt.API.Trophies.Unlock(93601, (result) => {
                    if (result == true) {
                        SuccessTrophy = true;
                    }});

                break;

            case 22:
                GameJolt.API.Trophies.Unlock(93602, (result) => {
                    if (result == true) {
                        SuccessTrophy = true;
                    }});

                break;

            case 23:
                GameJolt.API.Trophies.Unlock(93603, (result) => {
                    if (result == true) {
                        SuccessTrophy = true;
                    }});

                break;

            case 24:
                GameJolt.API.Trophies.Unlock(93604, (result) => {
                    if (result == true) {
                        SuccessTrophy = true;
                    }});
                break;
            
            case 25:
               GameJolt.API.Trophies.Unlock(93605, (result) => {
                    if (result == true) {
                        SuccessTrophy = true;
                    }});
                break;

            case 26:
                GameJolt.API.Trophies.Unlock(93606, (result) => {
                    if (result == true) {
                        SuccessTrophy = true;
                    }});
                break;

            case 27:
                GameJolt.API.Trophies.Unlock(93607, (result) => {
                    if (result == true) {
                        SuccessTrophy = true;
                    }});
                break;

            case 28:
                GameJolt.API.Trophies.Unlock(93608, (result) => {
                    if (result == true) {
                        SuccessTrophy = true;
                    }});
                break;

            case 29:
                GameJolt.API.Trophies.Unlock(93609, (result) => {
                    if (result == true) {
                        SuccessTrophy = true;
                    }});
                break;

            case 30:
                GameJolt.API.Trophies.Unlock(93610, (result) => {
                    if (result == true) {
                        SuccessTrophy = true;
                    }});
                break;

            case 31:
                GameJolt.API.Trophies.Unlock(93611, (result) => {
                    if (result == true) {
                        SuccessTrophy = true;
                    }});

                break;
            
            case 32:
                GameJolt.API.Trophies.Unlock(93612, (result) => {
                    if (result == true) {
                        SuccessTrophy = true;
                    }});

                break;

            case 33:
                GameJolt.API.Trophies.Unlock(93613, (result) => {
                    if (result == true) {
                        SuccessTrophy = true;
                    }});
                break;

            case 34:
                GameJolt.API.Trophies.Unlock(93614, (result) => {
                    if (result == true) {
                        SuccessTrophy = true;
                    }});

                break;

            case 35:
                GameJolt.API.Trophies.Unlock(93615, (result) => {
                    if (result == true) {
                        SuccessTrophy = true;
                    }});
                break;

            case 36:
                GameJolt.API.Trophies.Unlock(93616, (result) => {
                    if (result == true) {
                        SuccessTrophy = true;
                    }});
                break;

            case 37:
                GameJolt.API.Trophies.Unlock(93617, (result) => {
                    if (result == true) {
                        SuccessTrophy = true;
                    }});
                break;

            case 38:
                GameJolt.API.Trophies.Unlock(93618, (result) => {
                    if (result == true) {
                        SuccessTrophy = true;
                    }});
                break;

            case 39:
                GameJolt.API.Trophies.Unlock(93619, (result) => {
                    if (result == true) {
                        SuccessTrophy = true;
                    }});
                break;

            case 40:
                GameJolt.API.Trophies.Unlock(93620, (result) => {
                    if (result == true) {
                        SuccessTrophy = true;
                    }});

                break;

            case 41:
                GameJolt.API.Trophies.Unlock(93621, (result) => {
                    if (result == true) {
                        SuccessTrophy = true;
                    }});

                break;

            case 42:
                GameJolt.API.Trophies.Unlock(93986, (result) => {
                    if (result == true) {
                        SuccessTrophy = true;
                    }});
                break;
        }

        // SuccessTrophy becomes true only inside a callback, so this check sees it only if the
        // callback has already run by this point.
        if (SuccessTrophy && GameObject.FindWithTag("Item Database") && GameObject.FindWithTag("Item Database").GetComponent<NumberersSpawnerScr>()) {
            GameObject.FindWithTag("Item Database").GetComponent<NumberersSpawnerScr>().SpawnGameJoltTrophyFabM(AchievementId);
        }

        // Uses CheckAchievementM, so the many event ids that return true unconditionally count as
        // done here. Only the counter, inventory, memo and masked-kid ids can block the final
        // trophy.
        bool AllDone = true;
        for (int i = 0; i <= 42; i++)
        {
            if (!CheckAchievementM(i)) {
                AllDone = false;
                break;
            }
        }

        if (AllDone) {
                if (GameObject.FindWithTag("Item Database") && GameObject.FindWithTag("Item Database").GetComponent<NumberersSpawnerScr>()) {
            GameObject.FindWithTag("Item Database").GetComponent<NumberersSpawnerScr>().SpawnGameJoltTrophyFabM(43);
        }

        // The final trophy is sent without a result handler, after spawning effect 43.
        GameJolt.API.Trophies.Unlock(93622, (result) => {});
        }
        }
    }

    /// <summary>
    /// EditorBuild with Found false when the "Api Selektor" object is missing; otherwise the
    /// platform it names, with Found true.
    /// </summary>
    public ApiSelektorScr.Platforms FindRunningBuildM(ref bool Found) {
        ApiSelektorScr.Platforms ToReturn = ApiSelektorScr.Platforms.EditorBuild;
        Found = false;

        if (GameObject.Find("Api Selektor")) {
            ToReturn = GameObject.Find("Api Selektor").GetComponent<ApiSelektorScr>().TargetPlatform;
            Found = true;
        }

        return ToReturn;
    }

    /// <summary>
    /// Same lookup without the found flag, so a missing selector cannot be told apart from a real
    /// editor build.
    /// </summary>
    public ApiSelektorScr.Platforms FindRunningBuildM() {
        ApiSelektorScr.Platforms ToReturn = ApiSelektorScr.Platforms.EditorBuild;

        if (GameObject.Find("Api Selektor")) {
            ToReturn = GameObject.Find("Api Selektor").GetComponent<ApiSelektorScr>().TargetPlatform;
        }

        return ToReturn;
    }

        /// <summary>
        /// True only when DefeatedSidePoladroid1 to 6 and DefeatedSideItormon1 are all 1. The loop
        /// does not stop early.
        /// </summary>
        private bool CheckTBurJournalsM() {
        bool Returner = true;

        for (int i = 1; i <= 6; i++)
        {
            if (PlayerPrefs.GetInt("DefeatedSidePoladroid" + i) != 1) {
                Returner = false;
            }
        }

        if (PlayerPrefs.GetInt("DefeatedSideItormon1") != 1) {
             Returner = false;
         }

        return Returner;
    }

    /// <summary>
    /// Counts the masked kids whose alive pref is 1, from 0 to 32.
    /// </summary>
    private int CheckIfMaskedKidsAliveM() {
        int Returner = 0;

        for (int i = 1; i <= 32; i++)
        {
             if (PlayerPrefs.GetInt("HeroesMaskedKidAlive" + i) == 1) {
                 Returner += 1;
             }
        }

        return Returner;
    }

    /// <summary>
    /// Bribed count: entries in the bribe list whose pref is 1, plus masked kids whose Bribed pref
    /// is 1. It needs GamePlayerPrefList.Database.
    /// </summary>
    private int CheckHowManyBribedEnemiesM() {
        int BaseNum = 0;

        for (int i = 0; i < GamePlayerPrefList.Database.EnemiesBribeList.Count; i++)
        {
            if (PlayerPrefs.GetInt(GamePlayerPrefList.Database.EnemiesBribeList[i].PrefName) == 1) {
                BaseNum += 1;
            }
        }

        for (int i2 = 1; i2 <= 32; i2++)
        {
            if (PlayerPrefs.GetInt("HeroesMaskedKidAlive" + i2 + "Bribed") == 1) {
                BaseNum += 1;
            }
        }

        return BaseNum;
    }

    /// <summary>
    /// Killed count uses 0 as the killed value, so an unset pref also counts as killed. The same
    /// goes for the masked-kid alive prefs in the second loop.
    /// </summary>
    private int CheckHowManyKilledEnemiesM() {
        int BaseNum = 0;

        for (int i = 0; i < GamePlayerPrefList.Database.EnemiesList.Count; i++)
        {
            // An enemy whose pref was never written reads 0 here and is therefore counted.
            if (PlayerPrefs.GetInt(GamePlayerPrefList.Database.EnemiesList[i].PrefName) == 0) {
                BaseNum += 1;
            }
        }

        for (int i2 = 1; i2 <= 32; i2++)
        {
            if (PlayerPrefs.GetInt("HeroesMaskedKidAlive" + i2) == 0) {
                BaseNum += 1;
            }
        }

        return BaseNum;
    }
    /// <summary>
    /// Returns 0, 2 or 5. A maximum durability over 40 gives 2. Over 100, the CanUseShield4 pref,
    /// or a saved durability of at least 100 gives 5. Achievement 9 needs 1 and achievement 10
    /// needs 3. It needs the player.
    /// </summary>
    private int ShieldUpgradesCheckerM() {
        int Returner = 0;

        PlayerShieldScr Shielder = PlayerFindingMethod3().GetComponent<Explore_Movement>().Shielder;
        
        if (Shielder.ShieldMaxDura > 40)
        {
            Returner = 2;
        }

        if (Shielder.ShieldMaxDura > 100)
        {
            Returner = 5;
        }

        if (PlayerPrefs.GetInt("CanUseShield4") == 1) 
        {
            Returner = 5;
        }

        if (PlayerPrefs.GetInt("TempShieldDurability") >= 100)
        {
            Returner = 5;
        }

        return Returner;
    }

    /// <summary>
    /// Counts unlocked songs among 1 to 44, skipping 31 to 35 and 42. That leaves 38 possible,
    /// which is the Min of achievement 8.
    /// </summary>
    private int HowManyCassettesM() {
        int Retorner = 0;

        for (int i = 1; i <= 44; i++)
        {
            if (i != 31 && i != 32 && i != 33 && i != 34 && i != 35 && i != 42 && PlayerPrefs.GetInt("MusicAlbumUnlockedSong" + i) == 1) {
                Retorner += 1;
            }
        }

        return Retorner;
    }

    /// <summary>
    /// Up to 14 in total: three VidaUpgrade prefs, ten chest prefs and one dialogue condition. 14
    /// is the Min of achievement 5.
    /// </summary>
    private int HowManyHealthUpgradesM() {
        int Retorner = 0;

        for (int i = 1; i <= 3; i++)
        {
            if (PlayerPrefs.GetInt("VidaUpgrade" + i) == 1) {
                Retorner += 1;
            }
        }

        // A chest counts when its pref is 0, so an unset chest pref also counts toward this total.
        if (PlayerPrefs.GetInt("SlingSceneChest1") == 0) {
            Retorner += 1;
        }

        if (PlayerPrefs.GetInt("ForestScene9GoldChest") == 0) {
            Retorner += 1;
        }

        if (PlayerPrefs.GetInt("MansionMazeSceneChest2") == 0) {
            Retorner += 1;
        }

        if (PlayerPrefs.GetInt("FrontScene3GoldChest") == 0) {
            Retorner += 1;
        }

        if (PlayerPrefs.GetInt("PicaJungleChest1") == 0) {
            Retorner += 1;
        }

        if (PlayerPrefs.GetInt("PicaJungleChest12") == 0) {
            Retorner += 1;
        }

        if (PlayerPrefs.GetInt("VolcanoInsideChest2") == 0) {
            Retorner += 1;
        }
        
        if (PlayerPrefs.GetInt("FactoryChest3") == 0) {
            Retorner += 1;
        }

        if (PlayerPrefs.GetInt("HeroFourthFloorChest2") == 0) {
            Retorner += 1;
        }

        if (PlayerPrefs.GetInt("SecretRoom1Chest") == 0) {
            Retorner += 1;
        }

        // This point needs both the NPC dialogue step and the defeat flag.
        if (PlayerPrefs.GetInt("PreQueenNpc3Dialog2") == 1 && PlayerPrefs.GetInt("T.BurDefeated") == 1)
        {
            Retorner += 1;
        }


        return Retorner;
    }

    /// <summary>
    /// Adds up the thirteen upgrade prefs set by the Upgrade methods: three regen, two sword
    /// charge, one sword stamina, three sling size, one reticule, two hammer stamina and one stun.
    /// </summary>
    private int HowManyUpgradesHaveM() {
        int Retorner = 0;

        for (int i = 1; i <= 3; i++)
        {
            if (PlayerPrefs.GetInt("StaminaRegenUpgrade" + i) == 1) {
                Retorner += 1;
            }
        }

        for (int i2 = 1; i2 <= 2; i2++)
        {
            if (PlayerPrefs.GetInt("SwordChargeUpgrade" + i2) == 1) {
                Retorner += 1;
            }
        }

        if (PlayerPrefs.GetInt("SwordStaminaUpgrade1") == 1) {
            Retorner += 1;
        }

        for (int i3 = 1; i3 <= 3; i3++)
        {
            if (PlayerPrefs.GetInt("SlingshotSizeUpgrade" + i3) == 1) {
                Retorner += 1;
            }
        }

        if (PlayerPrefs.GetInt("SlingshotReticuleUpgrade") == 1) {
            Retorner += 1;
        }

        for (int i4 = 1; i4 <= 2; i4++)
        {
            if (PlayerPrefs.GetInt("HammerStaminaUpgrade" + i4) == 1) {
                Retorner += 1;
            }
        }

        if (PlayerPrefs.GetInt("HammerStunUpgrade") == 1) {
            Retorner += 1;
        }

        return Retorner;
    }

    public void PlayerVolumesCheckerM() { // Used for new game respawn
        GameObject Player = null;

        Player = PlayerFindingMethod3();

        if (Player != null && Player.GetComponent<Explore_Movement>()) {
            float Voler = 0.1f * PlayerPrefs.GetFloat("SFXVolume");

            // The player must carry MultiVolumeSetter, because its result is used without a check.
            Player.GetComponent<MultiVolumeSetter>().Voler = Voler;

            List<AudioSource> Sourcer = new List<AudioSource>();

            // GetComponentsInChildren also returns the player's own sources, so those sources are
            // in both arrays and get the same volume twice.
            AudioSource[] BaseSources = Player.GetComponentsInChildren<AudioSource>();
            AudioSource[] ExSources = Player.GetComponents<AudioSource>();

            for (int i = 0; i < BaseSources.Length; i++)
            {
                Sourcer.Add(BaseSources[i]);
            }

            for (int j = 0; j < ExSources.Length; j++)
            {
                Sourcer.Add(ExSources[j]);
            }

            for (int k = 0; k < Sourcer.Count; k++)
            {
                Sourcer[k].volume = Voler;
            }
        }
    }

    /// <summary>
    /// Unlike FindObjectsOfType, Resources.FindObjectsOfTypeAll also returns inactive objects and
    /// loaded assets such as prefabs, not only scene objects.
    /// </summary>
    public List<GameObject> GetAllObjtsInSceneM() {
        List<GameObject> ObjectsInScene = new List<GameObject>(); //Creates list to hold all objects

        ObjectsInScene = Resources.FindObjectsOfTypeAll<GameObject>().ToList();

        return ObjectsInScene;
    }

    /// <summary>
    /// Commits the text of every object found. Only the last entry passes true, so the blank-file
    /// cleanup runs once, after everything has been written.
    /// </summary>
    public void HarvestTextFromObjtsInSceneM()
    {
        List<GameObject> ObjectsInScene = GetAllObjtsInSceneM();

        if (ObjectsInScene.Count > 0) {
        for (int i = 0; i < ObjectsInScene.Count; i++)
        {
            if (ObjectsInScene[i] != null) {
                // This tests the position in the list, so if the last entry is null no call gets
                // true and the cleanup does not run.
                if (i >= ObjectsInScene.Count - 1) {

                    CommitAssetLocalizationAssetM("Original English", Application.loadedLevelName, ObjectsInScene[i].GetInstanceID(), ObjectsInScene[i], true);
                } else {
                    CommitAssetLocalizationAssetM("Original English", Application.loadedLevelName, ObjectsInScene[i].GetInstanceID(), ObjectsInScene[i], false);
                }
            }
        }
        }
    }

    /// <summary>
    /// Commits the object's text (blank without a TextMesh) as one instance, a file named after
    /// the instance id in the language's folder for the scene, unless that text is there already.
    /// </summary>
    public void CommitAssetLocalizationAssetM(string BuildLanguage, string CurrentScene, int ObjectInstance, GameObject BuildFromObjt, bool ClearEmptyInstances)
    {
        // CreateDirectory does nothing when the folder already exists, so it is safe to call on
        // every commit.
        string CheckDir = LocalizationDirM(BuildLanguage, CurrentScene);
        Directory.CreateDirectory(CheckDir);

        TextDialogScriptableBuilder Instancer = new TextDialogScriptableBuilder();
        // Objects without a TextMesh give blank text. The first blank is written like any other
        // text, and ClearBlankMinnedTextIntancesM deletes it later.
        Instancer.Text = BuildFromObjt.GetComponent<TextMesh>() ? BuildFromObjt.GetComponent<TextMesh>().text : "";

        // Every existing file is read for each commit, so harvesting n objects reads on the order
        // of n squared files.
        if (CheckIfNotRecurrentInstanceM(CheckDir, Instancer)) {
            // The file name is the instance id with an ".asset" extension, and the file holds only
            // the raw text.
            File.WriteAllText(Path.Combine(CheckDir, ObjectInstance + ".asset"), Instancer.Text);
        }

        // Cleanup scans the same language and scene folder that was just written.
        if (ClearEmptyInstances) {
            ClearBlankMinnedTextIntancesM(BuildLanguage, CurrentScene);
        }
    }

    /// <summary>
    /// Files go under Application.dataPath in a folder per language and then per scene.
    /// </summary>
    private string LocalizationDirM(string BuildLanguage, string CurrentScene) {
        return Path.Combine(Application.dataPath, BuildLanguage, CurrentScene);
    }

    /// <summary>
    /// Strips brackets, colons, semicolons, angle brackets and question and exclamation marks,
    /// including the inverted forms, and turns ñ into n. "¿Año (2)?" becomes "Ano 2".
    /// </summary>
    public string ClearSpecialCharactersFromStringM(string BaseString) {
        return BaseString.Replace("(", "").Replace(")", "").Replace(":", "").Replace(";", "").Replace("ñ", "n").Replace("<", "").Replace(">", "").Replace("¿", "").Replace("?", "").Replace("!", "").Replace("¡", "");
    }

    /// <summary>
    /// Deletes the committed instances whose text is blank.
    /// </summary>
    public void ClearBlankMinnedTextIntancesM(string BuildLanguage, string CurrentScene)
    {
        // Meta files are filtered out before reading, so only committed text files are checked.
        List<string> Instances = ClearOfMetasM(Directory.GetFiles(LocalizationDirM(BuildLanguage, CurrentScene)).ToList());

        for (int i = 0; i < Instances.Count; i++)
        {
            if (string.IsNullOrWhiteSpace(File.ReadAllText(Instances[i]))) {
                File.Delete(Instances[i]);
            }
        }
    }

  /// <summary>
  /// Returns the last typed character as a one-character string, or null when the listener is
  /// missing, the check flag is off or the text is empty.
  /// </summary>
  public string RetrieveLastCharM() {
        string Returner = null;

        if (NewInputListenerTaltezoScr.Instance != null && NewInputListenerTaltezoScr.Instance.InputtedTextCheck && NewInputListenerTaltezoScr.Instance.InputtedText != "") {
            Returner = NewInputListenerTaltezoScr.Instance.InputtedText.Substring(NewInputListenerTaltezoScr.Instance.InputtedText.Length - 1);
        }

        return Returner;
    }

    /// <summary>
    /// False when an instance with the same text is already committed in CheckDir.
    /// </summary>
    public bool CheckIfNotRecurrentInstanceM(string CheckDir, TextDialogScriptableBuilder Instancer) {
        bool Retorner = true;

        // The same meta filter as the cleanup; every other file in the folder is compared as text.
        List<string> Instances = ClearOfMetasM(Directory.GetFiles(CheckDir).ToList());

        for (int i = 0; i < Instances.Count; i++)
        {
            if (File.ReadAllText(Instances[i]) == Instancer.Text) {
                Retorner = false;
                break;
            }
        }

        return Retorner;
    }

    /// <summary>
    /// Drops any path containing ".meta" anywhere, not only at the end.
    /// </summary>
    public List<string> ClearOfMetasM(List<string> OriginalList) {
        List<string> Returner = new List<string>();

        if (OriginalList.Count > 0)
        {
            for (int i = 0; i < OriginalList.Count; i++)
            {
                if (!OriginalList[i].Contains(".meta"))
                {
                    Returner.Add(OriginalList[i]);
                }
            }
        }

        return Returner;
    }

    /// <summary>
    /// Counts occurrences by repeatedly taking the rest of the string. After a match, the search
    /// goes on from just past the match's start in BaseString.
    /// </summary>
    public int StringIncidencesCounterM(string BaseString, string CheckString) 
    {
        // Overlaps count. In "abab" with "ab" the count is 2. In "aaa" with "aa" it is also 2,
        // because the second search starts one character past the first match's start.
        int Returner = 0;

        for (int i = 0; i < BaseString.Length; i++)
        {
            bool IsOver = false;

            string CheckingString = BaseString.Substring(i);


            if (!CheckingString.Contains(CheckString))
            {
                IsOver = true;
            }
            else
            {
                Returner += 1;
                // IndexOf is measured within the substring that starts at i, so adding it moves i
                // to the match's absolute start; the loop's i++ then moves one character past it.
                i += CheckingString.IndexOf(CheckString);
            }

            if (IsOver)
            {
                break;
            }
        }

        return Returner;
    }

    /// <summary>
    /// Counts matches of CheckString that are followed by AfterCheck when Match is true, or not
    /// followed by it when Match is false. In "ab1ab2" with "ab" and "1", the count is 1 when Match
    /// is true and 1 when it is false.
    /// </summary>
    public int StringIncidencesCounterM(string BaseString, string CheckString, string AfterCheck, bool Match)
    {


        int Returner = 0;

        for (int i = 0; i < BaseString.Length; i++)
        {
            bool IsOver = false;

            string CheckingString = BaseString.Substring(i);

            if (!CheckingString.Contains(CheckString))
            {
                IsOver = true;
            }
            else 
            {
                bool ItCounts = false;

                // Compares the AfterCheck.Length characters that follow each match (fewer, or none,
                // near the end) with AfterCheck. Match decides whether equal or unequal text is counted.
                string NewChecker = new string(CheckingString.Substring(CheckingString.IndexOf(CheckString) + CheckString.Length).Take(AfterCheck.Length).ToArray());

                if (Match) {

                    if (Match == true && NewChecker == AfterCheck) {
                        ItCounts = true;
                    }
                } else {
                    if (NewChecker != AfterCheck) {
                        ItCounts = true;  
                    }
                }

                if (ItCounts) {
                    Returner += 1;
                    // Only counted matches move i. An uncounted match is found again on each step
                    // until i passes its start, and only then can IndexOf reach the next match.
                    i += CheckingString.IndexOf(CheckString);
                }
            }

            if (IsOver)
            {
                break;
            }
        }

        return Returner;
    }
}
