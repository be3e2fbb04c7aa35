/*
 * Declares the talk icon offset kinds that ConvTalkIconManagerScr records.
 */
using UnityEngine;

public class DialogScript : MonoBehaviour
{
    public enum TalkIconOffsets { Normal, High }
}
