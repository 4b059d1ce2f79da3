/*
 * A trap that lives for 140 s and snaps shut on its first contact with the player or with an
 * object named "Gotta Sweep" or "1st Prize". All three play the snap sound and show the Closed
 * sprite, but only the player is reported through player.BearTrapped().
 */
using UnityEngine;

public class BeartrapScript : MonoBehaviour
{
    public float lifeSpan;
    public bool Activated;
    public Sprite Closed;
    public SpriteRenderer spriteImage;
    public PlayerScript player;

    public AudioSource audioDevice;
    public AudioClip aud_BearTrap;

    void Start ()
    {
        audioDevice = GetComponent<AudioSource>();
        // Start overrides any inspector value, so every trap lasts 140 s of scaled time.
        lifeSpan = 140f;
    }
	
	void Update()
    {
        lifeSpan -= Time.deltaTime;

        if (lifeSpan < 0f)
        {
            Destroy(this.gameObject, 0f);
        }
	}

    void OnTriggerStay(Collider other)
    {
       // Activated latches true on the first match and nothing here clears it, so later stays do
       // nothing until the trap is destroyed.
       if (other.tag == "Player" & Activated == false)
        {
            Activated = true;
            player.BearTrapped();
            audioDevice.PlayOneShot(aud_BearTrap);
            spriteImage.sprite = Closed;
        }
       else if (other.transform.name == "Gotta Sweep" & Activated == false)
        {
            Activated = true;
            audioDevice.PlayOneShot(aud_BearTrap);
            spriteImage.sprite = Closed;
        }
       else if (other.transform.name == "1st Prize" & Activated == false)
        {
            Activated = true;
            audioDevice.PlayOneShot(aud_BearTrap);
            spriteImage.sprite = Closed;
        }
    }
}
