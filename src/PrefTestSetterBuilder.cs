/// <summary>
/// A pref to set for a test run, with its type.
/// </summary>
[System.Serializable]
public class PrefTestSetterBuilder
{
    public enum Typers { Int, Float, String }

    public string Pref;
    public string Value;
    public Typers Typer;
}
