/*
 * Walks this character's NavMeshAgent to PrincipalStandPlace on request; Start must run before
 * PrincipalGoParty, which otherwise has no agent.
 */
using UnityEngine;
using UnityEngine.AI;

public class PrincipalScript : MonoBehaviour
{
    public Transform PrincipalStandPlace;
    private NavMeshAgent agent;

    void Start()
    {
        agent = GetComponent<NavMeshAgent>();
    }

    public void PrincipalGoParty()
    {
        agent.SetDestination(PrincipalStandPlace.position);
    }
}
