/*
 * Holds save-related prefabs with one spawn method for each, and each method instantiates a new
 * copy with no position or values set. It also stores a filter mode taken from
 * LaggedSceneLoaderScr.
 */
using UnityEngine;

public class SaveObjtsFabsScr : MonoBehaviour
{
    public LaggedSceneLoaderScr.FiltertModes FiltertModd;

    public GameObject RunningCommiterFab;
    public GameObject FileSaverFab;
    public GameObject SaverFab;
    public GameObject VisualSaveFab;
    public GameObject JournalFab;
    public GameObject LaggedLoaderFab;

    /// <summary>
    /// Each call makes one more copy, so calling it twice leaves two.
    /// </summary>
    public void SpawnRunningCommiter() {
        Instantiate(RunningCommiterFab);
    }

    public void SpawnFileSaver() {
        Instantiate(FileSaverFab);
    }

    public void SpawnSaverFab() {
        Instantiate(SaverFab);
    }

    public void SpawnVisualSaveFab() {
        Instantiate(VisualSaveFab);
    }

    public void SpawnJournal() {
        Instantiate(JournalFab);
    }

    public void SpawnLaggedLoader() {
        Instantiate(LaggedLoaderFab);
    }
}
