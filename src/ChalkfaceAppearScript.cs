/*
 * Drives a NavMeshAgent toward the player while Appeared is set; ChalkfaceSpawningScript sets it
 * when its timer ends. On touching the player, it performs one of two randomly chosen mischiefs,
 * laughs, and warps back to where it started. Reset clears Appeared and rolls a new mischief, so
 * each appearance acts only once.
 */
using UnityEngine;
using UnityEngine.AI;

public class ChalkfaceAppearScript : MonoBehaviour {

    public float coolDown;
    Vector3 origin;
    public float MischiefChooser;

    public bool Appeared;
    public GameObject sprite;

    public Transform player;
    public BaldiScript baldiScript;
    public MariiScript mariiScript;

    public GameControllerScript gc;
    public AudioSource audioDevice;
    public AudioClip aud_Laugh;

    NavMeshAgent agent;


    void Start ()
    {
        agent = GetComponent<NavMeshAgent>();
        audioDevice = GetComponent<AudioSource>();
        Appeared = false;
        origin = gameObject.transform.position;
        // The int overload excludes the upper bound, so this yields 1 or 2, compared against 1f
        // and 2f below.
        MischiefChooser = Random.Range(1, 3);
	}
	
	void Update ()
    {
        if (coolDown > 0)
        {
            coolDown -= 1f * Time.deltaTime;
        }

        if (Appeared == true)
        {
            sprite.SetActive(true);
            // The destination is refreshed every frame while appeared, so the agent follows a
            // moving player.
            TargetPlayer();
        }
        else
        {
            sprite.SetActive(false);
        }
	}

    private void TargetPlayer()
    {
        agent.SetDestination(player.position);
        coolDown = 1f;
    }

    void OnTriggerStay(Collider other)
    {
        if (other.tag == "Player" & Appeared == true)
        {
            if (MischiefChooser == 1f)
            {
                // With all five slots empty there is nothing to take, so mischief 1 falls back to
                // making Baldi and Marii hear the player.
                if (gc.item[0] == 0 & gc.item[1] == 0 & gc.item[2] == 0 & gc.item[3] == 0 & gc.item[4] == 0)
                {
                    if (baldiScript.isActiveAndEnabled)
                        baldiScript.Hear(player.transform.position, 1f);
                    if (mariiScript.isActiveAndEnabled)
                        mariiScript.Hear(player.transform.position, 1f);
                }
                else
                {
                    // Rerolls until it hits a filled slot; the check above proves one exists, so
                    // the loop ends. RoundToInt over 0–4 gives slots 0 and 4 half the chance of
                    // slots 1–3.
                    int t = Mathf.RoundToInt(Random.Range(0f, 4f));
                    while (gc.item[t] == 0)
                    {
                        t = Mathf.RoundToInt(Random.Range(0f, 4f));
                    }
                    gc.LoseItem(t);
                }
            }
            else if (MischiefChooser == 2f)
            {
                if (baldiScript.isActiveAndEnabled)
                    baldiScript.Hear(player.transform.position, 1f);
                if (mariiScript.isActiveAndEnabled)
                    mariiScript.Hear(player.transform.position, 1f);    
            }
            audioDevice.PlayOneShot(aud_Laugh);
            Reset();
        }
    }

    public void Reset()
    {
        // Warp teleports the agent home instead of pathing there.
        agent.Warp(origin);
        Appeared = false;
        MischiefChooser = Random.Range(1, 3);
    }
}
