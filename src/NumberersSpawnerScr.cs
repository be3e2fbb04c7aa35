/*
 * Spawns copies of prefabs for numbers, letters, balloons, effects, potions, drops and trophies,
 * placing each copy at a world position or parenting it to an object. Most methods first write
 * what the copy needs (text, color, action, drop amount, upgrade type or trophy id) into public
 * fields and then instantiate. Those fields hold only the latest call's values, so each spawn must
 * set them before it instantiates, and the next call overwrites them. SpawnAtM is the shared step
 * that instantiates and positions a copy. CheckHowManyPotionsInSceneM counts live potion copies by
 * name.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// Spawns the floating numbers, letters, effects and drops. What a spawned thing shows is kept
/// here before it is instantiated, and the spawned thing reads it from here.
/// </summary>
public class NumberersSpawnerScr : MonoBehaviour
{
    /// <summary>
    /// None is what the three-argument SpawnNumberersM passes.
    /// </summary>
    public enum AdditActs { None, Exp, Gold, CantParry }

    public Color HealColor;
    public Color DamageColor;
    public Color BeatDamageColor;
    public Color ScaryColor;
    public Color ShieldColor;
    public Color ExperienceColor;
    public Color GoldColor;
    public Color NullColor;

    public List<AnimTextBuilder> CoinAnims = new List<AnimTextBuilder>();
    public StoreBoughtUpgradeScr.TypesOfUpgrades UpgradeTypeHolder;

    /// <summary>
    /// Only SpawnNumberersM sets text, color and action together; SpawnOtherLettersM sets just
    /// NumberAct, so text and color keep the values of the last number.
    /// </summary>
    public string NumberText;
    public Color NumberColor;
    public AdditActs NumberAct;
    /// <summary>
    /// Shared by life drops, puzzle life drops and coin drops; it holds whichever amount was set
    /// last.
    /// </summary>
    public int DropAmount;
    public int TrophyIdHolder;

    public GameObject NumbererFab;
    public GameObject LettersFab;
    public GameObject BallonsFab;
    public GameObject BribeBallonsFab;
    public GameObject WhiteFlashFab;
    public GameObject ExclamationFab;
    public GameObject InterrogationFab;
    public GameObject WaterSplashFab;
    public GameObject SalsaSplashFab;
    public GameObject ExplosionsDoerFab;
    public GameObject BigImpactVfxFab;
    public GameObject VisualUpgradeFab;
    public GameObject PotionFab;
    public GameObject FreePotionFab;
    public GameObject LifeDropFab;
    public GameObject PuzzleLifeDropFab;
    public GameObject CoinDropFab;
    public GameObject GameJoltTrophyFab;

    /// <summary>
    /// Instantiates first and then moves the copy, returning it so that callers can also parent it.
    /// </summary>
    private GameObject SpawnAtM(GameObject Fab, Vector3 Pooser) {
        GameObject Spawned = Instantiate(Fab);
        Spawned.transform.position = Pooser;

        return Spawned;
    }

    public void SpawnNumberersM(GameObject BaseObjt, string Stringer, Color Colorer) {
        SpawnNumberersM(BaseObjt, Stringer, Colorer, AdditActs.None);
    }

    public void SpawnNumberersM(GameObject BaseObjt, string Stringer, Color Colorer, AdditActs Additter) {
        NumberText = Stringer;
        NumberColor = Colorer;
        NumberAct = Additter;
        SpawnAtM(NumbererFab, BaseObjt.transform.position);
    }

    public void SpawnOtherLettersM(GameObject BaseObjt, AdditActs Additter) {
        NumberAct = Additter;
        SpawnAtM(LettersFab, BaseObjt.transform.position);
    }

    public void SpawnBallonsM(GameObject BaseObjt) {
        SpawnAtM(BallonsFab, BaseObjt.transform.position);
    }

    public void SpawnBribeBallonsM(GameObject BaseObjt) {
        SpawnAtM(BribeBallonsFab, BaseObjt.transform.position);
    }

    /// <summary>
    /// The flash gets no position here, so it keeps the one from its prefab.
    /// </summary>
    public void SpawnWhiteFlashM() {
        Instantiate(WhiteFlashFab);
    }

    /// <summary>
    /// The offset is added to the object's position: an object at (2,0,0) with offset (0,1,0) gives
    /// (2,1,0).
    /// </summary>
    public void SpawnExclamation(GameObject Objt, Vector3 Offsit) {
        SpawnAtM(ExclamationFab, Objt.transform.position + Offsit);
    }

    public void SpawnInterrogation(GameObject Objt, Vector3 Offsit) {
        SpawnAtM(InterrogationFab, Objt.transform.position + Offsit);
    }

    /// <summary>
    /// The component's object is copied with no position set here.
    /// </summary>
    public void SpawnThrowItem(Component Fabber) {
        Instantiate(Fabber);
    }

    public void SpawnWaterSplashM(Vector3 Pooser) {
        SpawnAtM(WaterSplashFab, Pooser);
    }

    public void SpawnSalsaSplashM(Vector3 Pooser) {
        SpawnAtM(SalsaSplashFab, Pooser);
    }

    public void SpawnExplosionsDoerM(GameObject Parenter) {
        // Placed at the parent's position and then made its child, so it starts on the parent and
        // moves with it.
        SpawnAtM(ExplosionsDoerFab, Parenter.transform.position).transform.parent = Parenter.transform;
    }

    /// <summary>
    /// With Parints, the effect moves along with Parenter as its child.
    /// </summary>
    public void SpawnBigImpactVfxM(GameObject Parenter, bool Parints) {
        GameObject Spawned = SpawnAtM(BigImpactVfxFab, Parenter.transform.position);

        if (Parints) {
            Spawned.transform.parent = Parenter.transform;
        }
    }

    /// <summary>
    /// Without the flag, the effect is left unparented.
    /// </summary>
    public void SpawnBigImpactVfxM(GameObject Parenter) {
        SpawnBigImpactVfxM(Parenter, false);
    }

    /// <summary>
    /// The effect is placed at a bare position, with no object to follow.
    /// </summary>
    public void SpawnBigImpactVfxM(Vector3 Pooser) {
        SpawnAtM(BigImpactVfxFab, Pooser);
    }

    /// <summary>
    /// The upgrade type is kept in UpgradeTypeHolder; this spawn sets no position.
    /// </summary>
    public void SpawnVisualUpgradeFabM(StoreBoughtUpgradeScr.TypesOfUpgrades Typer) {
        UpgradeTypeHolder = Typer;
        Instantiate(VisualUpgradeFab);
    }

    public void SpawnPotionM(Vector3 Pooser) {
        SpawnAtM(PotionFab, Pooser);
    }

    public void SpawnFreePotionM(Vector3 Pooser) {
        SpawnAtM(FreePotionFab, Pooser);
    }

    public void SpawnLifeDropFabM(Vector3 Pooser, int ResAmount) {
        DropAmount = ResAmount;
        SpawnAtM(LifeDropFab, Pooser);
    }

    public void SpawnPuzzleLifeDropFabM(Vector3 Pooser, int ResAmount) {
        DropAmount = ResAmount;
        SpawnAtM(PuzzleLifeDropFab, Pooser);
    }

    public void SpawnCoinDropM(Vector3 Pooser, int CoinValue) {
        DropAmount = CoinValue;
        SpawnAtM(CoinDropFab, Pooser);
    }

    /// <summary>
    /// The trophy id is stored before instantiating, so it is in place when the copy is made.
    /// </summary>
    public void SpawnGameJoltTrophyFabM(int TrophyId) {
        TrophyIdHolder = TrophyId;
        Instantiate(GameJoltTrophyFab);
    }

    /// <summary>
    /// Counts the spawned potions, free ones included, that are still in the scene.
    /// </summary>
    public int CheckHowManyPotionsInSceneM() {
        // Every GameObject in the scene is gathered and then filtered by name.
        GameObject[] Objts = Object.FindObjectsOfType(typeof(GameObject)) as GameObject[];

        // Instantiate names copies with "(Clone)" after the prefab name, so with a prefab named P
        // only objects named exactly P(Clone) count; renamed copies are missed.
        return Objts.Count(Objt => Objt.name == PotionFab.name + "(Clone)" || Objt.name == FreePotionFab.name + "(Clone)");
    }
}
