/*
 * Keeps this object 16 units above the player; Start's placement without the offset lasts only
 * until the first Update.
 */
using UnityEngine;

public class ColyderpDollDetectorScript : MonoBehaviour
{
    public Transform player;
    void Start ()
    {
        transform.position = player.position;
    }
	
	void Update ()
    {
        transform.position = player.position + new Vector3(0f, 16f, 0f);
    }
}
