/*
 * Writes a message into the Text component on this object every frame, chosen from the active
 * flags of eleven event scripts. The flags are checked in a fixed order, and the first true one
 * decides the message. When none is active, the text is cleared.
 */
using UnityEngine;
using UnityEngine.UI;

public class EventText : MonoBehaviour
{
    /// <summary>
    /// Fetched once in Start from the same GameObject, so a Text component must be attached here.
    /// </summary>
    private Text text;
    public FogEvent FogEvent;
    public MelanieDayOffEvent MelanieDayOffEvent;
    public MovingDoorBroke MovingDoorBrokeEvent;
    public PowerOutageEvent PowerOutageEvent;
    public LoskySilentRulerEvent LoskySilentRulerEvent;
    public BonusTimeEvent BonusTimeEvent;
    public LaserDoorEvent LaserDoorEvent;
    public FloodEvent FloodEvent;
    public VendingMachineChangeEvent VendingMachineChangeEvent;
    public PartyEvent PartyEvent;
    public CallingMariiEvent CallingMariiEvent;
    
    void Start()
    {
        text = GetComponent<Text>();
    }

    void Update()
    {
        // Order here sets priority: if two flags were true at once, only the earlier one's message
        // would show. Because the flags are re-read every frame, the text follows events starting
        // and ending with no other calls.
        if(FogEvent.FogEventActive){
            text.text = ("It's getting foggy in here...");
        }
        else if(MelanieDayOffEvent.MelanieDayOffEventActive){
            text.text = ("Looks like Principal is taking a day off for a while. Let's break some rules!");
        }
        else if(MovingDoorBrokeEvent.MovingDoorBrokeEventActive){
            text.text = ("Some swinging doors needs to be locked for an emergencies. Sorry about that.");
        }
        else if(PowerOutageEvent.PowerOutageEventActive){
            text.text = ("Oh No! A power outage. Everyone grab a flashlight!");
        }
        else if(LoskySilentRulerEvent.LoskySilentRulerEventActive){
            text.text = ("Uh Oh! Sounds like Baldi broke his ruler. Now you can't hear him.");
        }
        else if(BonusTimeEvent.BonusTimeEventActive){
            text.text = ("Bonus time! The quarter has been spawned in every rooms. Grab as many as possible before it disappears.");
        }
        else if(LaserDoorEvent.LaserDoorEventActive){
            text.text = ("Security system testing! We use these Laser doors when students try to escape.");
        }
        else if(FloodEvent.FloodEventActive){
            text.text = ("Oh no! Looks like this schoolhouse got flooded. Be careful because it slows everything down.");
        }
        else if(VendingMachineChangeEvent.vendingMachineChangeEventActive){
            text.text = ("Hey! Who swapped all of our vending machines into the other vending machines?");
        }
        else if(PartyEvent.PartyEventActive){
            text.text = ("There's a party going on in the Principal's office. Come and get your present before it's too late.");
        }
        else if(CallingMariiEvent.CallingMariiEventActive){
            text.text = ("Looks like Baldi has called Marii to come and help him. Don't get caught by her.");
        }
        else{
            // No event is running, so the box is blanked and no old message lingers.
            text.text = (string.Empty);
        }
    }
}
