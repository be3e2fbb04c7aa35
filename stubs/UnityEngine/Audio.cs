// Stand-in for the Unity engine's audio: no sound is made. An AudioSource is the sound device and
// keeps every clip it was asked to play, in order, so a run can read back what was heard.
using System.Collections.Generic;

namespace UnityEngine
{
    public class AudioClip : Object
    {
    }

    public class AudioSource : Behaviour
    {
        public float volume = 1;
        public float pitch = 1;
        public bool loop;
        public AudioClip clip;
        public bool isPlaying;
        public float time;
        public int timeSamples;
        public float spatialBlend;
        public float panStereo;
        public float spread;
        public bool bypassEffects;
        public bool bypassListenerEffects;
        public bool bypassReverbZones;

        /// <summary>Every clip this source was asked to play, one-shots included.</summary>
        public readonly List<AudioClip> Played = new List<AudioClip>();

        public void Play() {
            isPlaying = clip != null;
            if (isPlaying) {
                Played.Add(clip);
            }
        }

        public void PlayDelayed(float Delay) {
            Play();
        }

        public void Stop() {
            isPlaying = false;
            time = 0;
            timeSamples = 0;
        }

        public void Pause() {
            isPlaying = false;
        }

        public void PlayOneShot(AudioClip Clip) {
            PlayOneShot(Clip, 1);
        }

        public void PlayOneShot(AudioClip Clip, float VolumeScale) {
            isPlaying = true;
            Played.Add(Clip);
        }
    }
}
