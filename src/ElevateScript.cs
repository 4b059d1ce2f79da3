/*
 * Once gc.finaleMode turns on, waits 0.1 s, then plays the open sound and fires the ElvOpen
 * animation once. ElvClose only plays the close sound.
 */
using UnityEngine;

public class ElevateScript : MonoBehaviour
{
    public float SoundTimer;
    public bool OpenSoundPlayed;

    public GameControllerScript gc;
    public Animator Elevate;

    public AudioSource audioDevice;
    public AudioClip aud_ElvOpen;
    public AudioClip aud_ElvClose;

    void Start ()
    {
        audioDevice = GetComponent<AudioSource>();
        SoundTimer = 0.1f;
        OpenSoundPlayed = false;
    }
	
	void Update ()
    {
        if (SoundTimer > 0f & gc.finaleMode == true)
        {
            SoundTimer -= Time.deltaTime;
        }

        // OpenSoundPlayed latches true, so the opening happens once per scene even though
        // finaleMode stays on.
        if (SoundTimer <= 0f && gc.finaleMode == true && OpenSoundPlayed == false)
        {
            ElvOpen();
            OpenSoundPlayed = true;
        }

	}

    public void ElvOpen()
    {
        audioDevice.PlayOneShot(aud_ElvOpen);
        Elevate.SetTrigger("ElvOpen");
    }

    /// <summary>
    /// Unlike ElvOpen, no animator trigger is set here.
    /// </summary>
    public void ElvClose()
    {
        audioDevice.PlayOneShot(aud_ElvClose);
    }
}
