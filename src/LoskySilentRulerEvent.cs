/*
 * Counts down a random 80–140 s wait, paused whenever any of the eleven events is active. It then
 * rings the bell, waits 3 s, logs its start and shows the shared box for 5 s, and it logs its end
 * once its active time is spent. Ending re-rolls its own timers and all ten siblings' waits. The
 * siblings, EventBox and an AudioSource on this object must be set before the first Update.
 */
using UnityEngine;

/// <summary>
/// Same timing as the other events: bell, a 3 s delay, then Baldi silent for 60–120 s.
/// </summary>
public class LoskySilentRulerEvent : MonoBehaviour
{
    public float waitTime;
    public bool LoskySilentRulerEventActive;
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
    public BonusTimeEvent BonusTimeEvent;
    public LaserDoorEvent LaserDoorEvent;
    public FloodEvent FloodEvent;
    public VendingMachineChangeEvent VendingMachineChangeEvent;
    public PartyEvent PartyEvent;
    public CallingMariiEvent CallingMariiEvent;

    void Start()
    {
        audioDevice = GetComponent<AudioSource>();
        waitTime = Random.Range(80f, 140f);
        // ActiveTime is at least 60 s, so the box's 5 s always ends before the event does.
        ActiveTime = Random.Range(60f, 120f);
        EventStarting = 3f;
        EventBoxDelay = 5f;
    }

    void Update()
    {
        // Every & operand is evaluated, so all ten sibling references are dereferenced each frame.
        // A single active event anywhere stops this wait.
        if (waitTime > 0f & LoskySilentRulerEventActive == false & this.FogEvent.FogEventActive == false & this.MelanieDayOffEvent.MelanieDayOffEventActive == false & this.MovingDoorBroke.MovingDoorBrokeEventActive == false & this.PowerOutageEvent.PowerOutageEventActive == false & this.BonusTimeEvent.BonusTimeEventActive == false & this.LaserDoorEvent.LaserDoorEventActive == false & this.FloodEvent.FloodEventActive == false & this.VendingMachineChangeEvent.vendingMachineChangeEventActive == false & this.PartyEvent.PartyEventActive == false & this.CallingMariiEvent.CallingMariiEventActive == false)
        {
            waitTime -= Time.deltaTime;
        }

        // This runs in the frame the wait reaches 0 or below, and the bell plays only on that
        // transition.
        if (waitTime <= 0f & !LoskySilentRulerEventActive)
        {
            LoskySilentRulerEventActive = true;
            audioDevice.PlayOneShot(EventBell);
        }

        // The 3 s lead-in begins ticking in that same frame and lasts about 180 frames at 1/60 s.
        if (LoskySilentRulerEventActive & EventStarting > 0f)
        {
            EventStarting -= Time.deltaTime;
        }

        // started stays true until EventEnd, so EventStart runs once per cycle.
        if (LoskySilentRulerEventActive & EventStarting <= 0f & !started)
        {
            started = true;
            EventStart();
        }

        if (LoskySilentRulerEventActive & EventStarting <= 0f & EventBoxDelay > 0f)
        {
            EventBox.SetActive(true);
            EventBoxDelay -= Time.deltaTime;
        }

        // After the 5 s, the shared box is hidden again on every frame this event stays active.
        if (LoskySilentRulerEventActive & EventStarting <= 0f & EventBoxDelay <= 0f)
        {
            EventBox.SetActive(false);
        }

        if (LoskySilentRulerEventActive & EventStarting <= 0f & ActiveTime > 0f)
        {
            ActiveTime -= Time.deltaTime;
        }

        // With ActiveTime at 75, the end comes about 78 s after the bell. Reset then clears the
        // flag, so this block cannot run twice.
        if (LoskySilentRulerEventActive & EventStarting <= 0f & ActiveTime <= 0f & started)
        {
            started = false;
            EventEnd();
        }
    }

    /// <summary>
    /// Holds the bell while timeScale is 0 and resumes it at any positive timeScale.
    /// </summary>
    void LateUpdate()
    {
        if (audioDevice.isPlaying & Time.timeScale == 0f)
        {
            audioDevice.Pause();
        }
        else if (Time.timeScale > 0f)
        {
            audioDevice.UnPause();
        }
    }

    void EventStart()
    {
        Debug.Log("LoskySilentRuler event begins.");
    }

    void EventEnd()
    {
        Debug.Log("LoskySilentRuler event ends.");
        Reset();
    }

    /// <summary>
    /// Own timers return to their start values. Only the siblings' waits are re-rolled, not their
    /// active times or flags.
    /// </summary>
    void Reset()
    {
        waitTime = Random.Range(80f, 140f);
        ActiveTime = Random.Range(60f, 120f);
        EventStarting = 3f;
        EventBoxDelay = 5f;
        FogEvent.waitTime = Random.Range(80f, 140f);
        MelanieDayOffEvent.waitTime = Random.Range(80f, 140f);
        MovingDoorBroke.waitTime = Random.Range(80f, 140f);
        PowerOutageEvent.waitTime = Random.Range(80f, 140f);
        BonusTimeEvent.waitTime = Random.Range(80f, 140f);
        LaserDoorEvent.waitTime = Random.Range(80f, 140f);
        FloodEvent.waitTime = Random.Range(80f, 140f);
        VendingMachineChangeEvent.waitTime = Random.Range(80f, 140f);
        PartyEvent.waitTime = Random.Range(80f, 140f);
        CallingMariiEvent.waitTime = Random.Range(80f, 140f);
        LoskySilentRulerEventActive = false;
    }
}
