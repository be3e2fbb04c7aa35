/*
 * Checks, through the shared Tracker, how the player helpers find scene objects, drive the
 * player's body and animations, change health, status and tosses, gate interaction on input and
 * animation state, and detect a controller. Each fact builds only the parts it needs with the
 * SceneTest helpers, because the base constructor empties the scene, prefs and input before every
 * fact. Several facts call the same helper two or three times in a row and expect a different
 * result each time, since each call sees what the one before it changed, so the order of calls
 * inside a fact matters.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.InputSystem;
using Xunit;

public class PlayerTests : SceneTest
{
    [Fact]
    public void FindingTheSceneParts() {
        // The scene is empty here, so the search fails and the ref filler reports false and leaves
        // its ref null.
        Assert.False(Tracker.CheckForPlayerInScene());
        GameObject Filled = null;
        Explore_Movement Exper = null;
        Assert.False(Tracker.PlayerAndExploreFillerM(ref Filled, ref Exper));
        Assert.Null(Filled);

        Explore_Movement Player = MakePlayer();
        GameObject Data = Tagged("Data Manager", "Data Manager");
        GamePlayerPrefList Lists = Data.AddComponent<GamePlayerPrefList>();
        Character_Follow Cam = Tagged("Camera", "MainCamera").AddComponent<Character_Follow>();
        MusicBoxScript Music = MakeMusicBox();
        GameObject Handy = new GameObject("Mr Handy Manager");
        // Kept inactive so the scene-wide lists below can be told apart: the all-objects search
        // must still include it, while AllObtsListTurnerM must not.
        GameObject Hidden = new GameObject("Hidden");
        Hidden.SetActive(false);

        Assert.True(Tracker.CheckForPlayerInScene());
        // Passing null makes each finder search the scene, and the tagged player object is
        // expected back.
        Assert.Same(Player.gameObject, Tracker.PlayerFindingMethod(null));
        Tracker.PlayerFindingMethod2(ref Filled);
        Assert.Same(Player.gameObject, Filled);
        Assert.Same(Player, Tracker.ExploreFiller(null));
        Assert.Same(Player.GetComponent<PlayerHeatlhScript>(), Tracker.PlayerHealthFiller(null));
        Assert.Same(Lists, Tracker.DataFinder());
        Assert.Same(Cam, Tracker.FindCameraManM());
        Assert.Same(Music, Tracker.MusicBoxFinder());
        Assert.Same(Handy, Tracker.FindHandyManager());

        // PlayerAndExploreFillerM is expected to fill at most one missing ref per call and to
        // return true only when both were already set: the first call fills the GameObject, the
        // second the Explore_Movement, and the third reports success.
        Filled = null;
        Assert.False(Tracker.PlayerAndExploreFillerM(ref Filled, ref Exper));
        Assert.Same(Player.gameObject, Filled);
        Assert.False(Tracker.PlayerAndExploreFillerM(ref Filled, ref Exper));
        Assert.Same(Player, Exper);
        Assert.True(Tracker.PlayerAndExploreFillerM(ref Filled, ref Exper));

        Assert.Contains(Hidden, Tracker.GetAllObjtsInSceneM());
        Assert.DoesNotContain(Hidden, Tracker.AllObtsListTurnerM());
        Assert.Contains(Handy, Tracker.AllGameobjectsTurnerM());
        // AddObjtsToListM appends in the given order and keeps duplicates: starting from [Hidden]
        // and adding [Handy, Hidden] gives [Hidden, Handy, Hidden].
        List<GameObject> Objts = new List<GameObject> { Hidden };
        Tracker.AddObjtsToListM(ref Objts, new[] { Handy, Hidden });
        Assert.Equal(new[] { Hidden, Handy, Hidden }, Objts);
    }

    [Fact]
    public void PlayerControlAndAnimation() {
        Explore_Movement Exper = MakePlayer();
        tk2dSpriteAnimator Animator = Exper.GetComponent<tk2dSpriteAnimator>();
        Exper.GetComponent<Rigidbody>().velocity = new Vector3(4, -2, 1);
        Exper.right = true;

        // Idling zeroes the x and z of the body's velocity but keeps y, so (4, -2, 1) becomes (0,
        // -2, 0), and the same vector is expected in MovementVector.
        Tracker.KeepPlayerIdleAndStaticM();
        Assert.Equal(new Vector3(0, -2, 0), Exper.GetComponent<Rigidbody>().velocity);
        Assert.Equal(new Vector3(0, -2, 0), Exper.MovementVector);
        // With no names given, the idle call plays one of the player's Anims entries; with right
        // set, that is entry 1.
        Assert.True(Animator.IsPlaying("Anim 1"));
        Exper.right = false;
        // This overload takes the left name first, and MakeCharacterPlayForLeftOrRight below takes
        // the right name first; with right false, both play their left name.
        Tracker.KeepPlayerIdleAndStaticM("Idle Left", "Idle Right");
        Assert.True(Animator.IsPlaying("Idle Left"));
        Tracker.MakeCharacterPlayForLeftOrRight("Walk Right", "Walk Left");
        Assert.True(Animator.IsPlaying("Walk Left"));

        // MakeAnimPlay2 returns false when it had to start the clip and true when the clip was
        // already playing, so two identical calls give false and then true.
        Assert.False(Tracker.MakeAnimPlay2(Animator, "Jump"));
        Assert.True(Tracker.MakeAnimPlay2(Animator, "Jump"));
        // Jump is already playing, so asking for frame 4 leaves the frame at 0. Fall is not
        // playing, so the frame call starts it at frame 4, and the plain MakeAnimPlay of the same
        // clip afterwards keeps that frame.
        Tracker.MakeAnimPlayFromFrame(Animator, "Jump", 4);
        Assert.Equal(0, Animator.CurrentFrame);
        Tracker.MakeAnimPlayFromFrame(Animator, "Fall", 4);
        Tracker.MakeAnimPlay(Animator, "Fall");
        Assert.Equal(4, Animator.CurrentFrame);

        Tracker.PlayerActivateAllFailsafeM();
        Assert.True(Exper.ActivateAll);
        // KeepExplorerInState is expected to write the given state straight into Over_State.
        Tracker.KeepExplorerInState(Exper, Explore_Movement.Player_States.Tossed);
        Assert.Equal(Explore_Movement.Player_States.Tossed, Exper.Over_State);

        // The shield check is expected to reactivate a disabled shield and copy the
        // TempShieldDurability pref, here 60, into ShieldMaxDura.
        PlayerPrefs.SetInt("TempShieldDurability", 60);
        Exper.Shielder.gameObject.SetActive(false);
        Tracker.SpawnShieldReCheckingM();
        Assert.True(Exper.Shielder.gameObject.activeInHierarchy);
        Assert.Equal(60, Exper.Shielder.ShieldMaxDura);

        // After ActivatePlayerDontDestroy, the player survives the load, but the Shield object
        // does not, because it is a separate root object and not a child of the player.
        Tracker.ActivatePlayerDontDestroy();
        Application.LoadLevel("Next");
        Assert.True(Tracker.CheckForPlayerInScene());
        Assert.Null(GameObject.Find("Shield"));
    }

    [Fact]
    public void ExperienceFailsafeUsesEntry13OnlyWhereItExists() {
        PlayerExperienceTracker Explorer = MakePlayer().GetComponent<PlayerExperienceTracker>();
        GamePlayerPrefList Lists = Tagged("Data Manager", "Data Manager").AddComponent<GamePlayerPrefList>();
        Explorer.RequiredEXP = 100;

        // A LevelEXP of 7 is expected to pass the failsafe untouched.
        Explorer.LevelEXP = 7;
        Tracker.PlayerExperienceFailsafeM();
        Assert.Equal(7, Explorer.LevelEXP);

        // With only five GeneralList entries there is no entry 13, so a negative LevelEXP is
        // expected to become 25.
        Lists.RunningLists.GeneralList = Enumerable.Range(0, 5).Select(i => new PrefsBuilderScript { PrefValue = 9 }).ToList();
        Explorer.LevelEXP = -3;
        Tracker.PlayerExperienceFailsafeM();
        Assert.Equal(25, Explorer.LevelEXP);

        // With fourteen entries holding i * 3, a negative LevelEXP is expected to take entry 13's
        // value: 13 * 3 = 39.
        Lists.RunningLists.GeneralList = Enumerable.Range(0, 14).Select(i => new PrefsBuilderScript { PrefValue = i * 3 }).ToList();
        Explorer.LevelEXP = -3;
        Tracker.PlayerExperienceFailsafeM();
        Assert.Equal(39, Explorer.LevelEXP);
    }

    [Fact]
    public void HealthAndStatus() {
        PlayerHeatlhScript Lifer = MakePlayer().GetComponent<PlayerHeatlhScript>();
        Lifer.MaxHealth = 30;
        Lifer.CurrentHealth = 4;

        Tracker.GivePlayerStatus(PlayerHeatlhScript.Statuses.Poisoned);
        Assert.Equal(PlayerHeatlhScript.Statuses.Poisoned, Lifer.CurrStatus);
        // Restoring is expected to do two things at once: refill health to MaxHealth (4 becomes
        // 30) and set the status back to Normal.
        Tracker.RestoreThePlayerM();
        Assert.Equal((30, PlayerHeatlhScript.Statuses.Normal), (Lifer.CurrentHealth, Lifer.CurrStatus));
    }

    [Fact]
    public void TossesGiveStatusesAndExplosionsReachOnlyThePlayerInside() {
        Explore_Movement Exper = MakePlayer();
        // One secondary source is made because the sound check at the end of this fact finds it by
        // name.
        MakeSecondary(1);
        GameObject Player = Exper.gameObject;
        Player.AddComponent<Collider>();
        PlayerHeatlhScript Lifer = Player.GetComponent<PlayerHeatlhScript>();
        Lifer.CurrentHealth = 20;

        // The resulting velocity is the direction times the scalar argument: (0, 1, 0) * 2 = (0,
        // 2, 0), and on the next call (1, 0, 0) * 2 = (2, 0, 0). That second call, with 100 as its
        // last argument, is expected to leave the player Poisoned.
        Tracker.PlayerDamageAndToss(Player, 1, new Vector3(0, 1, 0), 2, PlayerHeatlhScript.Statuses.Poisoned, 0);
        Assert.Equal(new Vector3(0, 2, 0), Player.GetComponent<Rigidbody>().velocity);
        Tracker.PlayerDamageAndToss(Player, 1, new Vector3(1, 0, 0), 2, PlayerHeatlhScript.Statuses.Poisoned, 100);
        Assert.Equal(PlayerHeatlhScript.Statuses.Poisoned, Lifer.CurrStatus);
        Assert.Equal(new Vector3(2, 0, 0), Player.GetComponent<Rigidbody>().velocity);

        // Health starts at 20 and is expected at 18 after the two tosses and this blast 5 units
        // away. The blast 2 units away then takes 5 more, to 13, and pushes the player at the
        // origin along -x.
        Tracker.PlayerDamageAndExplosionToss(new Vector3(5, 0, 0), Player, 5, 10, 4);
        Assert.Equal(18, Lifer.CurrentHealth);
        Tracker.PlayerDamageAndExplosionToss(new Vector3(2, 0, 0), Player, 5, 10, 4);
        Assert.Equal(13, Lifer.CurrentHealth);
        Assert.Equal(new Vector3(-5, 0, 0), Player.GetComponent<Rigidbody>().velocity);

        // PlayPlayerSoundM(3) is expected to play CharacterSounds entry 3, named Sound 3, on the
        // secondary source.
        Tracker.PlayPlayerSoundM(3);
        Assert.Equal("Sound 3", GameObject.Find("Secondary Au Source").GetComponent<AudioSource>().Played[0].name);
    }

    [Fact]
    public void DialogLizaAndReminders() {
        Explore_Movement Exper = MakePlayer();
        Exper.Over_State = Explore_Movement.Player_States.Tossed;
        Exper.transform.position = new Vector3(3, 0, 0);

        // The player sits 3 units from the origin, so a radius of 2 misses and a radius of 4
        // reaches it.
        Assert.False(Tracker.KillPlayerDialogAndLizaIfNearbyM(Vector3.zero, 2));
        // A hit is expected to retain Liza, disable all three dialog components and move a Tossed
        // player back to Exploring.
        Assert.True(Tracker.KillPlayerDialogAndLizaIfNearbyM(Vector3.zero, 4));
        Assert.True(Exper.LizaRetained);
        Assert.False(Exper.GetComponent<DialogScript>().enabled || Exper.GetComponent<DialogBoxScript>().enabled || Exper.GetComponent<DialogIconScript>().enabled);
        Assert.Equal(Explore_Movement.Player_States.Exploring, Exper.Over_State);
        // A repeated call in range is expected to return false until RestorePlayerDialogAndLizaM
        // clears LizaRetained.
        Assert.False(Tracker.KillPlayerDialogAndLizaIfNearbyM(Vector3.zero, 4));
        Tracker.RestorePlayerDialogAndLizaM();
        Assert.False(Exper.LizaRetained);

        ElizabethReminderScr Liza = new GameObject("Elizabeth Reminder").AddComponent<ElizabethReminderScr>();
        ElizabethReminderScr Handy = new GameObject("Handy Reminder").AddComponent<ElizabethReminderScr>();
        // Reminders are found by object name, and each activate or deactivate call is expected to
        // touch only its own reminder.
        Tracker.ActivateLizaReminder();
        Tracker.ActivateHandyReminder();
        Tracker.DeactivateLizaReminder();
        Assert.False(Liza.Reminding);
        Assert.True(Handy.Reminding);
        Tracker.ActivateLizaReminder();
        Tracker.DeactivateHandyReminder();
        Assert.True(Liza.Reminding);
        Assert.False(Handy.Reminding);

        // MakeItemDatabase fills every GameObject field, so TalkIcon exists for MakeTalkIcon to
        // activate and for DisableConvTalIcon to deactivate.
        ConvTalkIconManagerScr Icons = MakeItemDatabase<ConvTalkIconManagerScr>();
        DialogPitchHoldersScr Pitchers = Icons.gameObject.AddComponent<DialogPitchHoldersScr>();
        Tracker.MakeTalkIcon(Exper.gameObject, DialogScript.TalkIconOffsets.High);
        Assert.True(Icons.TalkIcon.activeInHierarchy);
        Assert.Equal((Exper.gameObject, DialogScript.TalkIconOffsets.High), (Icons.IconTarget, Icons.IconOffset));
        Tracker.DisableConvTalIcon();
        Assert.False(Icons.TalkIcon.activeInHierarchy);
        Assert.Same(Pitchers.PitchHolders, Tracker.FindListOfOverPitcherM());
    }

    [Fact]
    public void InteractionGatesAndTypedText() {
        Explore_Movement Exper = MakePlayer();
        NewInputListenerTaltezoScr Listener = new GameObject("Input").AddComponent<NewInputListenerTaltezoScr>();
        tk2dSpriteAnimator Animator = Exper.GetComponent<tk2dSpriteAnimator>();
        // Anim 97 passes all three gates' animation checks, but CheckIfCanInteract also needs the
        // interact key held down.
        Animator.Play("Anim 97");

        Assert.True(Tracker.CheckIfNonInputCanInteract(Exper));
        Assert.True(Tracker.CheckInteractConditions(Exper));
        Assert.False(Tracker.CheckIfCanInteract(Exper));

        // The key name is the one CheckIfCanInteract is expected to read as interact.
        Input.KeysDown.Add("joystick 2 button 2");
        Assert.True(Tracker.CheckIfCanInteract(Exper));
        // The NoStill gate is expected to fail while the player is still and to pass once
        // Exp_State is Moving.
        Assert.False(Tracker.CheckIfCanInteractNoStill(Exper));
        Exper.Exp_State = Explore_Movement.Explore_States.Moving;
        Assert.True(Tracker.CheckIfCanInteractNoStill(Exper));

        // AfterPause blocks only the input gate; CheckInteractConditions ignores it.
        Exper.AfterPause = true;
        Assert.False(Tracker.CheckIfCanInteract(Exper));
        Assert.True(Tracker.CheckInteractConditions(Exper));
        Exper.AfterPause = false;

        // Anim 98 is one of the further idle animations: only the gates that look at them pass.
        Animator.Play("Anim 98");
        Assert.True(Tracker.CheckIfNonInputCanInteract(Exper));
        Assert.True(Tracker.CheckIfCanInteract(Exper));
        Assert.False(Tracker.CheckInteractConditions(Exper));
        // A walk animation is expected to close both the non-input and the input gates.
        Animator.Play("Walk");
        Assert.False(Tracker.CheckIfNonInputCanInteract(Exper));
        Assert.False(Tracker.CheckIfCanInteract(Exper));
        // Back to an idle animation, so the limiter alone accounts for the failures that follow.
        Animator.Play("Anim 0");

        Listener.UniversalInteractLimiter = true;
        Assert.False(Tracker.CheckIfNonInputCanInteract(Exper));
        Assert.False(Tracker.CheckIfCanInteractNoStill(Exper));

        // RetrieveLastCharM is expected to give null until InputtedTextCheck is set and text
        // exists, and then the text's last character, "a" of "Liza".
        Assert.Null(Tracker.RetrieveLastCharM());
        Listener.InputtedTextCheck = true;
        Assert.Null(Tracker.RetrieveLastCharM());
        Listener.InputtedText = "Liza";
        Assert.Equal("a", Tracker.RetrieveLastCharM());
    }

    [Fact]
    public void ControllerDetection() {
        Explore_Movement.InputType Turner = Explore_Movement.InputType.PcController;
        // With Gamepad.all empty, the ref overload is expected to turn PcController into
        // MouseAndKey.
        Tracker.CheckIfControllerConnectedM(ref Turner);
        Assert.Equal(Explore_Movement.InputType.MouseAndKey, Turner);
        Assert.False(Tracker.CheckBoolIfControllerConnectedM());

        Gamepad.all.Add(new Gamepad());
        // Once a gamepad is listed, both the returning overload and the ref overload report
        // PcController.
        Assert.Equal(Explore_Movement.InputType.PcController, Tracker.CheckIfControllerConnectedM());
        Assert.True(Tracker.CheckBoolIfControllerConnectedM());
        Tracker.CheckIfControllerConnectedM(ref Turner);
        Assert.Equal(Explore_Movement.InputType.PcController, Turner);
    }
}
