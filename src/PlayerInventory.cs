using System.Collections.Generic;
using UnityEngine;

public class PlayerInventory : MonoBehaviour
{
    public bool DisplayInventory;
    public List<int> ItemIds = new List<int>();

    public bool CheckIfInventoryContains(int ItemId) {
        return ItemIds.Contains(ItemId);
    }

    /// <summary>
    /// Adds the item without showing the pick-up letters.
    /// </summary>
    public void InventoryAdderNoLetterMethod(int ItemId) {
        ItemIds.Add(ItemId);
    }
}
