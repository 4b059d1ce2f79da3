// Stand-in for the Unity engine, which can't run here: clips and sources that keep time and what
// was played, and make no sound. Not the engine's own code.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class AudioClip : Object
    {
        public float length;

        public AudioClip(string name, float length)
        {
            this.name = name;
            this.length = length;
        }
    }

    /// <summary>
    /// A clip plays for its length in unscaled time unless looped; every clip played is kept in
    /// played, for the host to read.
    /// </summary>
    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool loop;
        [NonSerialized] public List<AudioClip> played = new List<AudioClip>();
        [NonSerialized] float clipLeft;
        [NonSerialized] List<float> oneShotsLeft = new List<float>();
        [NonSerialized] bool paused;

        public bool isPlaying => !paused && (clipLeft > 0f || oneShotsLeft.Count > 0);

        public void Play()
        {
            paused = false;
            clipLeft = 0f;
            if (clip != null)
            {
                played.Add(clip);
                clipLeft = clip.length;
            }
        }

        public void PlayOneShot(AudioClip clip)
        {
            if (clip != null)
            {
                played.Add(clip);
                oneShotsLeft.Add(clip.length);
            }
        }

        public void Pause()
        {
            paused = true;
        }

        public void UnPause()
        {
            paused = false;
        }

        /// <summary>
        /// Stops the clip and every one-shot.
        /// </summary>
        public void Stop()
        {
            clipLeft = 0f;
            oneShotsLeft.Clear();
        }

        internal void Advance(float seconds)
        {
            if (paused)
            {
                return;
            }
            if (!loop)
            {
                clipLeft -= seconds;
            }
            for (int i = 0; i < oneShotsLeft.Count; i++)
            {
                oneShotsLeft[i] -= seconds;
            }
            oneShotsLeft.RemoveAll(left => left <= 0f);
        }
    }
}
