/*
 * Holds an excited flag that MakeExcitedM sets and nothing here clears.
 */
using UnityEngine;

public class CameraCrowdScr : MonoBehaviour
{
    public bool Excited;

    public void MakeExcitedM() {
        Excited = true;
    }
}
