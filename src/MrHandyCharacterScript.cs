/*
 * Holds Mr Handy's state and its candle and carry values; MrHandyManagerScript writes the carry
 * ones.
 */
using UnityEngine;

public class MrHandyCharacterScript : MonoBehaviour
{
    public enum MrHandyStates { Following, LittingCandles, Carrying }

    public MrHandyStates CurrHandyState;
    public float CandleLifeTime;
    public Vector3 LittinVector;
    public GameObject CarryObjt;
    public Vector3 CarryOffset;
}
