/// <summary>
/// One int pref and its value, as listed in the inspector.
/// </summary>
[System.Serializable]
public class PrefsBuilderScript
{
    public string PrefName = "";
    public int PrefValue;
}
