/// <summary>
/// One named animation or sprite, as listed in the inspector.
/// </summary>
[System.Serializable]
public class AnimTextBuilder
{
    public string Text;
}
