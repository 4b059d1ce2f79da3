/*
 * Moves a NavMeshAgent character between wander targets and a party spot, and drops bear traps on
 * a timer. Update ticks the repath cooldown and the trap timer, and sets the speed from the flood
 * event. FixedUpdate repaths once the agent has nearly stopped, heading to the party spot while
 * the party event has started.
 */
using System;
using UnityEngine;
using UnityEngine.AI;

public class PlandyScript : MonoBehaviour
{
	private void Start()
	{
		this.agent = base.GetComponent<NavMeshAgent>();
		this.PlaceTimer = UnityEngine.Random.Range(50f, 80f);
	}

    private void Update()
    {
        if (this.coolDown > 0f)
        {
            this.coolDown -= 1f * Time.deltaTime;
        }
        // The trap timer runs only while this character is more than 20 units from the player and
        // no party has started.
        if ((base.transform.position - this.player.position).magnitude > 20f && !this.PartyEvent.started && this.PlaceTimer > 0f)
        {
            this.PlaceTimer -= 1f * Time.deltaTime;
        }
        if (this.PlaceTimer <= 0f)
        {
            // Each new trap receives the player script, and the next trap then waits 60 to 90
            // seconds.
            UnityEngine.Object.Instantiate<GameObject>(this.BearTrap, this.BearTrapPlacer.position, base.transform.rotation).GetComponent<BeartrapScript>().player = this.playerScript;
            this.PlaceTimer = UnityEngine.Random.Range(60f, 90f);
        }
        if (this.FloodEvent.started)
        {
            this.agent.speed = 18f;
            return;
        }
        if (!this.FloodEvent.started)
        {
            this.agent.speed = 23f;
        }
    }

	private void FixedUpdate()
	{
		// The 1-second coolDown after each repath keeps an agent that has just started moving,
		// still below speed 1, from getting a new path every physics step.
		if (this.agent.velocity.magnitude <= 1f && this.coolDown <= 0f)
		{
			if (this.PartyEvent.started)
			{
				this.PlandyGoParty();
				return;
			}
			this.Wander();
		}
	}

	private void Wander()
	{
		this.wanderer.GetNewTarget();
		// wanderTarget is read only after GetNewTarget has returned.
		this.agent.SetDestination(this.wanderTarget.position);
		this.coolDown = 1f;
	}

	public void PlandyGoParty()
	{
		this.agent.SetDestination(this.PlandyStandPlace.position);
		this.coolDown = 1f;
	}

	public float coolDown;

	public float PlaceTimer;

	public AILocationSelectorScript wanderer;

	public Transform wanderTarget;

	public Transform player;

	public Transform PlandyStandPlace;

	public Transform BearTrapPlacer;

	public PlayerScript playerScript;

	public FloodEvent FloodEvent;

	public PartyEvent PartyEvent;

	private NavMeshAgent agent;

	public GameObject BearTrap;
}
