/*
 * Keeps a short show timer alive while the player stands in this trigger during spoopMode. While
 * the timer runs, it shows Chalkface if its spawn chance is 6 or less. Once the timer lapses, it
 * fully resets the Chalkface.
 */
using UnityEngine;

public class ChalkfaceTriggerScript : MonoBehaviour {

    public float show;
    public GameObject Chalkface;

    public ChalkfaceSpawningScript chalkfaceSpawn;
    public GameControllerScript gc;
    public CharacterSpawnChanceScript characterSpawnChance;

    BoxCollider hitBox;

    void Start ()
    {
        hitBox = GetComponent<BoxCollider>();
	}
	
	void Update ()
    {
        // The decrement runs before the test, so the 0.1 s refresh from OnTriggerStay lasts about
        // 0.1 s past the last contact.
        ShowCheck();
        if (show > 0f)
        {
            if (characterSpawnChance.ChalkfaceSpawnChance <= 6f)
            {
                Chalkface.SetActive(true);
            }
            else if (characterSpawnChance.ChalkfaceSpawnChance > 6f)
            {
                Chalkface.SetActive(false);
            }
        }
        else if (show <= 0f)
        {
            // After the player is out for over 0.1 s, hide it, send Chalkface home and restart the
            // 15 s spawn timer with a new face.
            Chalkface.SetActive(false);
            chalkfaceSpawn.chalkfaceAppear.Reset();
            chalkfaceSpawn.SpawnTimer = 15f;
            chalkfaceSpawn.SoundLoop.SetActive(true);
            chalkfaceSpawn.Spawned = false;
            // This branch runs every frame while the player is away, so SpawnTimer stays pinned at
            // 15 s and id is rerolled each frame.
            chalkfaceSpawn.id = Mathf.RoundToInt(Random.Range(0f, 7f));
        }
        
    }

    void OnTriggerStay(Collider other)
    {
        if (gc.spoopMode == true & other.gameObject.CompareTag("Player"))
        {
            ShowTimer(0.1f);
        }
    }

    public void ShowTimer(float amount)
    {
        // Only raises show, so a longer pending value is never cut short.
        if (amount >= show)
        {
            show = amount;
        }
    }

    private void ShowCheck()
    {
        if (show > 0f)
        {
            show -= 1f * Time.deltaTime;
        }
    }
}
