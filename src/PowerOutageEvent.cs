/*
 * Runs a timed power-outage event through the same phases as the other events: a random countdown
 * paused while any listed event is active, a bell, a 3-second lead-in, an active phase with a
 * 5-second notice box, and an end that rerolls every event's countdown. Starting the outage makes
 * the ambient light black, turns on a flashlight object for the player and for each listed
 * character, and switches three HUD texts to white. Ending the outage reverses all of that. Update
 * drives the phases from waitTime, EventStarting, EventBoxDelay and ActiveTime, and started makes
 * EventStart and EventEnd fire once each.
 */
using System;
using System.Collections;
using UnityEngine;
public class PowerOutageEvent : MonoBehaviour
{
	private void Start()
	{
		this.audioDevice = base.GetComponent<AudioSource>();
		this.waitTime = UnityEngine.Random.Range(80f, 140f);
		this.ActiveTime = UnityEngine.Random.Range(60f, 120f);
		this.EventStarting = 3f;
		this.EventBoxDelay = 5f;
	}

	private void Update()
	{
		// No countdown time passes here while this event or any of the ten listed events is
		// active.
		if (this.waitTime > 0f && !this.PowerOutageEventActive && !this.MelanieDayOffEvent.MelanieDayOffEventActive && !this.FogEvent.FogEventActive && !this.MovingDoorBroke.MovingDoorBrokeEventActive && !this.LoskySilentRulerEvent.LoskySilentRulerEventActive && !this.BonusTimeEvent.BonusTimeEventActive && !this.LaserDoorEvent.LaserDoorEventActive && !this.FloodEvent.FloodEventActive && !this.VendingMachineChangeEvent.vendingMachineChangeEventActive && !this.PartyEvent.PartyEventActive && !this.CallingMariiEvent.CallingMariiEventActive)
		{
			this.waitTime -= Time.deltaTime;
		}
		// The bell plays 3 seconds before the outage itself, while the PowerOut clip plays later
		// from EventStart.
		if (this.waitTime <= 0f && !this.PowerOutageEventActive)
		{
			this.PowerOutageEventActive = true;
			this.audioDevice.PlayOneShot(this.EventBell);
		}
		if (this.PowerOutageEventActive && this.EventStarting > 0f)
		{
			this.EventStarting -= Time.deltaTime;
		}
		// started stops EventStart from repeating on later frames and lets the end check fire
		// once.
		if (this.PowerOutageEventActive && this.EventStarting <= 0f && !this.started)
		{
			this.started = true;
			this.EventStart();
		}
		// The notice box is turned on every frame for 5 seconds from the frame the outage starts,
		// and is then turned off every frame.
		if (this.PowerOutageEventActive && this.EventStarting <= 0f && this.EventBoxDelay > 0f)
		{
			this.EventBox.SetActive(true);
			this.EventBoxDelay -= Time.deltaTime;
		}
		if (this.PowerOutageEventActive && this.EventStarting <= 0f && this.EventBoxDelay <= 0f)
		{
			this.EventBox.SetActive(false);
		}
		// Worked example: with ActiveTime 75, the lights stay out for about 75 seconds after
		// EventStart, so the whole event from bell to PowerBack takes about 78 seconds.
		if (this.PowerOutageEventActive && this.EventStarting <= 0f && this.ActiveTime > 0f)
		{
			this.ActiveTime -= Time.deltaTime;
		}
		if (this.PowerOutageEventActive && this.EventStarting <= 0f && this.ActiveTime <= 0f && this.started)
		{
			// started is cleared here because Reset does not touch it, and the next outage needs
			// it false.
			this.started = false;
			this.EventEnd();
		}
	}

	private void LateUpdate()
	{
		// Pauses this source's clips while timeScale is zero and resumes them on any frame where
		// it is positive.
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
	/// There is no yield before the yield break, so StartCoroutine runs this whole body at once,
	/// inside EventStart's frame.
	/// </summary>
	private IEnumerator PowerOutageStart()
	{
		RenderSettings.ambientLight = Color.black;
		this.playerFlashlight.SetActive(true);
		this.LoskyFlashlight.SetActive(true);
		this.ArianaFlashlight.SetActive(true);
		this.MelanieFlashlight.SetActive(true);
		this.ArtistFlashlight.SetActive(true);
		this.SatanTacoFlashlight.SetActive(true);
		this.HattyFlashlight.SetActive(true);
		this.CCFlashlight.SetActive(true);
		this.TwoHeadedBaldiFlashlight.SetActive(true);
		this.GifttanyFlashlight.SetActive(true);
		this.WilsonFlashlight.SetActive(true);
		this.PlandyFlashlight.SetActive(true);
		// HUD text turns white so that it stays readable against the black ambient light.
		this.NoteBookText.notebookCount.color = Color.white;
		this.itemText.itemText.color = Color.white;
		this.jumpCountText.jumpCount.color = Color.white;
		yield break;
	}

	/// <summary>
	/// Undoes PowerOutageStart step for step, and it also finishes entirely inside the
	/// StartCoroutine call.
	/// </summary>
	private IEnumerator PowerOutageEnds()
	{
		this.playerFlashlight.SetActive(false);
		this.LoskyFlashlight.SetActive(false);
		this.ArianaFlashlight.SetActive(false);
		this.MelanieFlashlight.SetActive(false);
		this.ArtistFlashlight.SetActive(false);
		this.SatanTacoFlashlight.SetActive(false);
		this.HattyFlashlight.SetActive(false);
		this.CCFlashlight.SetActive(false);
		this.TwoHeadedBaldiFlashlight.SetActive(false);
		this.GifttanyFlashlight.SetActive(false);
		this.WilsonFlashlight.SetActive(false);
		this.PlandyFlashlight.SetActive(false);
		this.NoteBookText.notebookCount.color = Color.black;
		this.itemText.itemText.color = Color.black;
		this.jumpCountText.jumpCount.color = Color.black;
		// The ambient light is set to plain white, whatever value it had before the outage began.
		RenderSettings.ambientLight = Color.white;
		yield break;
	}

	private void EventStart()
	{
		base.StartCoroutine(this.PowerOutageStart());
		this.audioDevice.PlayOneShot(this.PowerOut);
		Debug.Log("PowerOutage event begins.");
	}

	private void EventEnd()
	{
		base.StartCoroutine(this.PowerOutageEnds());
		this.audioDevice.PlayOneShot(this.PowerBack);
		Debug.Log("PowerOutage event ends.");
		// Reset comes after the lights are restored, since that coroutine body has already
		// finished, and it clears PowerOutageEventActive to stop all phase checks.
		this.Reset();
	}

	private void Reset()
	{
		this.waitTime = UnityEngine.Random.Range(80f, 140f);
		this.ActiveTime = UnityEngine.Random.Range(60f, 120f);
		this.EventStarting = 3f;
		this.EventBoxDelay = 5f;
		// Every other event gets a fresh 80 to 140 second wait once the outage ends.
		this.FogEvent.waitTime = UnityEngine.Random.Range(80f, 140f);
		this.MelanieDayOffEvent.waitTime = UnityEngine.Random.Range(80f, 140f);
		this.MovingDoorBroke.waitTime = UnityEngine.Random.Range(80f, 140f);
		this.LoskySilentRulerEvent.waitTime = UnityEngine.Random.Range(80f, 140f);
		this.BonusTimeEvent.waitTime = UnityEngine.Random.Range(80f, 140f);
		this.LaserDoorEvent.waitTime = UnityEngine.Random.Range(80f, 140f);
		this.FloodEvent.waitTime = UnityEngine.Random.Range(80f, 140f);
		this.VendingMachineChangeEvent.waitTime = UnityEngine.Random.Range(80f, 140f);
		this.PartyEvent.waitTime = UnityEngine.Random.Range(80f, 140f);
		this.CallingMariiEvent.waitTime = UnityEngine.Random.Range(80f, 140f);
		this.PowerOutageEventActive = false;
	}

	public float waitTime;

	public bool PowerOutageEventActive;

	public float ActiveTime;

	public float EventStarting;

	public float EventBoxDelay;

	public bool started;

	public GameObject playerFlashlight;

	public GameObject LoskyFlashlight;

	public GameObject ArianaFlashlight;

	public GameObject MelanieFlashlight;

	public GameObject ArtistFlashlight;

	public GameObject SatanTacoFlashlight;

	public GameObject HattyFlashlight;

	public GameObject CCFlashlight;

	public GameObject TwoHeadedBaldiFlashlight;

	public GameObject GifttanyFlashlight;

	public GameObject WilsonFlashlight;

	public GameObject PlandyFlashlight;

	public GameObject EventBox;

	public GameControllerScript NoteBookText;

	public GameControllerScript itemText;

	public JumpRopeScript jumpCountText;

	public AudioSource audioDevice;

	public AudioClip EventBell;

	public AudioClip PowerOut;

	public AudioClip PowerBack;

	public FogEvent FogEvent;

	public MelanieDayOffEvent MelanieDayOffEvent;

	public MovingDoorBroke MovingDoorBroke;

	public LoskySilentRulerEvent LoskySilentRulerEvent;

	public BonusTimeEvent BonusTimeEvent;

	public LaserDoorEvent LaserDoorEvent;

	public FloodEvent FloodEvent;

	public VendingMachineChangeEvent VendingMachineChangeEvent;

	public PartyEvent PartyEvent;

	public CallingMariiEvent CallingMariiEvent;
}
