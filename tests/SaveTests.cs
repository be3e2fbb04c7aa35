/*
 * Checks the save and load helpers: speeding up and restoring how many prefs the saver and
 * committer handle per frame, spawning save and journal prefabs from the item database, deciding
 * whether a scene loads at once or through a lagged loader, writing and checking prefs, and
 * showing or hiding objects by a pref. The two Accelerate calls must come before the Decelerate
 * calls, which are expected to bring back the earlier values.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class SaveTests : SceneTest
{
    [Fact]
    public void SavePacingIsRestoredByTheDecelerateCalls() {
        GameSaverFabScr Saver = new GameObject("Saver").AddComponent<GameSaverFabScr>();
        RunningListCommiterFabScr Commiter = new GameObject("Commiter").AddComponent<RunningListCommiterFabScr>();
        (Saver.PrefAmountPerFrame, Saver.SlowerPrefAmountPerFrame, Saver.FasterPrefAmountPerFrame) = (10, 2, 20);
        (Commiter.PrefAmountPerFrame, Commiter.SlowerPrefAmountPerFrame, Commiter.FasterPrefAmountPerFrame) = (1, 3, 4);

        // The committer's (1, 3, 4) becomes (250, 50, 4500), which no single factor produces, so
        // accelerating writes new values rather than scaling the old ones.
        Tracker.AccelerateSavingM();
        Assert.Equal((50, 10, 300), (Saver.PrefAmountPerFrame, Saver.SlowerPrefAmountPerFrame, Saver.FasterPrefAmountPerFrame));
        Tracker.AccelerateCommittingM();
        Assert.Equal((250, 50, 4500), (Commiter.PrefAmountPerFrame, Commiter.SlowerPrefAmountPerFrame, Commiter.FasterPrefAmountPerFrame));

        // Each Decelerate call is expected to bring back exactly the values held before its
        // Accelerate call, so those values must be kept between the two calls.
        Tracker.DecelerateSavingM();
        Tracker.DecelerateComittingM();
        Assert.Equal((10, 2, 20), (Saver.PrefAmountPerFrame, Saver.SlowerPrefAmountPerFrame, Saver.FasterPrefAmountPerFrame));
        Assert.Equal((1, 3, 4), (Commiter.PrefAmountPerFrame, Commiter.SlowerPrefAmountPerFrame, Commiter.FasterPrefAmountPerFrame));
    }

    [Fact]
    public void SaveAndJournalSpawns() {
        Assert.Null(Tracker.FindRunningCommiterFab());
        // The database's prefab fields are named after the fields, and each spawn is expected to
        // clone one of them, which gives the "(Clone)" names counted below.
        MakeItemDatabase<SaveObjtsFabsScr>();

        Tracker.SpawnRunningCommiterFab();
        Tracker.SpawnFileSaveFab();
        Tracker.SpawnSaveFab();
        Tracker.SpawnVisualSaveFab();
        Tracker.SpawnJournalFab();

        Assert.Equal("RunningCommiterFab(Clone)", Tracker.FindRunningCommiterFab().name);
        // Each spawn call is expected to make exactly one clone.
        Assert.Equal(new[] { 1, 1, 1, 1 }, new[] { Clones("FileSaverFab"), Clones("SaverFab"), Clones("VisualSaveFab"), Clones("JournalFab") });
    }

    [Fact]
    public void SceneLoadsAtOnceOnlyWhenAllowed() {
        Explore_Movement Exper = MakePlayer();
        MakeItemDatabase<SaveObjtsFabsScr>();
        Exper.AuSource1.clip = Clip("Steps");
        Exper.AuSource1.Play();
        Exper.AuSource1.loop = true;

        // Without the CanLoadScenes pref, the load is deferred. The call returns false, stores the
        // scene in LaggedToLoadScene, spawns one LaggedLoaderFab, stops and unloops the player's
        // first source and mutes the second.
        Assert.False(Tracker.CheckIfCanLoadM("Forest"));
        Assert.Equal("Forest", PlayerPrefs.GetString("LaggedToLoadScene"));
        Assert.Equal(1, Clones("LaggedLoaderFab"));
        Assert.False(Exper.AuSource1.isPlaying || Exper.AuSource1.loop);
        Assert.Equal(0, Exper.AuSource2.volume);

        // A tutorial arrow is expected to have its renderer hidden by a deferred load.
        new GameObject("Tutorial Arrow Fab").AddComponent<Renderer>().gameObject.AddComponent<TutArrowFabScr>();
        Assert.False(Tracker.CheckIfCanLoadM("Beach", LaggedSceneLoaderScr.FiltertModes.Faded));
        Assert.Equal(LaggedSceneLoaderScr.FiltertModes.Faded, Tracker.FilterModeGetterM());
        Assert.False(GameObject.Find("Tutorial Arrow Fab").GetComponent<Renderer>().enabled);
        // Both direct spawns add a loader, so the count is 4: two from the deferred loads and two
        // from these calls. FilterModeGetterM is expected to report the mode of the last spawn.
        Tracker.SpawnLaggedLoaderFab("Castle");
        Tracker.SpawnLaggedLoaderFab("Castle", LaggedSceneLoaderScr.FiltertModes.Normal);
        Assert.Equal(LaggedSceneLoaderScr.FiltertModes.Normal, Tracker.FilterModeGetterM());
        Assert.Equal(4, Clones("LaggedLoaderFab"));

        // With CanLoadScenes at 1, the load happens at once. Time scale returns from 0 to 1, the
        // item database does not survive, and the player does because ActivateNonDestroyer was
        // called on it.
        PlayerPrefs.SetInt("CanLoadScenes", 1);
        Time.timeScale = 0;
        Exper.ActivateNonDestroyer();
        Assert.True(Tracker.CheckIfCanLoadM("Forest"));
        Assert.Equal(("Forest", 1f), (Application.loadedLevelName, Time.timeScale));
        Assert.Null(GameObject.FindWithTag("Item Database"));
        Assert.True(Tracker.CheckIfCanLoadM("Beach", LaggedSceneLoaderScr.FiltertModes.Faded));
        Assert.Equal("Beach", Application.loadedLevelName);
        Assert.True(Tracker.CheckForPlayerInScene());
    }

    [Fact]
    public void PrefsAreSetAndChecked() {
        // Each Value string is parsed according to Typer and stored with the matching PlayerPrefs
        // setter.
        Tracker.SetTestPrefM(new PrefTestSetterBuilder { Pref = "Gold", Value = "12", Typer = PrefTestSetterBuilder.Typers.Int });
        Tracker.SetTestPrefM(new PrefTestSetterBuilder { Pref = "Volume", Value = "0.5", Typer = PrefTestSetterBuilder.Typers.Float });
        Tracker.SetTestPrefM(new PrefTestSetterBuilder { Pref = "Name", Value = "Liza", Typer = PrefTestSetterBuilder.Typers.String });
        Assert.Equal((12, 0.5f, "Liza"), (PlayerPrefs.GetInt("Gold"), PlayerPrefs.GetFloat("Volume"), PlayerPrefs.GetString("Name")));

        List<PrefsBuilderScript> Lister = new List<PrefsBuilderScript> { new PrefsBuilderScript { PrefName = "DoorOpen", PrefValue = 1 }, new PrefsBuilderScript { PrefValue = 7 } };
        // DoorOpen is still 0, so a list wanting 1 fails the check until PrefListSetterM writes
        // it.
        Assert.False(Tracker.PrefListCheckerM(Lister));
        Tracker.PrefListSetterM(Lister);
        Assert.True(Tracker.PrefListCheckerM(Lister));
        Assert.Equal(0, PlayerPrefs.GetInt(""));
        // An empty list is expected to pass the check.
        Assert.True(Tracker.PrefListCheckerM(new List<PrefsBuilderScript>()));

        // The reset is expected to set each listed NPC's first dialog pref to 1 and the later ones
        // to 0, as the four sampled keys show.
        Tracker.ResetAllCastleNpcsDialogsM();
        Assert.Equal((1, 0, 1, 0), (PlayerPrefs.GetInt("PreQueenNpc72Dialog1"), PlayerPrefs.GetInt("PreQueenNpc1Dialog2"), PlayerPrefs.GetInt("World2MobDialog1"), PlayerPrefs.GetInt("World2MobDialog3")));
        PlayerPrefs.SetInt("PreQueenNpc43Dialog4", 1);
        // ResetShiamoM is expected to do the same for NPC 43, clearing its dialog 4 that was set
        // to 1 above.
        Tracker.ResetShiamoM();
        Assert.Equal((1, 0), (PlayerPrefs.GetInt("PreQueenNpc43Dialog1"), PlayerPrefs.GetInt("PreQueenNpc43Dialog4")));
    }

    [Fact]
    public void PrefDisablerActsOnZeroAndOneOnly() {
        GameObject Door = new GameObject("Door");

        // With the pref at 0, the flag decides the result: false disables and true enables. At 1
        // the roles swap. Any other value, here 2, leaves activeSelf as it was.
        Tracker.GameObjectDisablerOnPref(Door, "DoorPref", false);
        Assert.False(Door.activeSelf);
        Tracker.GameObjectDisablerOnPref(Door, "DoorPref", true);
        Assert.True(Door.activeSelf);
        PlayerPrefs.SetInt("DoorPref", 1);
        Tracker.GameObjectDisablerOnPref(Door, "DoorPref", true);
        Assert.False(Door.activeSelf);
        Tracker.GameObjectDisablerOnPref(Door, "DoorPref", false);
        Assert.True(Door.activeSelf);

        PlayerPrefs.SetInt("DoorPref", 2);
        Tracker.GameObjectDisablerOnPref(Door, "DoorPref", true);
        Assert.True(Door.activeSelf);
        Door.SetActive(false);
        Tracker.GameObjectDisablerOnPref(Door, "DoorPref", false);
        Assert.False(Door.activeSelf);
    }
}
