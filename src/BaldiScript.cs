/*
 * Follows heard sounds unless an anti-hearing timer is running, and walks to its party place on
 * request. Each frame it grades its distance to the player into ColyderpStage, from 1 to 4.
 */
using UnityEngine;
using UnityEngine.AI;

public class BaldiScript : MonoBehaviour
{
    public float antiHearingTime;
    public float ColyderpStage;
    public Transform player;
    public Transform BaldiStandPlace;
    private NavMeshAgent agent;

    void Start()
    {
        agent = GetComponent<NavMeshAgent>();
    }

    void Update()
    {
        // The timer stops at or below 0, which is also the point where Hear accepts sounds again.
        if (antiHearingTime > 0f)
        {
            antiHearingTime -= Time.deltaTime;
        }
        // Colyderp's doll warns of Baldi by distance: stage 1 over 150 units away, 2 over 100,
        // 3 over 50, 4 within 50.
        float distance = (transform.position - player.position).magnitude;
        // A distance on a boundary falls into the nearer stage: exactly 150 is stage 2 and exactly
        // 50 is stage 4.
        if (distance > 150f)
        {
            ColyderpStage = 1f;
        }
        else if (distance > 100f)
        {
            ColyderpStage = 2f;
        }
        else if (distance > 50f)
        {
            ColyderpStage = 3f;
        }
        else
        {
            ColyderpStage = 4f;
        }
    }

    /// <summary>
    /// Goes to the heard position unless the anti-hearing runs.
    /// </summary>
    public void Hear(Vector3 soundLocation, float priority)
    {
        if (antiHearingTime <= 0f)
        {
            agent.SetDestination(soundLocation);
        }
    }

    /// <summary>
    /// Replaces any time left rather than adding to it.
    /// </summary>
    public void ActivateAntiHearing(float t)
    {
        antiHearingTime = t;
    }

    public void BaldiGoParty()
    {
        agent.SetDestination(BaldiStandPlace.position);
    }
}
