/*
 * Holds a single volume value, Voler.
 */
using UnityEngine;

public class MultiVolumeSetter : MonoBehaviour
{
    public float Voler;
}
