// Stand-in for 2D Toolkit (an asset-store package): the animator keeps the clip it plays and the
// sprite the name it shows; nothing is drawn.
using UnityEngine;

public class tk2dSpriteAnimator : MonoBehaviour
{
    string PlayingClip;
    public int CurrentFrame;

    public bool IsPlaying(string Name) {
        return enabled && PlayingClip == Name;
    }

    public void Play(string Name) {
        PlayFromFrame(Name, 0);
    }

    public void PlayFromFrame(string Name, int Frame) {
        PlayingClip = Name;
        CurrentFrame = Frame;
    }
}

public class tk2dSpriteDefinition
{
    public string name;
}

public class tk2dSprite : MonoBehaviour
{
    public tk2dSpriteDefinition CurrentSprite = new tk2dSpriteDefinition();

    public void SetSprite(string Name) {
        CurrentSprite = new tk2dSpriteDefinition { name = Name };
    }
}
