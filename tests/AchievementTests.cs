/*
 * Tests how Tracker checks achievements and unlocks them on each platform, using the in-memory
 * stubs. Each test builds a player and a "Data Manager" object that holds a GamePlayerPrefList. It
 * then sets prefs, shield values, inventory ids or enemy lists, and asserts which indices
 * CheckAchievementM and ReCheckAchievementM report. A build is chosen by adding an ApiSelektorScr
 * with a target platform. The Steam, GOG and Game Jolt tests add that platform's manager and
 * assert what the unlock calls leave in its store.
 */
using System.Linq;
using Galaxy.Api;
using GameJolt.API;
using Steamworks;
using UnityEngine;
using Xunit;

public class AchievementTests : SceneTest
{
    /// <summary>
    /// The player whose shield durability and PlayerInventory item ids drive achievements 9 to 12.
    /// </summary>
    readonly Explore_Movement Exper;
    /// <summary>
    /// The enemy and bribe lists on this component are filled later to drive achievements 14, 15
    /// and 17.
    /// </summary>
    readonly GamePlayerPrefList Lists;

    public AchievementTests() {
        Exper = MakePlayer();
        Lists = Tagged("Data Manager", "Data Manager").AddComponent<GamePlayerPrefList>();
    }

    /// <summary>
    /// Writes Name+i for each i from From to To inclusive; SetPrefs("VidaUpgrade", 1, 3) sets
    /// VidaUpgrade1, VidaUpgrade2 and VidaUpgrade3 to 1, and nothing is written when To is below
    /// From.
    /// </summary>
    static void SetPrefs(string Name, int From, int To, int Value = 1) {
        for (int i = From; i <= To; i++)
        {
            PlayerPrefs.SetInt(Name + i, Value);
        }
    }

    /// <summary>
    /// FindRunningBuildM reports the platform of the object added here.
    /// </summary>
    void MakeBuild(ApiSelektorScr.Platforms Platform) {
        new GameObject("Api Selektor").AddComponent<ApiSelektorScr>().TargetPlatform = Platform;
    }

    [Fact]
    public void AchievementProgressAndRunningBuild() {
        bool Found = true;
        // The call runs before Found is read, so the asserted false is Found after the call: with
        // no selector object, EditorBuild comes back and the flag is cleared.
        Assert.Equal((ApiSelektorScr.Platforms.EditorBuild, false), (Tracker.FindRunningBuildM(ref Found), Found));
        Assert.False(Tracker.UnlockTrophyM(13));
        MakeBuild(ApiSelektorScr.Platforms.GOG_Build);
        Assert.Equal((ApiSelektorScr.Platforms.GOG_Build, true), (Tracker.FindRunningBuildM(ref Found), Found));
        // The overload without the ref flag gives the same platform.
        Assert.Equal(ApiSelektorScr.Platforms.GOG_Build, Tracker.FindRunningBuildM());

        // Both checks report false until HammerStunUpgrade is 1.
        Assert.False(Tracker.CheckAchievementM(0) || Tracker.ReCheckAchievementM(0));
        PlayerPrefs.SetInt("HammerStunUpgrade", 1);
        Assert.True(Tracker.CheckAchievementM(0) && Tracker.ReCheckAchievementM(0));
        Assert.True(Tracker.CheckAchievementM(13) && Tracker.CheckAchievementM(20));
        // Indices 13 and 20 pass CheckAchievementM but not ReCheckAchievementM with the same
        // prefs, so the two methods can disagree.
        Assert.False(Tracker.ReCheckAchievementM(13) || Tracker.ReCheckAchievementM(20));
    }

    [Fact]
    public void AchievementThresholds() {
        SetPrefs("SwordChargeUpgrade", 1, 2);
        SetPrefs("StaminaRegenUpgrade", 1, 3);
        // Two sword charge and three stamina regen upgrades are not yet enough for achievement 1;
        // three slingshot size upgrades complete it.
        Assert.False(Tracker.CheckAchievementM(1));
        SetPrefs("SlingshotSizeUpgrade", 1, 3);
        Assert.True(Tracker.CheckAchievementM(1) && !Tracker.CheckAchievementM(2));
        PlayerPrefs.SetInt("SlingshotReticuleUpgrade", 1);
        PlayerPrefs.SetInt("SwordStaminaUpgrade1", 1);
        SetPrefs("HammerStaminaUpgrade", 1, 2);
        // Achievement 2 turns true only after the reticule, SwordStaminaUpgrade1 and two hammer
        // stamina prefs are added.
        Assert.True(Tracker.ReCheckAchievementM(2));

        // Unopened chests count, so ten health upgrades stand from the start.
        Assert.True(Tracker.CheckAchievementM(4) && !Tracker.CheckAchievementM(5));
        SetPrefs("VidaUpgrade", 1, 3);
        PlayerPrefs.SetInt("PreQueenNpc3Dialog2", 1);
        PlayerPrefs.SetInt("T.BurDefeated", 1);
        Assert.True(Tracker.ReCheckAchievementM(5));
        PlayerPrefs.SetInt("SecretRoom1Chest", 1);
        // Setting SecretRoom1Chest turns achievement 5 back to false, in line with unopened chests
        // being counted.
        Assert.False(Tracker.CheckAchievementM(5));

        SetPrefs("MusicAlbumUnlockedSong", 31, 35);
        PlayerPrefs.SetInt("MusicAlbumUnlockedSong42", 1);
        // Songs 31 to 35 and 42 alone leave achievement 6 false; all of songs 1 to 44 give 8, and
        // clearing song 44 takes it away again.
        Assert.False(Tracker.CheckAchievementM(6));
        SetPrefs("MusicAlbumUnlockedSong", 1, 44);
        Assert.True(Tracker.ReCheckAchievementM(8));
        PlayerPrefs.SetInt("MusicAlbumUnlockedSong44", 0);
        Assert.False(Tracker.CheckAchievementM(8));

        Assert.False(Tracker.CheckAchievementM(9));
        Exper.Shielder.ShieldMaxDura = 41;
        // A maximum durability of 41 passes achievement 9 but not 10, and 101 passes 10; with the
        // maximum at 0, a TempShieldDurability pref of 100 also passes 10.
        Assert.True(Tracker.CheckAchievementM(9) && !Tracker.CheckAchievementM(10));
        Exper.Shielder.ShieldMaxDura = 101;
        Assert.True(Tracker.ReCheckAchievementM(10));
        Exper.Shielder.ShieldMaxDura = 0;
        PlayerPrefs.SetInt("TempShieldDurability", 100);
        Assert.True(Tracker.CheckAchievementM(10));

        PlayerInventory Inventory = Exper.GetComponent<PlayerInventory>();
        Inventory.ItemIds.Add(88);
        // Item 88 alone gives achievement 11; six more ids are needed for 12.
        Assert.True(Tracker.CheckAchievementM(11) && !Tracker.CheckAchievementM(12));
        Inventory.ItemIds.AddRange(new[] { 61, 66, 90, 68, 92, 70 });
        Assert.True(Tracker.ReCheckAchievementM(12));

        SetPrefs("HeroesMaskedKidAlive", 1, 32);
        Lists.EnemiesList.Add(new PrefsBuilderScript { PrefName = "Ant1Alive", PrefValue = 1 });
        Lists.EnemiesBribeList.Add(new PrefsBuilderScript { PrefName = "Ant1Bribed" });
        Assert.False(Tracker.CheckAchievementM(15));
        // With 32 masked-kid prefs and one unbribed enemy, 14 holds and 15 fails; bribing that
        // enemy gives 15, and clearing HeroesMaskedKidAlive9 takes away 38.
        Assert.True(Tracker.CheckAchievementM(14) && !Tracker.CheckAchievementM(16));
        PlayerPrefs.SetInt("Ant1Bribed", 1);
        Assert.True(Tracker.ReCheckAchievementM(15) && !Tracker.ReCheckAchievementM(17));
        Assert.True(Tracker.CheckAchievementM(38));
        PlayerPrefs.SetInt("HeroesMaskedKidAlive9", 0);
        Assert.False(Tracker.CheckAchievementM(38));

        SetPrefs("DefeatedSidePoladroid", 1, 6);
        // Six Poladroid defeats leave 33 false; adding Itormon1 completes it.
        Assert.False(Tracker.CheckAchievementM(33));
        PlayerPrefs.SetInt("DefeatedSideItormon1", 1);
        Assert.True(Tracker.CheckAchievementM(33));
        // Range(18, 25) yields 18 through 42; together with 13, none of these may pass
        // ReCheckAchievementM with the prefs set so far.
        Assert.DoesNotContain(Enumerable.Range(18, 25).Append(13), Tracker.ReCheckAchievementM);
    }

    [Fact]
    public void SteamAchievements() {
        MakeBuild(ApiSelektorScr.Platforms.SteamBuild);
        PlayerPrefs.SetInt("HammerStunUpgrade", 1);
        new GameObject("Steam").AddComponent<SteamManager>();

        Assert.True(Tracker.UnlockTrophyM(20));
        Assert.False(Tracker.ReUnlockTrophyM(21));
        Tracker.AllAchievementsCheckerM();
        Assert.Equal("Defeated The Moth Queen", Tracker.SteamNamesGetterM(20));
        // GetAchievement returns whether the lookup worked and gives the unlocked state through
        // Achieved; after the full check, only indices 0, 3, 4, 14, 16 and 20 of 0 to 42 are
        // unlocked.
        Assert.Equal(new[] { 0, 3, 4, 14, 16, 20 }, Enumerable.Range(0, 43).Where(i => SteamUserStats.GetAchievement(Tracker.SteamNamesGetterM(i), out bool Achieved) && Achieved));
        Assert.False(Tracker.SteamCheckAllUnlocksButPlat());

        // Sets indices 0 to 41 directly; "Employee of the Month" stays unset until
        // SteamTrophyUnlockingM(42) runs.
        foreach (int i in Enumerable.Range(0, 42)) {
            SteamUserStats.SetAchievement(Tracker.SteamNamesGetterM(i));
        }
        SteamUserStats.GetAchievement("Employee of the Month", out bool Extra);
        Assert.False(Extra);
        Tracker.SteamTrophyUnlockingM(42);
        Assert.True(Tracker.SteamCheckAllUnlocksButPlat());
        SteamUserStats.GetAchievement("Employee of the Month", out Extra);
        Assert.True(Extra);
    }

    [Fact]
    public void GogAchievements() {
        MakeBuild(ApiSelektorScr.Platforms.GOG_Build);
        GogGalaxyManager Galaxy = new GameObject("Galaxy").AddComponent<GogGalaxyManager>();

        // UnlockTrophyM returns true while the user is not signed in, yet the GOG store records
        // "573355" only after SignedIn is set.
        Assert.True(Tracker.UnlockTrophyM(20));
        Assert.False(Galaxy.StatsAndAchievements.GetAchievement("573355"));
        Galaxy.SignedIn = true;
        Tracker.UnlockTrophyM(20);
        Assert.True(Galaxy.StatsAndAchievements.GetAchievement("573355"));
        // Index 43 has no GOG name and gives an empty string.
        Assert.Equal(("573321", ""), (Tracker.GogNamesGetterM(0), Tracker.GogNamesGetterM(43)));
        Assert.False(Tracker.GogCheckAllUnlocksButPlat());

        // Sets indices 1 to 42; "573363" is then recorded only by GogTrophyUnlockingM(0).
        foreach (int i in Enumerable.Range(1, 42)) {
            GalaxyInstance.Stats().SetAchievement(Tracker.GogNamesGetterM(i));
        }
        Assert.False(Galaxy.StatsAndAchievements.GetAchievement("573363"));
        Tracker.GogTrophyUnlockingM(0);
        Assert.True(Tracker.GogCheckAllUnlocksButPlat() && Galaxy.StatsAndAchievements.GetAchievement("573363"));
    }

    [Fact]
    public void GameJoltTrophies() {
        MakeBuild(ApiSelektorScr.Platforms.GamejoltBuild);
        NumberersSpawnerScr Spawner = MakeItemDatabase<NumberersSpawnerScr>();
        new GameObject("Game Jolt").AddComponent<GameJoltAPI>();
        Tracker.UnlockTrophyM(20);
        // With no user signed in, the unlock spawns no trophy popup clone.
        Assert.Equal(0, Clones("GameJoltTrophyFab"));

        GameJolt.API.Objects.User Liza = new GameJolt.API.Objects.User("Liza");
        Liza.SignIn();
        Assert.True(Tracker.UnlockTrophyM(20));
        Tracker.ReUnlockTrophyM(20);
        Tracker.GameJoltTrophyUnlockingM(20);
        // Single throws on more than one entry, so after three unlock calls the user holds exactly
        // trophy 93600, one popup was cloned, and the spawner kept index 20.
        Assert.Equal((93600, 1, 20), (Liza.Trophies.Single(), Clones("GameJoltTrophyFab"), Spawner.TrophyIdHolder));
    }
}
