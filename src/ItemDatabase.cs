using UnityEngine;

public class ItemDatabase : MonoBehaviour
{
    public GameObject PickUpLinerFab;
    public System.Collections.Generic.List<string> PickUpLines = new System.Collections.Generic.List<string>();

    /// <summary>
    /// Shows the four lines on a new pick-up liner, unless one is still showing.
    /// </summary>
    public void SpawnPickIfCan(System.Collections.Generic.List<string> Liners) {
        if (!GameObject.Find(PickUpLinerFab.name + "(Clone)")) {
            PickUpLines = Liners;
            Instantiate(PickUpLinerFab);
        }
    }
}
