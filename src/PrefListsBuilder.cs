using System.Collections.Generic;

/// <summary>
/// The running lists of prefs that the game keeps while it plays.
/// </summary>
[System.Serializable]
public class PrefListsBuilder
{
    public List<PrefsBuilderScript> GeneralList = new List<PrefsBuilderScript>();
}
