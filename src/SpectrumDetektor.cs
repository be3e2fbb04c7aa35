/*
 * Holds the single flag Beated, which is false until some code sets it.
 */
using UnityEngine;

public class SpectrumDetektor : MonoBehaviour
{
    public bool Beated;
}
