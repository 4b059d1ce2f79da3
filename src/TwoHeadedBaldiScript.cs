/*
 * Wanders the school with a NavMeshAgent. When it has a clear line to the player within 110 units,
 * it shouts and reports the player's position to Baldi, at most once every 20 seconds. Whenever it
 * has nearly stopped, it picks a new destination: the party stand place during the party event,
 * otherwise a random target from the wanderer. Its speed is 12 during the flood event and 20
 * otherwise.
 */
using UnityEngine;
using UnityEngine.AI;

public class TwoHeadedBaldiScript : MonoBehaviour
{
    public float coolDown;
    public float tellCool;
    public Transform wanderTarget;
    public Transform player;
    public Transform TwoHeadedBaldiStandPlace;
    public AILocationSelectorScript wanderer;
    public FloodEvent FloodEvent;
    public PartyEvent PartyEvent;
    public BaldiScript baldiScript;
    private NavMeshAgent agent;
    public AudioSource audioDevice;
    public AudioClip aud_OverHere;

    // Start is called before the first frame update
    void Start()
    {
        agent = GetComponent<NavMeshAgent>();
        audioDevice = GetComponent<AudioSource>();
        Wander();
    }

    // Update is called once per frame
    void Update()
    {
        if(coolDown > 0)
        {
            coolDown -= 1f * Time.deltaTime;
        }
        if(tellCool > 0)
        {
            tellCool -= 1f * Time.deltaTime;
        }
        if(FloodEvent.started)
        {
            agent.speed = 12f;
        }
        else if(!FloodEvent.started)
        {
            agent.speed = 20f;
        }
    }
    private void FixedUpdate()
    {
        Vector3 direction = player.position - transform.position;
        RaycastHit hit;
        if (Physics.Raycast(transform.position + Vector3.up * 2f, direction, out hit, Mathf.Infinity, 3, QueryTriggerInteraction.Ignore) &&
                   hit.transform.tag == "Player" && (transform.position - player.position).magnitude <= 110 && tellCool <= 0)
        {
            audioDevice.PlayOneShot(aud_OverHere);
            // Baldi only hears the report while that component is active and enabled; the shout
            // and the 20-second cooldown happen either way.
            if (baldiScript.isActiveAndEnabled)
            {
                baldiScript.Hear(player.transform.position, 1f);
            }
            tellCool = 20f;
        }
        // A speed at or below 1 means it has arrived or is stuck; coolDown gives a new path one
        // second to build speed before it is judged stopped.
        if (agent.velocity.magnitude <= 1f && coolDown <= 0f)
        {
            if (PartyEvent.started)
            {
                TwoHeadedBaldiGoParty();
            }
            else
            {
                Wander();
            }
        }
    }
    void Wander()
    {
        wanderer.GetNewTarget();
        agent.SetDestination(wanderTarget.position);
        coolDown = 1f;
    }
    public void TwoHeadedBaldiGoParty()
    {
        agent.SetDestination(TwoHeadedBaldiStandPlace.position);
        coolDown = 1f;
    }
}
