/*
 * Keeps a laser barrier up except when it is disabled by button presses for 20 seconds or for the
 * whole time LaserDoorEvent.started is true. Update manages the LaserDeactivated flag and its
 * timer, and FixedUpdate shows or hides the barrier from that flag.
 */
using UnityEngine;

public class GreenLaserDoorScript : MonoBehaviour
{
    public bool LaserDeactivated;
    public float LaserDeactivateTimer;
    public LaserDoorEvent LaserDoorEvent;
    public GameObject LaserBarrier;

    public AudioSource audioDevice;
    public AudioClip LaserSound;
    
    void Start()
    {
        audioDevice = GetComponent<AudioSource>();
        LaserDeactivated = false;
    }

    void Update()
    {
        // The timer only runs while the event is not started, so a button disable made earlier
        // resumes counting after the event ends.
        if(LaserDeactivateTimer > 0 && LaserDeactivated == true && LaserDoorEvent.started == false){
            LaserDeactivateTimer -= 1 * Time.deltaTime;
        }
        // When the event ends with the timer at 0 or below, this fires on the next frame: the
        // sound plays and the barrier comes back.
        if(LaserDeactivateTimer <= 0 && LaserDeactivated == true && LaserDoorEvent.started == false){
            audioDevice.PlayOneShot(LaserSound);
            LaserDeactivated = false;
        }
        // While the event runs, the flag is forced true, so the barrier stays off for the whole
        // event.
        if(LaserDoorEvent.started == true && LaserDeactivated == false){
            LaserDeactivated = true;
        }
        else if(LaserDoorEvent.started == false && LaserDeactivated == false){
            LaserDeactivated = false;
        }
    }
    void FixedUpdate(){
        if(LaserDeactivated == true){
            LaserBarrier.SetActive(false);
        }
        else if(LaserDeactivated == false){
            LaserBarrier.SetActive(true);
        }
    }
    /// <summary>
    /// Ignored during the event or while already disabled, so repeat presses do not extend the 20
    /// seconds or replay the sound.
    /// </summary>
    public void LaserDeactivatedByButtons() {
        if(LaserDoorEvent.started == false && LaserDeactivated == false)
        {
            audioDevice.PlayOneShot(LaserSound);
            LaserDeactivateTimer = 20f;
            LaserDeactivated = true;
        }
    }
}
