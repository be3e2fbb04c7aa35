using UnityEngine;

/// <summary>
/// The camera man: follows the player or another object, and shakes.
/// </summary>
public class Character_Follow : MonoBehaviour
{
    public enum CameraStates { FollowingPlayer, FollowingOther }

    public CameraStates CurrentStates;
    public GameObject OtherToFollow;
    public bool IgnoreClampers;
    public bool FollowInteracting;

    public float MaxTime;
    public float ShakeOffset = 0.1f;
    public float ShakeTime = 0.25f;
    public AnimationCurve ShakeCurve;

    public float DialogShakeOffset = 0.05f;
    public float DialogShakeTime = 0.2f;
    public float DialogShakeEnd;

    public void MakeShakeM() {
        MakeShakeM(ShakeTime);
    }

    public void MakeShakeM(float TimeToShake) {
        MaxTime = Time.time + TimeToShake;
    }

    public void MakeShakeM(float Offset, float TimeToShake, AnimationCurve Curve) {
        ShakeOffset = Offset;
        ShakeCurve = Curve;
        MakeShakeM(TimeToShake);
    }

    public void DialogShakeM() {
        DialogShakeEnd = Time.time + DialogShakeTime;
    }

    /// <summary>
    /// The dialog shake's offset, fading out over its time; 0 when there is none.
    /// </summary>
    public float ReturnDialogShakeX() {
        float Returner = 0;

        if (Time.time < DialogShakeEnd) {
            Returner = DialogShakeOffset * (DialogShakeEnd - Time.time) / DialogShakeTime;
        }

        return Returner;
    }

    public float ReturnDialogShakeY() {
        return -ReturnDialogShakeX();
    }
}
