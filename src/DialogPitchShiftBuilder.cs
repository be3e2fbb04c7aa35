/// <summary>
/// A dialog pitch shift, as listed in the inspector.
/// </summary>
[System.Serializable]
public class DialogPitchShiftBuilder
{
}
