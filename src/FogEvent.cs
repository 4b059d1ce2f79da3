using System.Collections;
using UnityEngine;

/// <summary>
/// Random fog event with the same timing as the other events: wait, bell, 3 s delay, fog for 60–120
/// s.
/// </summary>
public class FogEvent : MonoBehaviour
{
    //Variables to store waiting time and if the event is active.
    public float waitTime;
    public bool FogEventActive;

    //Variables to define how long the event stays active and an delay before it starts.
    public float ActiveTime, EventStarting, EventBoxDelay;
    public bool started;

    public GameObject EventBox;

    public AudioSource audioDevice;
    public AudioClip EventBell;

    //Other event variables
    public MelanieDayOffEvent MelanieDayOff;
    public MovingDoorBroke MovingDoorBroke;
    public PowerOutageEvent PowerOutageEvent;
    public LoskySilentRulerEvent LoskySilentRulerEvent;
    public BonusTimeEvent BonusTimeEvent;
    public LaserDoorEvent LaserDoorEvent;
    public FloodEvent FloodEvent;
    public VendingMachineChangeEvent VendingMachineChangeEvent;
    public PartyEvent PartyEvent;
    public CallingMariiEvent CallingMariiEvent;

    
    //Defines fog properties
    const float fogDensity = .05f;
    const float fogSpeed = 0.025f;

    //define music - only to store music clips
    [SerializeField] public AudioSource audMan;
    [SerializeField] public AudioClip music;

    // Start is called before the first frame update
    void Start()
    {
        //setup variables and random wait time before the event happens.
        audioDevice = GetComponent<AudioSource>();
        
        //define audio source
        audMan = GetComponent<AudioSource>();
        waitTime = Random.Range(80f, 140f);
        ActiveTime = Random.Range(60f, 120f);
        EventStarting = 3f;
        EventBoxDelay = 5f;
    }

    // Update is called once per frame
    void Update()
    {
        //Preparing for the event to start by counting down.

        if(waitTime > 0 && !FogEventActive && !MelanieDayOff.MelanieDayOffEventActive && !MovingDoorBroke.MovingDoorBrokeEventActive && !PowerOutageEvent.PowerOutageEventActive && !LoskySilentRulerEvent.LoskySilentRulerEventActive && !BonusTimeEvent.BonusTimeEventActive && !LaserDoorEvent.LaserDoorEventActive && !FloodEvent.FloodEventActive && !VendingMachineChangeEvent.vendingMachineChangeEventActive && !PartyEvent.PartyEventActive && !CallingMariiEvent.CallingMariiEventActive){
            waitTime -= 1 * Time.deltaTime;
        }

        //Start the event when timer runs out and play bell.
        if(waitTime <= 0 && !FogEventActive)
        {
            FogEventActive = true;
            audioDevice.PlayOneShot(EventBell);
        }

        //Delay before event really starts so it makes a little sense.
        if(FogEventActive && EventStarting > 0)
        {
            EventStarting -= 1 * Time.deltaTime;
        }

        //Start the fog and music when the delay has passed.
        if(FogEventActive && EventStarting <= 0 && !started)
        {
            started = true;
            EventStart();
        }

        //Event interface animation
        if(FogEventActive && EventStarting <= 0 && EventBoxDelay > 0)
        {
            EventBox.SetActive(true);
            EventBoxDelay -= 1 * Time.deltaTime;
        }
        if(FogEventActive && EventStarting <= 0 && EventBoxDelay <= 0)
        {
            EventBox.SetActive(false);
        }

        //Event is active. Countdown until it ends.
        if(FogEventActive && EventStarting <= 0 && ActiveTime > 0)
        {
            ActiveTime -= 1 * Time.deltaTime;
        }

        //Event ends when timer ends.
        if(FogEventActive && EventStarting <= 0 && ActiveTime <= 0 && started)
        {
            started = false;
            EventEnd();
        }
    }

    private void LateUpdate() 
    {
        //Pause event when time is 0
        if(audioDevice.isPlaying && Time.timeScale == 0)
        {
            audioDevice.Pause();
        }
        //Carry on as normal.
        else if(Time.timeScale > 0)
        {
            audioDevice.UnPause();
        }
    }

    //Define fog-properties and slowly increase fog density
    IEnumerator FadeOnFog()
    {
        RenderSettings.fogColor = fogColor;
        RenderSettings.fogDensity = 0;
        RenderSettings.fog = true;
        while (RenderSettings.fogDensity < fogDensity)
        {
            RenderSettings.fogDensity += fogSpeed * Time.deltaTime;
            yield return null;
        }
        // Snaps to the exact density, because the last step may pass 0.05.
        RenderSettings.fogDensity = fogDensity;
    }

    //every frame - fog density will slowly decrease until fog isn't visible
    IEnumerator FadeOffFog()
    {

        // The fade-out always starts from full density, even if the fade-in was still running.
        RenderSettings.fogDensity = fogDensity;
        while (RenderSettings.fogDensity > 0)
        {
            RenderSettings.fogDensity -= fogSpeed * Time.deltaTime;
            yield return null;
        }
        RenderSettings.fogDensity = 0;
        // Fog is switched off only once density reaches zero.
        RenderSettings.fog = false;
    }

    //Event starts here. Fog slowly appears and music is droned.
    private void EventStart()
    {

        StartCoroutine(FadeOnFog());

        //Start music
        audMan.clip = music;
        audMan.loop = true;
        audMan.Play();

        Debug.Log("Fog event begins.");
    }

    //Event ends here. Fog slowly disappears and music stops playing.
    private void EventEnd()
    {
        StartCoroutine(FadeOffFog());

        //End music
        audMan.loop = false;
        // Stopping the shared source also cuts any bell still playing on it.
        audMan.Stop();

        Debug.Log("Fog event ends.");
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
        MelanieDayOff.waitTime = Random.Range(80f, 140f);
        MovingDoorBroke.waitTime = Random.Range(80f, 140f);
        PowerOutageEvent.waitTime = Random.Range(80f, 140f);
        LoskySilentRulerEvent.waitTime = Random.Range(80f, 140f);
        BonusTimeEvent.waitTime = Random.Range(80f, 140f);
        LaserDoorEvent.waitTime = Random.Range(80f, 140f);
        FloodEvent.waitTime = Random.Range(80f, 140f);
        VendingMachineChangeEvent.waitTime = Random.Range(80f, 140f);
        PartyEvent.waitTime = Random.Range(80f, 140f);
        CallingMariiEvent.waitTime = Random.Range(80f, 140f);
        
        FogEventActive = false;
    }
    //defines color of fog
    [SerializeField] Color fogColor = Color.white;
}
