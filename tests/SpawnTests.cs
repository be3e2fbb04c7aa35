/*
 * Tests the spawning helpers reached through Tracker against a test scene: floating numbers and
 * effect prefabs, coin colour picks, pick-up text lines, chance-based drops and the upgrade chain.
 * Each test first builds the objects the helpers read, with MakeItemDatabase or MakePlayer. It
 * then calls the helpers and checks the spawner's fields, the number Clones gives for a prefab
 * name, or PlayerPrefs values. Counts build up within a test, so later assertions include objects
 * spawned by earlier calls in the same method.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class SpawnTests : SceneTest
{
    [Fact]
    public void FloatingNumbersAndEffects() {
        // The colours are set before any number is made because the assertions below compare
        // NumberColor with these exact fields.
        NumberersSpawnerScr Spawner = MakeItemDatabase<NumberersSpawnerScr>();
        Spawner.HealColor = new Color(0, 1, 0, 1);
        Spawner.GoldColor = new Color(1, 1, 0, 1);
        GameObject Enemy = new GameObject("Enemy");
        Enemy.transform.position = new Vector3(2, 3, 0);

        // Each number call leaves its text, colour and act on the spawner, and only the last
        // call's values remain, so each check follows its own call directly.
        Tracker.MakeHealingNumbers(Enemy, "+5");
        Assert.Equal(("+5", Spawner.HealColor, NumberersSpawnerScr.AdditActs.None), (Spawner.NumberText, Spawner.NumberColor, Spawner.NumberAct));
        Tracker.MakeGoldNumbers(Enemy, "7");
        Assert.Equal(("7", Spawner.GoldColor, NumberersSpawnerScr.AdditActs.Gold), (Spawner.NumberText, Spawner.NumberColor, Spawner.NumberAct));
        Tracker.MakeExpNumbers(Enemy, "3");
        Assert.Equal(NumberersSpawnerScr.AdditActs.Exp, Spawner.NumberAct);
        Tracker.MakeDamageNumbers(Enemy, "1");
        Tracker.MakeOtherDamageNumbers(Enemy, "1");
        Tracker.MakeScaryNumbers(Enemy, "1");
        Tracker.MakeShieldNumbers(Enemy, "1");
        Tracker.MakeNullNumbers(Enemy, "0");
        // Eight calls above make one clone each, and the three already checked are among them.
        Assert.Equal(8, Clones("NumbererFab"));
        // GameObject.Find returns a single clone with this name, and the test expects it at the
        // enemy's position, (2, 3, 0).
        Assert.Equal(new Vector3(2, 3, 0), GameObject.Find("NumbererFab(Clone)").transform.position);

        Tracker.MakeLetters(Enemy, NumberersSpawnerScr.AdditActs.Exp);
        Tracker.MakeBallons(Enemy);
        Tracker.MakeBribeBallons(Enemy);
        Tracker.MakeWhiteFlash();
        Tracker.MakeExclamation(Enemy, new Vector3(0, 1, 0));
        Tracker.MakeInterrogation(Enemy, new Vector3(0, 2, 0));
        Tracker.SpawnThrowFab(Spawner.BallonsFab.transform);
        Tracker.SpawnWaterSplashFab(new Vector3(9, 0, 0));
        Tracker.SpawnSalsaSplashFab(Vector3.zero);
        Tracker.SpawnExplosionsDoerFab(Enemy);
        Tracker.SpawnBigImpactVfxFab(Enemy, true);
        Tracker.SpawnBigImpactVfxFab(Enemy);
        Tracker.SpawnBigImpactVfxFab(Vector3.zero);

        // BigImpactVfxFab counts 3 because each of the three calls above spawns one: by object
        // with the flag, by object without it, and by position.
        Assert.Equal(new[] { 1, 2, 1, 1, 1, 1, 1, 1, 3 }, new[] { "LettersFab", "BallonsFab", "BribeBallonsFab", "WhiteFlashFab", "InterrogationFab", "WaterSplashFab", "SalsaSplashFab", "ExplosionsDoerFab", "BigImpactVfxFab" }.Select(Clones));
        // The exclamation sits at the enemy's position plus the given offset: (2, 3, 0) + (0, 1,
        // 0) = (2, 4, 0).
        Assert.Equal(new Vector3(2, 4, 0), GameObject.Find("ExclamationFab(Clone)").transform.position);
        Assert.Equal(new Vector3(9, 0, 0), GameObject.Find("WaterSplashFab(Clone)").transform.position);
        // GetComponentsInChildren includes Enemy's own Transform, so subtracting one leaves the
        // two spawned objects parented under it.
        Assert.Equal(2, Enemy.GetComponentsInChildren<Transform>().Length - 1);
    }

    [Fact]
    public void CoinColorsByValue() {
        NumberersSpawnerScr Spawner = MakeItemDatabase<NumberersSpawnerScr>();
        // Five entries, so the highest index GetCoinColorM can pick is 4.
        Spawner.CoinAnims = Enumerable.Range(0, 5).Select(i => new AnimTextBuilder { Text = "Coin " + i }).ToList();

        // The pairs mark the band edges the test expects: below 2, negatives included, picks entry
        // 0; 2 to 4 picks 1; 5 to 9 picks 2; 10 to 19 picks 3; 20 and up picks 4.
        Assert.Equal(new[] { "Coin 0", "Coin 0", "Coin 1", "Coin 1", "Coin 2", "Coin 2", "Coin 3", "Coin 3", "Coin 4" }, new[] { -3, 1, 2, 4, 5, 9, 10, 19, 20 }.Select(Tracker.GetCoinColorM));
    }

    [Fact]
    public void PickUpLinesAreFilledToFour() {
        ItemDatabase Items = MakeItemDatabase<ItemDatabase>();

        Tracker.SpawnPickUpLiners("Got a key", "It opens doors");
        // Fewer than four lines are padded with empty strings to a fixed length of four.
        Assert.Equal(new[] { "Got a key", "It opens doors", "", "" }, Items.PickUpLines);
        // While a PickUpLinerFab clone exists, a new call leaves PickUpLines as they were.
        Tracker.SpawnPickUpLiners("Refused while one shows");
        Assert.Equal("Got a key", Items.PickUpLines[0]);

        // DestroyImmediate is needed because Destroy only removes the object at the end of the
        // frame, so the next call would still find the clone.
        Object.DestroyImmediate(GameObject.Find("PickUpLinerFab(Clone)"));
        Tracker.SpawnPickUpLiners("One");
        Assert.Equal(new[] { "One", "", "", "" }, Items.PickUpLines);
        Object.DestroyImmediate(GameObject.Find("PickUpLinerFab(Clone)"));
        Tracker.SpawnPickUpLiners("One", "Two", "Three");
        Assert.Equal(new[] { "One", "Two", "Three", "" }, Items.PickUpLines);
        Object.DestroyImmediate(GameObject.Find("PickUpLinerFab(Clone)"));
        Tracker.SpawnPickUpLiners("One", "Two", "Three", "Four");
        Assert.Equal(new[] { "One", "Two", "Three", "Four" }, Items.PickUpLines);
    }

    [Fact]
    public void DropsSpawnByChance() {
        NumberersSpawnerScr Spawner = MakeItemDatabase<NumberersSpawnerScr>();
        Vector3 Spot = new Vector3(1, 1, 0);

        // A chance of 0 must spawn nothing from any of the five checks.
        Tracker.PotionSpawnCheckM(Spot, 0);
        Tracker.FreePotionSpawnCheckM(Spot, 0);
        Tracker.LifeDropSpawnCheckM(Spot, 0, 3);
        Tracker.PuzzleLifeDropSpawnCheckM(Spot, 0, 3);
        Tracker.CoinDropSpawnCheckM(Spot, 0, 3);
        Assert.Equal(0, Tracker.CheckHowManyPotionsinSceneM());
        Assert.Equal(0, Clones("LifeDropFab") + Clones("PuzzleLifeDropFab") + Clones("CoinDropFab"));

        // A chance of 100 always spawns, and the two potion checks give two potions in total.
        Tracker.PotionSpawnCheckM(Spot, 100);
        Tracker.FreePotionSpawnCheckM(Spot, 100);
        Assert.Equal(2, Tracker.CheckHowManyPotionsinSceneM());
        // The last argument is copied into DropAmount, so each check is read right after its own
        // call, before the next call overwrites it.
        Tracker.LifeDropSpawnCheckM(Spot, 100, 4);
        Assert.Equal((1, 4), (Clones("LifeDropFab"), Spawner.DropAmount));
        Tracker.PuzzleLifeDropSpawnCheckM(Spot, 100, 6);
        Assert.Equal((1, 6), (Clones("PuzzleLifeDropFab"), Spawner.DropAmount));
        Tracker.CoinDropSpawnCheckM(Spot, 100, 10);
        Assert.Equal((1, 10, Spot), (Clones("CoinDropFab"), Spawner.DropAmount, GameObject.Find("CoinDropFab(Clone)").transform.position));
    }

    /// <summary>
    /// Joins each key's PlayerPrefs integer in order, for example "100" when only the first key is
    /// 1; a key never set reads as 0.
    /// </summary>
    static string Prefs(params string[] Names) {
        return string.Concat(Names.Select(N => PlayerPrefs.GetInt(N)));
    }

    [Fact]
    public void UpgradesGoUpTheirTiers() {
        Explore_Movement Exper = MakePlayer();
        PlayerInventory Inventory = Exper.GetComponent<PlayerInventory>();
        NumberersSpawnerScr Spawner = MakeItemDatabase<NumberersSpawnerScr>();
        string[] Sword = { "SwordChargeUpgrade1", "SwordChargeUpgrade2", "SwordStaminaUpgrade1" };
        string[] Sling = { "SlingshotSizeUpgrade1", "SlingshotSizeUpgrade2", "SlingshotReticuleUpgrade", "SlingshotSizeUpgrade3" };

        // Each call sets the next unset key in tier order and adds that tier's item id to the
        // inventory, 73 to 75 for the sword.
        Tracker.UpgradeTheSwordM();
        Assert.Equal(("100", StoreBoughtUpgradeScr.TypesOfUpgrades.SwordUpgrade), (Prefs(Sword), Tracker.UpgradeFinderM()));
        Tracker.UpgradeTheSwordM();
        Assert.Equal("110", Prefs(Sword));
        Tracker.UpgradeTheSwordM();
        Assert.Equal("111", Prefs(Sword));
        Assert.Equal(new[] { 73, 74, 75 }, Inventory.ItemIds);

        // Ids are cleared between weapons so each list holds only that weapon's tiers.
        Inventory.ItemIds.Clear();
        string[] SlingSteps = { "1000", "1100", "1110", "1111" };
        foreach (string Step in SlingSteps) {
            Tracker.UpgradeTheSlingM();
            Assert.Equal(Step, Prefs(Sling));
        }
        Assert.Equal(new[] { 76, 77, 78, 79 }, Inventory.ItemIds);
        Assert.Equal(StoreBoughtUpgradeScr.TypesOfUpgrades.SlingUpgrade, Spawner.UpgradeTypeHolder);

        Inventory.ItemIds.Clear();
        for (int i = 0; i < 3; i++)
        {
            Tracker.UpgradeTheHammerM();
            Tracker.UpgradeStaminaRegenM();
        }
        // The calls alternate, so hammer ids 80 to 82 interleave with stamina regen ids 83 to 85.
        Assert.Equal(new[] { 80, 83, 81, 84, 82, 85 }, Inventory.ItemIds);
        Assert.Equal(("111", "111", 3), (Prefs("HammerStaminaUpgrade1", "HammerStaminaUpgrade2", "HammerStunUpgrade"), Prefs("StaminaRegenUpgrade1", "StaminaRegenUpgrade2", "StaminaRegenUpgrade3"), Exper.GetComponent<PlayerStaminaManagerScr>().RegenUpgrades));

        PlayerHeatlhScript Lifer = Exper.GetComponent<PlayerHeatlhScript>();
        (Lifer.MaxHealth, Lifer.CurrentHealth) = (20, 12);
        // The health upgrade adds 5 to both values, 20 to 25 and 12 to 17. It also stores the new
        // maximum as TempMaxHealth and adds item id 71.
        Tracker.UpgradePlayerHpM();
        Assert.Equal((25, 17, 25, 71), (Lifer.MaxHealth, Lifer.CurrentHealth, PlayerPrefs.GetInt("TempMaxHealth"), Inventory.ItemIds.Last()));
        Assert.Equal(StoreBoughtUpgradeScr.TypesOfUpgrades.LifeUpgrade, Tracker.UpgradeFinderM());
        Tracker.VisualUpgradeCallerM(StoreBoughtUpgradeScr.TypesOfUpgrades.PotionUpGrade);
        // The count of 15 is one for each of the fourteen upgrade calls above (3 sword, 4 sling, 3
        // hammer, 3 stamina, 1 health) plus this direct call.
        Assert.Equal((StoreBoughtUpgradeScr.TypesOfUpgrades.PotionUpGrade, 15), (Tracker.UpgradeFinderM(), Clones("VisualUpgradeFab")));
    }
}
