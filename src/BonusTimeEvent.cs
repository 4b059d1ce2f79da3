/*
 * A timed event whose waitTime counts down only while it and the ten other listed events are idle.
 * When waitTime runs out it rings a bell, waits EventStarting (3 s), then starts looped music and
 * shows the fifteen bonus objects. EventBox is shown for the first 5 s after the start, while
 * ActiveTime (60–120 s) runs alongside it. When ActiveTime runs out, the objects are hidden, the
 * music stops, and Reset gives this event and every other listed event a new 80–140 s waitTime.
 * The started flag makes EventStart and EventEnd run once per cycle.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class BonusTimeEvent : MonoBehaviour
{
    public float waitTime;
    public bool BonusTimeEventActive;
    public float ActiveTime;
    public float EventStarting;
    public float EventBoxDelay;
    public bool started;
    public GameObject EventBox;

    public AudioSource audioDevice;
    public AudioClip[] EventMusic = new AudioClip[4];
    public AudioClip EventBell;

    public GameObject BonusQuarter1;
    public GameObject BonusQuarter2;
    public GameObject BonusQuarter3;
    public GameObject BonusQuarter4;
    public GameObject BonusQuarter5;
    public GameObject BonusQuarter6;
    public GameObject BonusQuarter7;
    public GameObject BonusQuarter8;
    public GameObject BonusQuarter9;
    public GameObject BonusQuarter10;
    public GameObject BonusQuarter11;
    public GameObject BonusQuarter12;
    public GameObject BonusQuarter13;
    public GameObject BonusQuarter14;
    public GameObject BonusQuarter15;

    public FogEvent FogEvent;
    public MelanieDayOffEvent MelanieDayOffEvent;
    public MovingDoorBroke MovingDoorBroke;
    public PowerOutageEvent PowerOutageEvent;
    public LoskySilentRulerEvent LoskySilentRulerEvent;
    public LaserDoorEvent LaserDoorEvent;
    public FloodEvent FloodEvent;
    public VendingMachineChangeEvent VendingMachineChangeEvent;
    public PartyEvent PartyEvent;
    public CallingMariiEvent CallingMariiEvent;

    void Start()
    {
        audioDevice = GetComponent<AudioSource>();
        waitTime = Random.Range(80f, 140f);
        ActiveTime = Random.Range(60f, 120f);
        EventStarting = 3f;
        EventBoxDelay = 5f;
    }

    void Update()
    {
        // Timers use scaled deltaTime, so they stop while the game is paused; the & chain keeps
        // this countdown still while any other listed event is active.
        if (waitTime > 0f & BonusTimeEventActive == false & this.MelanieDayOffEvent.MelanieDayOffEventActive == false & this.FogEvent.FogEventActive == false & this.MovingDoorBroke.MovingDoorBrokeEventActive == false & this.PowerOutageEvent.PowerOutageEventActive == false & this.LoskySilentRulerEvent.LoskySilentRulerEventActive == false & this.LaserDoorEvent.LaserDoorEventActive == false & this.FloodEvent.FloodEventActive == false & this.VendingMachineChangeEvent.vendingMachineChangeEventActive == false & this.PartyEvent.PartyEventActive == false & this.CallingMariiEvent.CallingMariiEventActive == false)
        {
            waitTime -= Time.deltaTime;
        }

        // Tested after the decrement, so the bell rings in the same frame waitTime crosses zero,
        // and EventStarting also begins counting in that frame.
        if (waitTime <= 0f & BonusTimeEventActive == false)
        {
            BonusTimeEventActive = true;
            audioDevice.PlayOneShot(EventBell);
        }

        if (BonusTimeEventActive & EventStarting > 0f)
        {
            EventStarting -= Time.deltaTime;
        }

        // started is set only here, so EventStart runs once; it is cleared again just before
        // EventEnd.
        if (BonusTimeEventActive & EventStarting <= 0f & !started)
        {
            started = true;
            EventStart();
        }

        // EventBox and ActiveTime both begin counting once EventStarting reaches zero. With
        // ActiveTime 60 s, the box hides after 5 s while the event runs 55 s more.
        if (BonusTimeEventActive & EventStarting <= 0f & EventBoxDelay > 0f)
        {
            EventBox.SetActive(true);
            EventBoxDelay -= Time.deltaTime;
        }

        if (BonusTimeEventActive & EventStarting <= 0f & EventBoxDelay <= 0f)
        {
            EventBox.SetActive(false);
        }

        if (BonusTimeEventActive & EventStarting <= 0f & ActiveTime > 0f)
        {
            ActiveTime -= Time.deltaTime;
        }
        
        if (BonusTimeEventActive & EventStarting <= 0f & ActiveTime <= 0f & started)
        {
            started = false;
            EventEnd();
        }
	}

    void LateUpdate()
    {
        // Keeps the event music and bell paused while timeScale is zero and resumes them as soon
        // as time runs again.
        if (audioDevice.isPlaying & Time.timeScale == 0f)
        {
            audioDevice.Pause();
        }
        else if (Time.timeScale > 0f)
        {
            audioDevice.UnPause();
        }
    }

    IEnumerator BonusStarts()
    {
        // RoundToInt over 0–3 yields indexes 0..3, but the ends get half the chance. Index 0
        // covers [0, 0.5) and index 3 covers [2.5, 3], so clips 1 and 2 play about twice as often
        // as clips 0 or 3.
        int t = Mathf.RoundToInt(Random.Range(0f, 3f));
        audioDevice.clip = EventMusic[t];
        audioDevice.loop = true;
        audioDevice.Play();
        BonusQuarter1.SetActive(true);
        BonusQuarter2.SetActive(true);
        BonusQuarter3.SetActive(true);
        BonusQuarter4.SetActive(true);
        BonusQuarter5.SetActive(true);
        BonusQuarter6.SetActive(true);
        BonusQuarter7.SetActive(true);
        BonusQuarter8.SetActive(true);
        BonusQuarter9.SetActive(true);
        BonusQuarter10.SetActive(true);
        BonusQuarter11.SetActive(true);
        BonusQuarter12.SetActive(true);
        BonusQuarter13.SetActive(true);
        BonusQuarter14.SetActive(true);
        BonusQuarter15.SetActive(true);
        // Nothing yields before this, so StartCoroutine runs the whole body at once, before
        // EventStart logs.
        yield break;
    }

    IEnumerator BonusEnds()
    {
        BonusQuarter1.SetActive(false);
        BonusQuarter2.SetActive(false);
        BonusQuarter3.SetActive(false);
        BonusQuarter4.SetActive(false);
        BonusQuarter5.SetActive(false);
        BonusQuarter6.SetActive(false);
        BonusQuarter7.SetActive(false);
        BonusQuarter8.SetActive(false);
        BonusQuarter9.SetActive(false);
        BonusQuarter10.SetActive(false);
        BonusQuarter11.SetActive(false);
        BonusQuarter12.SetActive(false);
        BonusQuarter13.SetActive(false);
        BonusQuarter14.SetActive(false);
        BonusQuarter15.SetActive(false);
        audioDevice.loop = false;
        audioDevice.Stop();
        yield break;
    }

    void EventStart()
    {
        StartCoroutine(BonusStarts());
        Debug.Log("BonusTime event begins.");
    }

    void EventEnd()
    {
        StartCoroutine(BonusEnds());
        Debug.Log("BonusTime event ends.");
        // BonusEnds has already finished synchronously, so the objects are hidden and the music
        // stopped before the flags are reset.
        Reset();
    }

    void Reset()
    {
        // Fresh random durations for the next cycle; EventStarting and EventBoxDelay return to 3 s
        // and 5 s.
        waitTime = Random.Range(80f, 140f);
        ActiveTime = Random.Range(60f, 120f);
        EventStarting = 3f;
        EventBoxDelay = 5f;
        // Each other listed event also gets a new 80–140 s waitTime, so its countdown restarts
        // from this moment.
        FogEvent.waitTime = Random.Range(80f, 140f);
        MelanieDayOffEvent.waitTime = Random.Range(80f, 140f);
        MovingDoorBroke.waitTime = Random.Range(80f, 140f);
        PowerOutageEvent.waitTime = Random.Range(80f, 140f);
        LoskySilentRulerEvent.waitTime = Random.Range(80f, 140f);
        LaserDoorEvent.waitTime = Random.Range(80f, 140f);
        FloodEvent.waitTime = Random.Range(80f, 140f);
        VendingMachineChangeEvent.waitTime = Random.Range(80f, 140f);
        PartyEvent.waitTime = Random.Range(80f, 140f);
        CallingMariiEvent.waitTime = Random.Range(80f, 140f);
        // Cleared last; since waitTime is now positive, the countdown at the top of Update resumes
        // next frame.
        BonusTimeEventActive = false;
    }

}
