using UnityEngine;

/// <summary>
/// Random flood event: it waits, rings a bell, pauses 3 s, raises water for 60–120 s, then drains.
/// </summary>
public class FloodEvent : MonoBehaviour
{
    //Variables to store waiting time and if the event is active.
    public float waitTime;
    public bool FloodEventActive;
    
    //Variables to define how long the event stays active and an delay before it starts.
    public float ActiveTime;
    public float EventStarting, EventBoxDelay;
    public bool started;

    // Animation variables
    public float FloodDisappearDelay;
    public bool FloodDrained;
    public GameObject EventBox, Flood;
    public Animator Flooded;

    //Audio variables
    public AudioSource audioDevice;
    public AudioClip EventBell, FloodIntro, FloodLoop, FloodOutro;

    //Other event variables

    public FogEvent FogEvent;
    public MelanieDayOffEvent MelanieDayOffEvent;
    public MovingDoorBroke MovingDoorBroke;
    public PowerOutageEvent PowerOutageEvent;
    public LoskySilentRulerEvent LoskySilentRulerEvent;
    public BonusTimeEvent BonusTimeEvent;
    public LaserDoorEvent LaserDoorEvent;
    public VendingMachineChangeEvent VendingMachineChangeEvent;
    public PartyEvent PartyEvent;
    public CallingMariiEvent CallingMariiEvent;
    


    void Start()
    {
        //setup variables and random wait time before the event happens.
        audioDevice = GetComponent<AudioSource>();
        // Both timers are random. For example, a roll of 100 means the flood starts after 100 s of
        // event-free play.
        waitTime = Random.Range(80f, 140f);
        ActiveTime = Random.Range(60f, 120f);
        FloodDrained = false;

        // EventStart sets this to 5 s, which replaces the 4 s used here.
        FloodDisappearDelay = 4f;
        EventStarting = 3f;
        EventBoxDelay = 5f;
    }

    // Update is called once per frame
    void Update()
    {
        //Preparing for the event to start by counting down.

        if(waitTime > 0 && !FloodEventActive && !MelanieDayOffEvent.MelanieDayOffEventActive && !FogEvent.FogEventActive && !PowerOutageEvent.PowerOutageEventActive && !LoskySilentRulerEvent.LoskySilentRulerEventActive && !MovingDoorBroke.MovingDoorBrokeEventActive && !BonusTimeEvent.BonusTimeEventActive && !LaserDoorEvent.LaserDoorEventActive && !VendingMachineChangeEvent.vendingMachineChangeEventActive && !PartyEvent.PartyEventActive && !CallingMariiEvent.CallingMariiEventActive){
            waitTime -= 1 * Time.deltaTime;
        }

        //Start the event when timer runs out and play bell.
        if(waitTime <= 0 && !FloodEventActive)
        {
            FloodEventActive = true;
            audioDevice.PlayOneShot(EventBell);
        }

        //Delay before event really starts so it makes a little sense.
        if(FloodEventActive && EventStarting > 0)
        {
            EventStarting -= 1 * Time.deltaTime;
        }

        //Play Flood intro theme and flood rise animation.
        if(FloodEventActive && EventStarting <= 0 && !started)
        {
            started = true;
            EventStart();
        }

        //Show event text when everything is ready
        if(FloodEventActive && EventStarting <= 0 && EventBoxDelay > 0)
        {
            EventBox.SetActive(true);
            EventBoxDelay -= 1 * Time.deltaTime;
        }
        if(FloodEventActive && EventStarting <= 0 && EventBoxDelay <= 0)
        {
            EventBox.SetActive(false);
        }

        //The Event is active and counting down until it ends.
        if(FloodEventActive && EventStarting <= 0 && ActiveTime > 0)
        {
            ActiveTime -= 1 * Time.deltaTime;
        }

        //Time runs out: outro music starts playing, flood drains.
        if(FloodEventActive && EventStarting <= 0 && ActiveTime <= 0 && started)
        {
            started = false;
            EventEnd();
        }

        //Play loop music once the intro has finished
        PauseAudio();
        if(started == true && !audioDevice.isPlaying && Time.timeScale > 0)
        {
            audioDevice.clip = FloodLoop;
            audioDevice.loop = true;
            audioDevice.Play();
        }

        //Flood hides when the drain animation is completed.
        if(FloodDisappearDelay > 0 && FloodDrained)
        {
            FloodDisappearDelay -= 1 * Time.deltaTime;
        }
        if(FloodDisappearDelay <= 0 && FloodDrained == true)
        {
            Flood.SetActive(false);
            FloodDrained = false;
        }
    }

    private void PauseAudio() 
    {
        //Event audio pausing when timescale is 0
        if(audioDevice.isPlaying && Time.timeScale == 0)
        {
            audioDevice.Pause();
        }
        //Event continues when timescale is not 0
        else if(Time.timeScale > 0)
        {
            audioDevice.UnPause();
        }
    }

    //Event starts here. Flood rises and intro music starts.
    private void EventStart()
    {
        FloodDisappearDelay = 5f;

        audioDevice.clip = FloodIntro;
        audioDevice.loop = false;
        audioDevice.Play();


        Flood.SetActive(true);
        // The trigger name must match the Animator parameter exactly.
        Flooded.SetTrigger("FloodRise"); //Triggers the rising animation.

        Debug.Log("Flood event begins.");
    }

    //Event ends here. Flood drains and outro music plays.
    private void EventEnd()
    {
        audioDevice.clip = FloodOutro;
        audioDevice.loop = false;
        audioDevice.Play();


        Flooded.SetTrigger("FloodDrain");//Triggers the draining animation.
        // Setting this starts the hide countdown in Update.
        FloodDrained = true;

        Debug.Log("Flood event ends.");
        Reset();
    }

    //Resets the event with a new wait time, turns off the event and sets down event rules.
    void Reset()
    {
        waitTime = Random.Range(80f, 140f);
        ActiveTime = Random.Range(60f, 120f);
        EventStarting = 3f;
        EventBoxDelay = 5f;

        //Reset all other events
        FogEvent.waitTime = Random.Range(80f, 140f);
        MelanieDayOffEvent.waitTime = Random.Range(80f, 140f);
        MovingDoorBroke.waitTime = Random.Range(80f, 140f);
        PowerOutageEvent.waitTime = Random.Range(80f, 140f);
        LoskySilentRulerEvent.waitTime = Random.Range(80f, 140f);
        BonusTimeEvent.waitTime = Random.Range(80f, 140f);
        LaserDoorEvent.waitTime = Random.Range(80f, 140f);
        VendingMachineChangeEvent.waitTime = Random.Range(80f, 140f);
        PartyEvent.waitTime = Random.Range(80f, 140f);
        CallingMariiEvent.waitTime = Random.Range(80f, 140f);

        // This is cleared last, after every timer has been refilled for the next run.
        FloodEventActive = false;
    }
 
}
