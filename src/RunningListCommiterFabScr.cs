/*
 * Holds pref counts per frame at three speeds; on Awake, the latest copy becomes the static
 * Instance.
 */
using UnityEngine;

public class RunningListCommiterFabScr : MonoBehaviour
{
    public static RunningListCommiterFabScr Instance;

    public int PrefAmountPerFrame;
    public int SlowerPrefAmountPerFrame;
    public int FasterPrefAmountPerFrame;

    void Awake() {
        Instance = this;
    }
}
