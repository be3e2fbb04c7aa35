/*
 * Tests how Tracker drives the main camera's Character_Follow through clamping, following, shakes
 * and dialog shakes, and how it reports the victory effect and excites the crowd. A second test
 * checks that a combat spasm sets the time manager and time scale, and that a parry letter is
 * spawned only while the player is countering. The stub clock is set by hand, so MaxTime values
 * can be traced as the current time plus a shake length.
 */
using UnityEngine;
using Xunit;

public class CameraTests : SceneTest
{
    [Fact]
    public void CameraShakesFollowsAndCrowd() {
        GameObject Camera = Tagged("Camera", "MainCamera");
        Character_Follow Cam = Camera.AddComponent<Character_Follow>();
        CombatEnderEffectScr Ender = Camera.AddComponent<CombatEnderEffectScr>();
        AudioSource[] Secondary = MakeSecondary(1);
        Time.time = 10;

        Tracker.MakeCamClampers(true);
        Tracker.MakeInteractFollow(true);
        Assert.True(Cam.IgnoreClampers && Cam.FollowInteracting);

        Tracker.ShakeTheCamM(2);
        // Started at time 10, a 2-second shake ends at 12.
        Assert.Equal(12, Cam.MaxTime);
        Tracker.ShakeTheCamM2();
        Tracker.ShakeTheCamM(0.5f, 1, new AnimationCurve());
        // Neither shake started before 12 moves MaxTime.
        Assert.Equal((12f, 0.1f), (Cam.MaxTime, Cam.ShakeOffset));
        Time.time = 12.1f;
        Tracker.ShakeTheCamM(0.5f, 1, new AnimationCurve());
        // At 12.1 the first shake has ended, so this one sets 12.1 + 1 = 13.1 and an offset of
        // 0.5.
        Assert.Equal((13.1f, 0.5f), (Cam.MaxTime, Cam.ShakeOffset));
        Time.time = 13.2f;
        Tracker.ShakeTheCamM2();
        // At 13.2 this shake ends 0.25 later, at 13.45; the last argument is the decimal
        // precision.
        Assert.Equal(13.45f, Cam.MaxTime, 4);
        Tracker.ShakeTheCamM();
        Assert.Equal(13.45f, Cam.MaxTime, 4);

        Assert.Equal((0f, 0f), (Tracker.CameraEvalX(), Tracker.CameraEvalY()));
        Tracker.DialogShakeTheCam(false);
        Assert.Empty(Secondary[0].Played);
        // Only the sounding variant plays the shake clip on the secondary source and moves the
        // curves off zero.
        Tracker.DialogShakeTheCam(true);
        Assert.Equal("Text Shake Sound Use", Secondary[0].Played[0].name);
        Assert.True(Tracker.CameraEvalX() > 0 && Tracker.CameraEvalY() < 0);

        GameObject Boss = new GameObject("Boss");
        Tracker.MakeFollowOther(Boss);
        Assert.Equal((Boss, Character_Follow.CameraStates.FollowingOther), (Cam.OtherToFollow, Cam.CurrentStates));
        Tracker.MakeFollowPlayer();
        Assert.Equal(Character_Follow.CameraStates.FollowingPlayer, Cam.CurrentStates);

        Assert.False(Tracker.CheckIfVictoryEffectDoneM());
        Ender.enabled = false;
        // The victory effect counts as done once its component is disabled.
        Assert.True(Tracker.CheckIfVictoryEffectDoneM());

        CameraCrowdScr Crowd = new GameObject("Crowd").AddComponent<CameraCrowdScr>();
        Tracker.CrowdExciterM();
        Assert.True(Crowd.Excited);
    }

    [Fact]
    public void CombatSpasmAndParryLetters() {
        Assert.False(Tracker.MakeCombatSpasmPlayerM());
        TimeManagerObjtScr Manager = new GameObject("Time Manager").AddComponent<TimeManagerObjtScr>();
        // A spasm can be requested only while a time manager exists and is not already spasming;
        // the spasm slows time to 0.1.
        Assert.True(Tracker.MakeCombatSpasmPlayerM());
        Tracker.MakeCombatSpasmM();
        Assert.Equal((TimeManagerObjtScr.Staters.Spasming, 0.1f), (Manager.CurrState, Time.timeScale));
        Assert.False(Tracker.MakeCombatSpasmPlayerM());

        Explore_Movement Exper = MakePlayer();
        NumberersSpawnerScr Spawner = MakeItemDatabase<NumberersSpawnerScr>();
        Tracker.CheckIfWasTryingToParryUnParryableM(Exper);
        // No letters are spawned until the player is countering.
        Assert.Equal(0, Clones("LettersFab"));
        Exper.Countering = true;
        Tracker.CheckIfWasTryingToParryUnParryableM(Exper);
        Assert.Equal((1, NumberersSpawnerScr.AdditActs.CantParry), (Clones("LettersFab"), Spawner.NumberAct));
    }
}
