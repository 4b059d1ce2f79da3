/*
 * Steers a NavMeshAgent to one of three places: the wander target, the spot the object stood on
 * when Start ran, or SweepStandPlace. Start must run first, because it fetches the agent and
 * records that spot for GoHome.
 */
using UnityEngine;
using UnityEngine.AI;

public class SweepScript : MonoBehaviour
{
    // True while Gotta Sweep is out sweeping.
    public bool active;
    public Transform wanderTarget;
    public Transform SweepStandPlace;
    public AILocationSelectorScript wanderer;
    private Vector3 origin;
    private NavMeshAgent agent;

    void Start()
    {
        agent = GetComponent<NavMeshAgent>();
        origin = transform.position;
    }

    public void Wander()
    {
        wanderer.GetNewTarget();
        agent.SetDestination(wanderTarget.position);
    }

    public void GoHome()
    {
        agent.SetDestination(origin);
    }

    public void SweepGoParty()
    {
        agent.SetDestination(SweepStandPlace.position);
    }
}
