/*
 * Stores the targeted build platform: editor, Steam, Game Jolt or GOG.
 */
using UnityEngine;

public class ApiSelektorScr : MonoBehaviour
{
    public enum Platforms { EditorBuild, SteamBuild, GamejoltBuild, GOG_Build }

    public Platforms TargetPlatform;
}
