using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The data manager's lists of prefs: the running ones and those of every enemy.
/// </summary>
public class GamePlayerPrefList : MonoBehaviour
{
    public static GamePlayerPrefList Database;

    public PrefListsBuilder RunningLists = new PrefListsBuilder();
    public List<PrefsBuilderScript> EnemiesList = new List<PrefsBuilderScript>();
    public List<PrefsBuilderScript> EnemiesBribeList = new List<PrefsBuilderScript>();

    void Awake() {
        Database = this;
    }
}
