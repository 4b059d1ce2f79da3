/*
 * Walks this character's NavMeshAgent to PlaytimeStandPlace on request; Start must run before
 * PlaytimeGoParty, which otherwise has no agent.
 */
using UnityEngine;
using UnityEngine.AI;

public class PlaytimeScript : MonoBehaviour
{
    public Transform PlaytimeStandPlace;
    private NavMeshAgent agent;

    void Start()
    {
        agent = GetComponent<NavMeshAgent>();
    }

    public void PlaytimeGoParty()
    {
        agent.SetDestination(PlaytimeStandPlace.position);
    }
}
