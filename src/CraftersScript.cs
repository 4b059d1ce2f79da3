/*
 * Walks its NavMeshAgent, fetched at Start, to CraftersStandPlace when CraftersGoParty is called.
 */
using UnityEngine;
using UnityEngine.AI;

public class CraftersScript : MonoBehaviour
{
    public Transform CraftersStandPlace;
    private NavMeshAgent agent;

    void Start()
    {
        agent = GetComponent<NavMeshAgent>();
    }

    public void CraftersGoParty()
    {
        agent.SetDestination(CraftersStandPlace.position);
    }
}
