/*
 * On a left click, casts a ray from the main camera through the mouse. If the first hit is named
 * "Button" and the player is under 15 units from this object, it animates the press, plays the
 * click and calls GreenLaserDoor.LaserDeactivatedByButtons().
 */
using UnityEngine;

public class ButtonGreenLaser : MonoBehaviour
{
    public Transform player;

    public GreenLaserDoorScript GreenLaserDoor;
    public Animator Button;

    public AudioSource audioDevice;
    public AudioClip aud_ButtonClick;

    void Start()
    {
        audioDevice = gameObject.GetComponent<AudioSource>();
    }

    void Update ()
    {
            if (Input.GetMouseButtonDown(0))
            {
                RaycastHit hit;
                Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
                if (Physics.Raycast(ray, out hit))
                {
                // The hit is matched by name, and the distance is measured to this script's object
                // rather than to the hit point.
                if (hit.transform.name == "Button" & Vector3.Distance(player.position, gameObject.transform.position) < 15f)
                {
                    Button.SetTrigger("Pressed");
                    audioDevice.PlayOneShot(aud_ButtonClick);
                    GreenLaserDoor.LaserDeactivatedByButtons();
                }
            }
        }		
	}
}
