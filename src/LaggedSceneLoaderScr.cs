/*
 * Declares the filter modes, normal or faded, that SaveObjtsFabsScr stores.
 */
using UnityEngine;

public class LaggedSceneLoaderScr : MonoBehaviour
{
    public enum FiltertModes { Normal, Faded }
}
