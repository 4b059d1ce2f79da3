/*
 * Plays this object's AudioSource once on Start, makes Baldi ignore hearing for 30 s, follows the
 * game pause, and destroys the object after 30 s.
 */
using UnityEngine;

public class AudioPlayerScript : MonoBehaviour
{
    public float lifeSpan;
    public BaldiScript baldi;
    AudioSource audioDevice;

	void Start ()
    {
        audioDevice = GetComponent<AudioSource>();
        // Start overwrites any inspector value, so every player lasts 30 s of scaled time.
        lifeSpan = 30f;
        Play();
	}
	
	void Update ()
    {
		// Frozen time pauses the clip; it only resumes while timeScale is above zero and
		// baldi.antiHearingTime is still running.
		if (audioDevice.isPlaying & Time.timeScale == 0f)
        {
            audioDevice.Pause();
        }
        else if (Time.timeScale > 0f & baldi.antiHearingTime > 0f)
        {
            audioDevice.UnPause();
        }

        if (lifeSpan >= 0f)
        {
            lifeSpan -= Time.deltaTime;
        }
        else
        {
            Destroy(this.gameObject, 0f);
        }
    }

    public void Play()
    {
        audioDevice.Play();
        if (baldi.isActiveAndEnabled)
            baldi.ActivateAntiHearing(30f);
    }
}
