/*
 * Runs a timed party event: a random countdown that pauses while any of the ten other listed
 * events is active, a bell, a 3-second lead-in, and then an active phase. In that phase each
 * character script is sent to its party spot and a notice box shows for 5 seconds. Update drives
 * every phase from waitTime, EventStarting, EventBoxDelay and ActiveTime, and started makes
 * EventStart and EventEnd fire once each. When the event ends, Reset rerolls this event's
 * countdown and every other event's countdown, so they all start over.
 */
using System;
using UnityEngine;
public class PartyEvent : MonoBehaviour
{
	private void Start()
	{
		this.audioDevice = base.GetComponent<AudioSource>();
		// The bell comes after 80 to 140 seconds of unblocked time, and the active phase then
		// lasts 60 to 120 seconds after the lead-in.
		this.waitTime = UnityEngine.Random.Range(80f, 140f);
		this.ActiveTime = UnityEngine.Random.Range(60f, 120f);
		this.EventStarting = 3f;
		this.EventBoxDelay = 5f;
	}

	private void Update()
	{
		// No countdown time passes here while this event or any listed event is active, so time
		// spent inside another event does not count toward the party.
		if (this.waitTime > 0f && !this.PartyEventActive && !this.FogEvent.FogEventActive && !this.MelanieDayOffEvent.MelanieDayOffEventActive && !this.MovingDoorBroke.MovingDoorBrokeEventActive && !this.PowerOutageEvent.PowerOutageEventActive && !this.LoskySilentRulerEvent.LoskySilentRulerEventActive && !this.BonusTimeEvent.BonusTimeEventActive && !this.LaserDoorEvent.LaserDoorEventActive && !this.FloodEvent.FloodEventActive && !this.VendingMachineChangeEvent.vendingMachineChangeEventActive && !this.CallingMariiEvent.CallingMariiEventActive)
		{
			this.waitTime -= Time.deltaTime;
		}
		if (this.waitTime <= 0f && !this.PartyEventActive)
		{
			this.PartyEventActive = true;
			this.audioDevice.PlayOneShot(this.EventBell);
		}
		// Worked example: with waitTime 100 and ActiveTime 90, the bell rings after 100 unblocked
		// seconds, EventStart runs at about 103, the box hides at about 108 and EventEnd runs at
		// about 193.
		if (this.PartyEventActive && this.EventStarting > 0f)
		{
			this.EventStarting -= Time.deltaTime;
		}
		// started stops EventStart from running again on later frames, and it is also what lets
		// the end check below fire once.
		if (this.PartyEventActive && this.EventStarting <= 0f && !this.started)
		{
			this.started = true;
			this.EventStart();
		}
		// The box is turned on every frame of its 5-second window, starting on the same frame as
		// EventStart.
		if (this.PartyEventActive && this.EventStarting <= 0f && this.EventBoxDelay > 0f)
		{
			this.EventBox.SetActive(true);
			this.EventBoxDelay -= Time.deltaTime;
		}
		if (this.PartyEventActive && this.EventStarting <= 0f && this.EventBoxDelay <= 0f)
		{
			this.EventBox.SetActive(false);
		}
		if (this.PartyEventActive && this.EventStarting <= 0f && this.ActiveTime > 0f)
		{
			this.ActiveTime -= Time.deltaTime;
		}
		// started is cleared here because Reset leaves it alone, and the next lead-in needs it
		// false to call EventStart again.
		if (this.PartyEventActive && this.EventStarting <= 0f && this.ActiveTime <= 0f && this.started)
		{
			this.started = false;
			this.EventEnd();
		}
	}

	private void LateUpdate()
	{
		// Pauses this source's sounds, such as the bell, while timeScale is zero, and resumes them
		// on any frame where it is positive.
		if (this.audioDevice.isPlaying && Time.timeScale == 0f)
		{
			this.audioDevice.Pause();
			return;
		}
		if (Time.timeScale > 0f)
		{
			this.audioDevice.UnPause();
		}
	}

	/// <summary>
	/// Principal and Sweep are called every time, while each other character is sent only if its
	/// component is active and enabled.
	/// </summary>
	private void EventStart()
	{
		this.EventStuff.SetActive(true);
		this.Present.SetActive(true);
		if (this.Baldi.isActiveAndEnabled)
		{
			this.Baldi.BaldiGoParty();
		}
		if (this.Playtime.isActiveAndEnabled)
		{
			this.Playtime.PlaytimeGoParty();
		}
		this.Principal.PrincipalGoParty();
		this.Sweep.SweepGoParty();
		if (this.Crafters.isActiveAndEnabled)
		{
			this.Crafters.CraftersGoParty();
		}
		if (this.TwoHeadedBaldi.isActiveAndEnabled)
		{
			this.TwoHeadedBaldi.TwoHeadedBaldiGoParty();
		}
		if (this.Gifttany.isActiveAndEnabled)
		{
			this.Gifttany.GifttanyGoParty();
		}
		if (this.Wilson.isActiveAndEnabled)
		{
			this.Wilson.WilsonGoParty();
		}
		if (this.Plandy.isActiveAndEnabled)
		{
			this.Plandy.PlandyGoParty();
		}
		Debug.Log("Party event begins.");
	}

	/// <summary>
	/// Sweep is the only character sent away here: it goes home if its active flag is false and
	/// wanders otherwise.
	/// </summary>
	private void EventEnd()
	{
		this.EventStuff.SetActive(false);
		this.Present.SetActive(false);
		if (!this.Sweep.active)
		{
			this.Sweep.GoHome();
		}
		else
		{
			this.Sweep.Wander();
		}
		Debug.Log("Party event ends.");
		// Reset runs last because it clears PartyEventActive, which switches off every phase check
		// in Update.
		this.Reset();
	}

	private void Reset()
	{
		this.waitTime = UnityEngine.Random.Range(80f, 140f);
		this.ActiveTime = UnityEngine.Random.Range(60f, 120f);
		this.EventStarting = 3f;
		this.EventBoxDelay = 5f;
		// Every other event gets a fresh 80 to 140 second wait once this event ends.
		this.FogEvent.waitTime = UnityEngine.Random.Range(80f, 140f);
		this.MelanieDayOffEvent.waitTime = UnityEngine.Random.Range(80f, 140f);
		this.MovingDoorBroke.waitTime = UnityEngine.Random.Range(80f, 140f);
		this.PowerOutageEvent.waitTime = UnityEngine.Random.Range(80f, 140f);
		this.LoskySilentRulerEvent.waitTime = UnityEngine.Random.Range(80f, 140f);
		this.BonusTimeEvent.waitTime = UnityEngine.Random.Range(80f, 140f);
		this.LaserDoorEvent.waitTime = UnityEngine.Random.Range(80f, 140f);
		this.FloodEvent.waitTime = UnityEngine.Random.Range(80f, 140f);
		this.VendingMachineChangeEvent.waitTime = UnityEngine.Random.Range(80f, 140f);
		this.CallingMariiEvent.waitTime = UnityEngine.Random.Range(80f, 140f);
		this.PartyEventActive = false;
	}

	public float waitTime;

	public bool PartyEventActive;

	public float ActiveTime;

	public float EventStarting;

	public float EventBoxDelay;

	public bool started;

	public GameObject EventBox;

	public AudioSource audioDevice;

	public AudioClip EventBell;

	public FogEvent FogEvent;

	public MelanieDayOffEvent MelanieDayOffEvent;

	public MovingDoorBroke MovingDoorBroke;

	public PowerOutageEvent PowerOutageEvent;

	public LoskySilentRulerEvent LoskySilentRulerEvent;

	public BonusTimeEvent BonusTimeEvent;

	public LaserDoorEvent LaserDoorEvent;

	public FloodEvent FloodEvent;

	public VendingMachineChangeEvent VendingMachineChangeEvent;

	public CallingMariiEvent CallingMariiEvent;

	public GameObject EventStuff;

	public GameObject Present;

	public BaldiScript Baldi;

	public PlaytimeScript Playtime;

	public PrincipalScript Principal;

	public SweepScript Sweep;

	public CraftersScript Crafters;

	public TwoHeadedBaldiScript TwoHeadedBaldi;

	public GifttanyScript Gifttany;

	public WilsonScript Wilson;

	public PlandyScript Plandy;
}
