using UnityEngine;
using UnityEngine.AI;

public class MariiScript : MonoBehaviour
{
    public Transform MariiSpawnPlace;
    private NavMeshAgent agent;

    // Awake, not Start: SpawnPoint is called right after her object is set active.
    void Awake()
    {
        agent = GetComponent<NavMeshAgent>();
    }

    public void SpawnPoint()
    {
        agent.Warp(MariiSpawnPlace.position);
    }

    public void Hear(Vector3 soundLocation, float priority)
    {
        agent.SetDestination(soundLocation);
    }
}
