/*
 * Checks the audio helpers. It covers one-shots spread over the secondary sources and their
 * delayed, volume and pitch variants, stopping and clearing those sources, and looped secondary
 * music and loops. It also covers the music box's main and three extra sources, its volume, pitch
 * and scene-type changes, and scene-wide SFX volume, bypass and shadow settings. Heard joins a
 * source's Played list into a comma-separated string, so a whole play history can be checked in
 * one assert.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class SoundTests : SceneTest
{
    static string Heard(AudioSource Source) {
        return string.Join(",", Source.Played.Select(C => C.name));
    }

    [Fact]
    public void OneShotsTakeTheFirstIdleSourceThenSourceZero() {
        AudioSource[] Sources = MakeSecondary(3);

        // Each one-shot takes the first idle source: a, b and c fill the three sources, d falls
        // back to source 0 once all are busy, and the null clip adds nothing.
        Tracker.PlayOneShotOnSecondary(Clip("a"));
        Tracker.PlayOneShotOnSecondary(Clip("b"));
        Tracker.PlayOneShotOnSecondary(Clip("c"));
        Tracker.PlayOneShotOnSecondary(Clip("d"));
        Tracker.PlayOneShotOnSecondary(null);

        Assert.Equal(new[] { "a,d", "b", "c" }, Sources.Select(Heard));
        // Source 1 is expected to have full 3D blend at normal time scale. Once stopped, it is
        // idle again and takes e, and at time scale 0.5 its blend is expected to be 0.
        Assert.Equal(1, Sources[1].spatialBlend);
        Sources[1].Stop();
        Time.timeScale = 0.5f;
        Tracker.PlayOneShotOnSecondary(Clip("e"));
        Assert.Equal(("b,e", 0f), (Heard(Sources[1]), Sources[1].spatialBlend));
    }

    [Fact]
    public void SecondarySoundEffects() {
        AudioSource[] Sources = MakeSecondary(3);

        // With all three sources idle, the delayed one-shot is expected on source 2 without
        // looping, the volume variant on source 1, and the pitch variant on source 0 with pitch
        // 1.5.
        Tracker.PlayOneShotOnSecondary(Clip("Delayed"), 0.5f);
        Assert.Equal(("Delayed", false), (Heard(Sources[2]), Sources[2].loop));
        Tracker.PlayOneShotOnSecondaryVol(Clip("Soft"), 0.2f);
        Tracker.PlayOneShotOnSecondaryPitch(Clip("High"), 1.5f);
        Assert.Equal(("Soft", "High", 1.5f), (Heard(Sources[1]), Heard(Sources[0]), Sources[0].pitch));

        // Stopping the delayed sound is expected to stop source 2 and clear its clip, while source
        // 1 keeps playing.
        Tracker.StopDelayedSecondary();
        Assert.Equal((false, null, true), (Sources[2].isPlaying, Sources[2].clip, Sources[1].isPlaying));
        // Clearing is expected to stop every source and reset loop and pitch.
        Tracker.ClearSecondarySources();
        Assert.All(Sources, S => Assert.False(S.isPlaying || S.loop || S.pitch != 1));

        Tracker.PlayPickUpSecondary();
        Tracker.PlayEureka();
        Assert.Equal(("High,Pick up Item", "Soft,UH Eureka"), (Heard(Sources[0]), Heard(Sources[1])));

        AudioSource Own = new GameObject("Chest").AddComponent<AudioSource>();
        Own.loop = true;
        // The object's own source takes the first clip and loses its loop. While it is still
        // playing, the second clip goes to the first idle secondary source, here source 2.
        Tracker.TrySinglePlayOnObjtOrSecond(Own.gameObject, Clip("Open"));
        Tracker.TrySinglePlayOnObjtOrSecond(Own.gameObject, Clip("Creak"));
        Assert.Equal(("Open", false, "Delayed,Creak"), (Heard(Own), Own.loop, Heard(Sources[2])));

        Own.clip = Clip("Loop");
        Own.loop = true;
        // Both calls are expected to play Hit on the given source and turn its loop off.
        Tracker.PlayOneShotOnSpecific(Own, Clip("Hit"));
        Tracker.Testtem(Own, Clip("Hit"));
        Assert.Equal(("Open,Hit,Hit", false), (Heard(Own), Own.loop));
        Own.loop = true;
        // AuSourceStopper is expected to stop the source and turn off its loop.
        Tracker.AuSourceStopper(Own);
        Assert.False(Own.isPlaying || Own.loop);
    }

    [Fact]
    public void SecondaryMusicAndLoops() {
        // The player's position is set so the check below can confirm the aux music source is
        // moved to it.
        MakePlayer().transform.position = new Vector3(4, 5, 0);
        AudioSource Aux = new GameObject("Secondary Aux Music Source").AddComponent<AudioSource>();
        GameObject LoopObjt = new GameObject("Secondary Loop Source");
        AudioSource Looper = LoopObjt.AddComponent<AudioSource>();
        SecondaryLoopedScr LoopState = LoopObjt.AddComponent<SecondaryLoopedScr>();

        // A new clip plays and loops, but passing the clip already loaded adds nothing, so
        // Aux.clip on the third call leaves the history at Theme,Theme2.
        Tracker.PlayMusicLoopedInSecondary(Clip("Theme"));
        Tracker.PlayMusicLoopedInSecondary(Clip("Theme2"));
        Tracker.PlayMusicLoopedInSecondary(Aux.clip);
        Assert.Equal(("Theme,Theme2", true, new Vector3(4, 5, 0)), (Heard(Aux), Aux.loop, Aux.transform.position));
        // The one-shot and single plays both add to the history and leave loop false.
        Tracker.PlayOneShotMusicInSecondary(Clip("Jingle"));
        Tracker.PlayMusicSingleInSecondary(Clip("Fanfare"));
        Assert.Equal(("Theme,Theme2,Jingle,Fanfare", false), (Heard(Aux), Aux.loop));
        Tracker.StopMusicLoopedInSecondary();
        Assert.False(Aux.isPlaying);

        Assert.False(Tracker.CheckIfSecondaryLoopedSourceIsPlaying());
        AudioClip Wind = Clip("Wind");
        // Replaying the same clip through the second variant adds no entry, and SecondaryLoopedScr
        // is expected in its Playing state.
        Tracker.PlayLoopedInSecondary(Wind);
        Tracker.PlayLoopedInSecondary2(Wind);
        Assert.Equal(("Wind", true, SecondaryLoopedScr.Staters.Playing), (Heard(Looper), Looper.loop, LoopState.CurrState));
        Assert.True(Tracker.CheckIfSecondaryLoopedSourceIsPlaying());
        // Stopping the loop is expected to start a fade: the source still plays and the state is
        // Fading.
        Tracker.StopLoopedInSecondary();
        Assert.Equal((true, SecondaryLoopedScr.Staters.Fading), (Looper.isPlaying, LoopState.CurrState));

        Tracker.PlayLoopedOnSpecific(Looper, Clip("Rain"));
        Assert.Equal("Wind,Rain", Heard(Looper));
        Object.DestroyImmediate(LoopObjt);
        Assert.True(Tracker.CheckIfSecondaryLoopedSourceIsPlaying());
    }

    [Fact]
    public void MusicBoxPlayback() {
        MusicBoxScript Music = MakeMusicBox();
        AudioSource Main = Music.GetComponent<AudioSource>();

        // The three flags and loop are expected to end as shown on the main source; the mapping
        // from arguments to properties is fixed by this assert.
        Tracker.MakeMusicBoxPlay(Clip("Town"), true, false, true);
        Assert.Equal(("Town", true, true, false, true), (Heard(Main), Main.bypassEffects, Main.bypassListenerEffects, Main.bypassReverbZones, Main.loop));

        Music.BeatSoul.clip = Clip("Metronome");
        // The single-clip overload puts the clip on the main and battle sources but leaves the
        // beat source's clip alone.
        Tracker.MakeTotalMusicBoxPlay(Clip("Boss"), false, true, false);
        Assert.Equal(("Boss", "Boss", "Metronome"), (Main.clip.name, Music.BattleSoul.clip.name, Music.BeatSoul.clip.name));
        // The two-clip overload puts its second clip on the battle source, and the flags reach the
        // beat source too.
        Tracker.MakeTotalMusicBoxPlay(Clip("Boss"), Clip("Boss Battle"), false, true, false);
        Assert.Equal(("Boss Battle", true), (Music.BattleSoul.clip.name, Music.BeatSoul.bypassReverbZones));
        Tracker.MakeTotalMusicBoxPlay(Clip("A"), Clip("B"), Clip("C"), true, true, true);
        Assert.Equal("A,B,C", string.Join(",", new[] { Main, Music.BattleSoul, Music.BeatSoul }.Select(S => S.clip.name)));
        // Play2 puts its first clip on both the main and battle sources and its second on the beat
        // source, which is expected to play looped.
        Tracker.MakeTotalMusicBoxPlay2(Clip("D"), Clip("E"), false, false, true);
        Assert.Equal("D,D,E", string.Join(",", new[] { Main, Music.BattleSoul, Music.BeatSoul }.Select(S => S.clip.name)));
        Assert.True(Music.BeatSoul.isPlaying && Music.BeatSoul.loop);

        Tracker.MakeMusicBoxPausePlay();
        Assert.False(Main.isPlaying || Music.BattleSoul.isPlaying);
        // Resuming restarts the main and battle sources, and false here leaves the main source
        // unlooped.
        Tracker.MakeMusicBoxResumePlay(false);
        Assert.True(Main.isPlaying && Music.BattleSoul.isPlaying && !Main.loop);

        Main.timeSamples = 4410;
        // Resyncing copies the main source's timeSamples, 4410, onto the beat source.
        Tracker.ResyncMetronomeM();
        Assert.Equal(4410, Music.BeatSoul.timeSamples);
        // CheckIfBeated reads the Beated flag of a SpectrumDetektor on the beat source and is
        // false while none exists.
        Assert.False(Tracker.CheckIfBeated());
        Music.BeatSoul.gameObject.AddComponent<SpectrumDetektor>().Beated = true;
        Assert.True(Tracker.CheckIfBeated());
    }

    [Fact]
    public void MusicVolumePitchAndSceneType() {
        MusicBoxScript Music = MakeMusicBox();
        AudioSource Main = Music.GetComponent<AudioSource>();
        PlayerPrefs.SetFloat("MusicVolume", 5);
        Main.volume = 0.4f;

        // The call with true leaves the volume alone and returns false. The call with false raises
        // it by 0.2, so 0.4 becomes 0.6.
        Assert.False(Tracker.MusicBoxUpper(0.2f, true));
        Assert.True(Tracker.MusicBoxUpper(0.2f, false));
        Assert.Equal(0.6f, Main.volume, 4);
        // MusicBoxDowner subtracts its argument: 0.6 - 0.5 = 0.1.
        Tracker.MusicBoxDowner(0.5f);
        Assert.Equal(0.1f, Main.volume, 4);
        // Lerping toward zero by 0.5 halves the volume: 0.1 becomes 0.05.
        Tracker.LerpSpecificVolToZeroM(0.5f, Main);
        Assert.Equal(0.05f, Main.volume, 4);

        Music.TargetVolum = 0.8f;
        // With TargetVolum 0.8, lerping to zero by 0.25 gives 0.8 * 0.75 = 0.6, and lerping to
        // normal by 0.25 then gives 0.8 * 0.25 = 0.2.
        Tracker.LerpVolToZeroM(0.25f);
        Assert.Equal(0.6f, Music.MuscVol, 4);
        Tracker.LerpVolToNormalM(0.25f);
        Assert.Equal(0.2f, Music.MuscVol, 4);
        // The final lerp by 0.5 is expected to leave MuscVol and the Normal scene type as they
        // were, while the mute variant with 0.75 switches to Muted.
        Tracker.FinalLerpVolToZeroM(0.5f);
        Assert.Equal((0.2f, MusicBoxScript.SceneTypes.Normal), (Music.MuscVol, Music.SceneType));
        Tracker.FinalLerpVolToZeroMuteM(0.75f);
        Assert.Equal(MusicBoxScript.SceneTypes.Muted, Music.SceneType);

        Tracker.MakePitchTypeM(MusicBoxScript.PitchModes.Custom, 0.7f);
        Assert.Equal((MusicBoxScript.PitchModes.Custom, 0.7f), (Music.PitchMode, Music.TargetPitch));
        Tracker.MakePitchTypeM(MusicBoxScript.PitchModes.Normal);
        Assert.Equal(MusicBoxScript.PitchModes.Normal, Music.PitchMode);
        Tracker.MakeMusicReduxM(true);
        Assert.True(Music.VictoryReduxed);
    }

    [Fact]
    public void LeavingMutedRestartsTheMusicFromZero() {
        MusicBoxScript Music = MakeMusicBox();
        AudioSource Main = Music.GetComponent<AudioSource>();
        Main.clip = Clip("Town");
        Music.BeatSoul.clip = Clip("Beat");
        Music.TargetVolum = 0.9f;
        Music.SceneType = MusicBoxScript.SceneTypes.Muted;
        Main.time = 30;

        // Leaving Muted for Normal is expected to restart the main clip at time 0, start the beat
        // clip, and set MuscVol to 0.
        Tracker.MakeSceneTypeM(MusicBoxScript.SceneTypes.Normal);
        Assert.Equal(("Town", 0f, "Beat", 0f), (Heard(Main), Main.time, Heard(Music.BeatSoul), Music.MuscVol));

        // Going from Normal to Battle is expected to play nothing new and set MuscVol straight to
        // TargetVolum, 0.9.
        Tracker.MakeSceneTypeM(MusicBoxScript.SceneTypes.Battle);
        Assert.Equal(("Town", 0.9f, MusicBoxScript.SceneTypes.Battle), (Heard(Main), Music.MuscVol, Music.SceneType));
        Assert.Equal(MusicBoxScript.SceneTypes.Battle, Tracker.MakeSceneType2M(MusicBoxScript.SceneTypes.Muted));
        Assert.Equal(MusicBoxScript.SceneTypes.Normal, Tracker.MakeSceneType2M(MusicBoxScript.SceneTypes.Muted));

        // The third variant replays the main clip from the given time, 12, without restarting the
        // beat. Called from Muted with no time, it starts the main clip at 0.
        Tracker.MakeSceneType3M(MusicBoxScript.SceneTypes.Normal, 12);
        Assert.Equal(("Town,Town", 12f, "Beat"), (Heard(Main), Main.time, Heard(Music.BeatSoul)));
        Music.SceneType = MusicBoxScript.SceneTypes.Muted;
        Tracker.MakeSceneType3M(MusicBoxScript.SceneTypes.Normal);
        Assert.Equal(("Town,Town,Town", 0f), (Heard(Main), Main.time));
    }

    [Fact]
    public void SfxVolumesAndBypass() {
        Explore_Movement Exper = MakePlayer();
        MusicBoxScript Music = MakeMusicBox();
        GameObject Fx = new GameObject("Fx");
        SfxVolumeSetter Setter = Fx.AddComponent<SfxVolumeSetter>();
        AudioSource FxSource = Fx.AddComponent<AudioSource>();
        GameObject Child = new GameObject("Fx Child");
        Child.transform.parent = Fx.transform;
        AudioSource ChildSource = Child.AddComponent<AudioSource>();
        RelativeSfxVolScr Relative = new GameObject("Relative").AddComponent<RelativeSfxVolScr>();
        AreaRelativeSfxVolScr Area = new GameObject("Area").AddComponent<AreaRelativeSfxVolScr>();
        GameObject Plain = new GameObject("Plain");
        AudioSource PlainSource = Plain.AddComponent<AudioSource>();
        Renderer Shadowed = Plain.AddComponent<Renderer>();

        // Every SfxVolumeSetter is expected to get the value on its target, its own source and its
        // children's sources, along with every relative maximum and area target. The plain source,
        // which has no setter, stays at 1.
        Tracker.MakeAllSfxVolsM(0.3f);
        Assert.Equal(new[] { 0.3f, 0.3f, 0.3f, 0.3f, 0.3f, 1f }, new[] { Setter.TargetVol, FxSource.volume, ChildSource.volume, Relative.MaxSfxVol, Area.TargetVol, PlainSource.volume });
        // The final variant also reaches the player's MultiVolumeSetter.
        Tracker.FinalMakeAllSfxVolsM(0.2f);
        Assert.Equal((0.2f, 0.2f, 0.2f), (ChildSource.volume, Area.TargetVol, Exper.GetComponent<MultiVolumeSetter>().Voler));

        // The SFXVolume pref is set to 6 before the lerp helpers run. Both lerps by 0.5 are
        // expected to leave the plain source at 0.3.
        PlayerPrefs.SetFloat("SFXVolume", 6);
        Tracker.LerpSfxVolToZeroM(PlainSource, 0.5f);
        Assert.Equal(0.3f, PlainSource.volume, 4);
        Tracker.LerpSfxVolToNormalM(PlainSource, 0.5f);
        Assert.Equal(0.3f, PlainSource.volume, 4);

        // With the setter now under the player, the player variant is expected to change that
        // setter and its child to 0.6 and to leave the area target at 0.2.
        Fx.transform.parent = Exper.transform;
        Tracker.PlayerMakeAllSfxVolsM(0.9f);
        Assert.Equal((0.6f, 0.6f, 0.2f), (Setter.TargetVol, ChildSource.volume, Area.TargetVol), new FloatTolerance());
        Tracker.PlayerVolumesCheckerM();
        Assert.Equal((0.6f, 0.6f), (Exper.AuSource1.volume, Exper.GetComponent<MultiVolumeSetter>().Voler), new FloatTolerance());

        // JustSfx is expected to set all three bypass flags only on sources with an
        // SfxVolumeSetter. JustMusic is expected to set them on the music box's sources.
        Tracker.MakeBypassModesM(ScenePlayerSpawner.BypasserModes.JustSfx);
        Assert.True(FxSource.bypassEffects && FxSource.bypassListenerEffects && FxSource.bypassReverbZones);
        Assert.False(Music.BeatSoul.bypassEffects || PlainSource.bypassEffects);
        Tracker.MakeBypassModesM(ScenePlayerSpawner.BypasserModes.JustMusic);
        Assert.True(Music.GetComponent<AudioSource>().bypassEffects && Music.DualSoul.bypassReverbZones);

        // Killing shadows is expected to turn off shadow casting and receiving on renderers, and
        // also to set every source's pan to 0 and spread to 180.
        Tracker.KillAllTheShadowsM();
        Assert.False(Shadowed.receiveShadows || Shadowed.castShadows);
        Assert.Equal((0f, 180f), (PlainSource.panStereo, PlainSource.spread));
    }

    /// <summary>
    /// Compares float tuples item by item within 0.0001. Every hash is 0, so each comparison falls
    /// through to Equals.
    /// </summary>
    class FloatTolerance : System.Collections.Generic.IEqualityComparer<(float, float, float)>, System.Collections.Generic.IEqualityComparer<(float, float)>
    {
        static bool Near(float A, float B) => System.Math.Abs(A - B) < 0.0001f;
        public bool Equals((float, float, float) A, (float, float, float) B) => Near(A.Item1, B.Item1) && Near(A.Item2, B.Item2) && Near(A.Item3, B.Item3);
        public bool Equals((float, float) A, (float, float) B) => Near(A.Item1, B.Item1) && Near(A.Item2, B.Item2);
        public int GetHashCode((float, float, float) A) => 0;
        public int GetHashCode((float, float) A) => 0;
    }
}
