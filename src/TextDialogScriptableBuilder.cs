/// <summary>
/// One harvested instance of a dialog text.
/// </summary>
[System.Serializable]
public class TextDialogScriptableBuilder
{
    public string Text;
}
