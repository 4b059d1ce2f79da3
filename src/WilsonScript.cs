/*
 * Walks this character's NavMeshAgent to WilsonStandPlace on request; Start must run before
 * WilsonGoParty.
 */
using UnityEngine;
using UnityEngine.AI;

public class WilsonScript : MonoBehaviour
{
    public Transform WilsonStandPlace;
    private NavMeshAgent agent;

    void Start()
    {
        agent = GetComponent<NavMeshAgent>();
    }

    public void WilsonGoParty()
    {
        agent.SetDestination(WilsonStandPlace.position);
    }
}
