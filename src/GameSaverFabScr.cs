/*
 * Holds three per-frame pref counts; on Awake, the latest copy becomes the static Instance.
 */
using UnityEngine;

public class GameSaverFabScr : MonoBehaviour
{
    public static GameSaverFabScr Instance;

    public int PrefAmountPerFrame;
    public int SlowerPrefAmountPerFrame;
    public int FasterPrefAmountPerFrame;

    void Awake() {
        Instance = this;
    }
}
