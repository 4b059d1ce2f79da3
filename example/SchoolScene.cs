/*
 * Creates every object the School scene's timed events and summoned characters use and fills their
 * public fields, so it must run once before the first engine step. The eleven events come first,
 * each with an audio source, the shared bell and the shared event box, and are cross-linked by
 * field type. Then each event's own props and the party's characters are filled in, either by
 * direct assignment or by field name through reflection. Objects the events reveal later are
 * created inactive.
 */
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.UI;

/// <summary>
/// Builds the School scene's timed events and the characters they call, through the engine's
/// stand-in, with their public fields wired as the scene holds them.
/// </summary>
public static class SchoolScene
{
    public static void Build()
    {
        // The eleven events, each on its own object with an AudioSource and the bell, each wired
        // to the ten others.
        AudioClip bell = new AudioClip("EventBell", 2f);
        // One box serves all eleven events. It starts hidden, and each event shows it for 5 s
        // after its lead-in.
        GameObject eventBox = new GameObject("EventBox");
        eventBox.SetActive(false);
        MonoBehaviour[] events =
        {
            Add<FogEvent>("FogEvent"), Add<FloodEvent>("FloodEvent"), Add<PowerOutageEvent>("PowerOutageEvent"),
            Add<BonusTimeEvent>("BonusTimeEvent"), Add<PartyEvent>("PartyEvent"), Add<CallingMariiEvent>("CallingMariiEvent"),
            Add<MelanieDayOffEvent>("MelanieDayOffEvent"), Add<MovingDoorBroke>("MovingDoorBroke"),
            Add<LoskySilentRulerEvent>("LoskySilentRulerEvent"), Add<LaserDoorEvent>("LaserDoorEvent"),
            Add<VendingMachineChangeEvent>("VendingMachineChangeEvent")
        };
        GameObject eventTextObject = new GameObject("EventText");
        eventTextObject.AddComponent<Text>();
        // The list is the eleven events plus the EventText component, so the cross-linking below
        // also fills any EventText field typed as an event. The Text on the same object is what
        // Program reads each frame.
        List<MonoBehaviour> wired = new List<MonoBehaviour>(events) { eventTextObject.AddComponent<EventText>() };
        foreach (MonoBehaviour e in events)
        {
            // Each event's Start fetches this AudioSource with GetComponent, so it must exist
            // before the first step.
            e.gameObject.AddComponent<AudioSource>();
            Set(e, "EventBell", bell);
            Set(e, "EventBox", eventBox);
            // For each event e, every public field in any wired component whose declared type is
            // exactly e's type receives e. For example, when e is the FogEvent,
            // LaserDoorEvent.FogEvent and MelanieDayOffEvent.FogEvent are set. The test uses ==,
            // so a field typed as a base class is left empty.
            foreach (MonoBehaviour other in wired)
            {
                foreach (FieldInfo field in other.GetType().GetFields())
                {
                    if (field.FieldType == e.GetType() && other != e)
                    {
                        field.SetValue(other, e);
                    }
                }
            }
        }
        // The casts by index rely on the order of the array above, where index 0 is the FogEvent.
        FogEvent fog = (FogEvent)events[0];
        fog.music = new AudioClip("FogMusic", 30f);

        // The flood, hidden until the event raises it, with its water texture.
        FloodEvent floodEvent = (FloodEvent)events[1];
        floodEvent.Flood = new GameObject("Flood");
        floodEvent.Flooded = floodEvent.Flood.AddComponent<Animator>();
        floodEvent.FloodIntro = new AudioClip("FloodIntro", 8f);
        floodEvent.FloodLoop = new AudioClip("FloodLoop", 20f);
        floodEvent.FloodOutro = new AudioClip("FloodOutro", 6f);
        FloodTextureScript floodTexture = floodEvent.Flood.AddComponent<FloodTextureScript>();
        floodTexture.FloodTexture = floodEvent.Flood.AddComponent<MeshRenderer>();
        floodTexture.FloodTexture.material = new Material("Water");
        floodTexture.floodEvent = floodEvent;
        floodEvent.Flood.SetActive(false);

        // The twelve flashlights, off, and the HUD counters the outage recolours.
        PowerOutageEvent powerOutage = (PowerOutageEvent)events[2];
        // Each public PowerOutageEvent field whose name ends in "Flashlight" gets a new inactive
        // object named after the field. Such a field must accept a GameObject, or SetValue throws.
        foreach (FieldInfo field in typeof(PowerOutageEvent).GetFields())
        {
            if (field.Name.EndsWith("Flashlight"))
            {
                GameObject flashlight = new GameObject(field.Name);
                flashlight.SetActive(false);
                field.SetValue(powerOutage, flashlight);
            }
        }
        GameControllerScript gc = Add<GameControllerScript>("GameController");
        gc.gameObject.AddComponent<AudioSource>();
        gc.notebookCount = Add<Text>("NotebookCount");
        gc.itemText = Add<Text>("ItemText");
        JumpRopeScript jumpRope = Add<JumpRopeScript>("JumpRope");
        jumpRope.jumpCount = Add<Text>("JumpCount");
        // NoteBookText and itemText both hold the controller, and jumpCountText holds the jump
        // rope script. The Text counters hang off those two objects.
        powerOutage.NoteBookText = gc;
        powerOutage.itemText = gc;
        powerOutage.jumpCountText = jumpRope;
        powerOutage.PowerOut = new AudioClip("PowerOut", 2f);
        powerOutage.PowerBack = new AudioClip("PowerBack", 2f);

        // The fifteen bonus quarters, hidden, and the four tunes.
        BonusTimeEvent bonusTime = (BonusTimeEvent)events[3];
        // BonusTimeEvent must declare public fields BonusQuarter1 through BonusQuarter15, because
        // Set fails on any missing name.
        for (int i = 1; i <= 15; i++)
        {
            GameObject quarter = new GameObject("BonusQuarter" + i);
            quarter.SetActive(false);
            Set(bonusTime, "BonusQuarter" + i, quarter);
        }
        // Build does not create EventMusic, so the array must already have four slots. Index i
        // gets BonusTune(i+1), so index 0 gets BonusTune1.
        for (int i = 0; i < 4; i++)
        {
            bonusTime.EventMusic[i] = new AudioClip("BonusTune" + (i + 1), 40f);
        }

        // Marii, inactive until she is called, and her spawn place.
        CallingMariiEvent callingMarii = (CallingMariiEvent)events[5];
        // MariiScript is added after Marii is deactivated, so in Unity its Awake, and the agent
        // lookup inside it, waits until she is activated.
        callingMarii.Marii = new GameObject("Marii");
        callingMarii.Marii.SetActive(false);
        callingMarii.Marii.AddComponent<NavMeshAgent>().speed = 20f;
        callingMarii.mariiScript = callingMarii.Marii.AddComponent<MariiScript>();
        callingMarii.mariiScript.MariiSpawnPlace = Place("MariiSpawnPlace", -150f, 0f);

        // The player, the wander points and the characters the party calls, each with its stand
        // place.
        GameObject player = new GameObject("Player");
        player.tag = "Player";
        PlayerScript playerScript = player.AddComponent<PlayerScript>();
        AILocationSelectorScript wanderer = Add<AILocationSelectorScript>("AILocationSelector");
        // The four wander points lie 100 units from the origin on the x and z axes. The hallway
        // list reuses the first two Transforms rather than copies.
        wanderer.newLocation = new[] { Place("Hall1", 100f, 0f), Place("Hall2", 0f, 100f), Place("Room1", -100f, 0f), Place("Room2", 0f, -100f) };
        wanderer.hallwayLocation = new[] { wanderer.newLocation[0], wanderer.newLocation[1] };
        PartyEvent party = (PartyEvent)events[4];
        party.EventStuff = Hidden("PartyStuff");
        party.Present = Hidden("Present");
        // The player's position is never set, so it stays at the origin. Baldi's first Update
        // therefore sees a distance of 120 and sets ColyderpStage to 2.
        party.Baldi = Character<BaldiScript>("Baldi", 120f, 0f);
        party.Baldi.player = player.transform;
        // The nine stand places lie on z = 60 from x = 40 to x = 80, 5 units apart, in the order
        // the characters are assigned.
        party.Baldi.BaldiStandPlace = Place("BaldiStandPlace", 40f, 60f);
        party.Playtime = Character<PlaytimeScript>("Playtime", 60f, 60f);
        party.Playtime.PlaytimeStandPlace = Place("PlaytimeStandPlace", 45f, 60f);
        party.Principal = Character<PrincipalScript>("Principal of the Thing", 60f, 30f);
        party.Principal.PrincipalStandPlace = Place("PrincipalStandPlace", 50f, 60f);
        party.Sweep = Character<SweepScript>("Gotta Sweep", -60f, 60f);
        party.Sweep.SweepStandPlace = Place("SweepStandPlace", 55f, 60f);
        party.Sweep.wanderer = wanderer;
        party.Sweep.wanderTarget = wanderer.transform;
        party.Crafters = Character<CraftersScript>("Arts and Crafters", -60f, -60f);
        party.Crafters.CraftersStandPlace = Place("CraftersStandPlace", 60f, 60f);
        party.TwoHeadedBaldi = Character<TwoHeadedBaldiScript>("Two Headed Baldi", 60f, -60f);
        party.TwoHeadedBaldi.TwoHeadedBaldiStandPlace = Place("TwoHeadedBaldiStandPlace", 65f, 60f);
        party.TwoHeadedBaldi.baldiScript = party.Baldi;
        party.TwoHeadedBaldi.aud_OverHere = new AudioClip("OverHere", 1f);
        party.Gifttany = Character<GifttanyScript>("Gifttany", -120f, 0f);
        party.Gifttany.GifttanyStandPlace = Place("GifttanyStandPlace", 70f, 60f);
        party.Gifttany.quietAudioDevice = party.Gifttany.gameObject.AddComponent<AudioSource>();
        party.Gifttany.spriteImage = party.Gifttany.gameObject.AddComponent<SpriteRenderer>();
        party.Gifttany.gc = gc;
        party.Wilson = Character<WilsonScript>("Wilson", 0f, 150f);
        party.Wilson.WilsonStandPlace = Place("WilsonStandPlace", 75f, 60f);
        party.Plandy = Character<PlandyScript>("Plandy", 0f, -150f);
        party.Plandy.PlandyStandPlace = Place("PlandyStandPlace", 80f, 60f);
        party.Plandy.BearTrapPlacer = party.Plandy.transform;
        party.Plandy.playerScript = playerScript;
        party.Plandy.BearTrap = Hidden("BearTrap");
        party.Plandy.BearTrap.AddComponent<AudioSource>();
        party.Plandy.BearTrap.AddComponent<SpriteRenderer>();
        party.Plandy.BearTrap.AddComponent<BeartrapScript>().spriteImage = party.Plandy.BearTrap.GetComponent<SpriteRenderer>();
        // Each of these three types must declare public fields player, wanderer, wanderTarget,
        // FloodEvent and PartyEvent.
        foreach (MonoBehaviour character in new MonoBehaviour[] { party.TwoHeadedBaldi, party.Gifttany, party.Plandy })
        {
            Set(character, "player", player.transform);
            Set(character, "wanderer", wanderer);
            Set(character, "wanderTarget", wanderer.transform);
            Set(character, "FloodEvent", floodEvent);
            Set(character, "PartyEvent", party);
        }
    }

    static T Add<T>(string name) where T : Component, new()
    {
        return new GameObject(name).AddComponent<T>();
    }

    /// <summary>
    /// Finds a public instance field by exact name on the target's runtime type. For a missing name
    /// GetField returns null, and SetValue then throws NullReferenceException.
    /// </summary>
    static void Set(object target, string field, object value)
    {
        target.GetType().GetField(field).SetValue(target, value);
    }

    static Transform Place(string name, float x, float z)
    {
        Transform place = new GameObject(name).transform;
        place.position = new Vector3(x, 0f, z);
        return place;
    }

    static GameObject Hidden(string name)
    {
        GameObject hidden = new GameObject(name);
        hidden.SetActive(false);
        return hidden;
    }

    /// <summary>
    /// The agent and the AudioSource are added before T, so T finds both when it looks them up.
    /// </summary>
    static T Character<T>(string name, float x, float z) where T : Component, new()
    {
        GameObject character = new GameObject(name);
        character.transform.position = new Vector3(x, 0f, z);
        character.AddComponent<NavMeshAgent>().speed = 20f;
        character.AddComponent<AudioSource>();
        return character.AddComponent<T>();
    }
}
