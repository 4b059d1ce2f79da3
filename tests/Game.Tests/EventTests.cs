/*
 * Tests for the school's timed events. Each test builds the full scene with SchoolScene.Build,
 * starts one event by name with StartEvent, and checks what it switches on: render settings,
 * music, objects, character destinations and event text. It then ends the event with EndEvent and
 * checks what is restored. Families of numbered fields are reached by reflection, and one test
 * handles five event types through dynamic since it uses only members their names share. Tests
 * that change Time.timeScale set it back to 1.
 */
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class EventTests : SceneTest
{
    [Fact]
    public void FogFadesInAfterTheBellAndOutAtTheEnd()
    {
        SchoolScene.Build();
        FogEvent fog = StartEvent("FogEvent");
        // The bell is the first clip played; fog turns on and the event music loops.
        Assert.Equal(fog.EventBell, fog.audioDevice.played[0]);
        Assert.True(RenderSettings.fog);
        Assert.True(fog.audMan.clip == fog.music && fog.audMan.loop && fog.audMan.isPlaying);
        Assert.True(fog.EventBox.activeSelf);
        // Two seconds in, fog density has reached 0.05, and by six seconds the event box is
        // hidden.
        Run(2f);
        Assert.Equal(0.05f, RenderSettings.fogDensity);
        Run(4f);
        Assert.False(fog.EventBox.activeSelf);
        // Ending stops the music; two seconds later fog is off with density 0.
        EndEvent(fog);
        Assert.False(fog.audMan.isPlaying);
        Run(2f);
        Assert.False(RenderSettings.fog);
        Assert.Equal(0f, RenderSettings.fogDensity);
        AssertOthersRerolled("FogEvent");
    }

    [Fact]
    public void AWaitStandsStillWhileAnotherEventRunsAndTheEventStartsThreeSecondsAfterItsBell()
    {
        SchoolScene.Build();
        FogEvent fog = StartEvent("FogEvent");
        MelanieDayOffEvent melanie = Find<MelanieDayOffEvent>("MelanieDayOffEvent");
        // A one-second wait stays at 1 for ten seconds while the fog event runs.
        melanie.waitTime = 1f;
        Run(10f);
        Assert.Equal(1f, melanie.waitTime);
        EndEvent(fog);
        // After the fog ends, the wait runs out at 1.0 s and the bell plays; 1.1 + 2.8 = 3.9 s is
        // too early to start and 4.1 s is not, three seconds after the bell.
        melanie.waitTime = 1f;
        Run(1.1f);
        Assert.True(melanie.MelanieDayOffEventActive);
        Assert.Equal(melanie.EventBell, melanie.audioDevice.played.Last());
        Run(2.8f);
        Assert.False(melanie.started);
        Run(0.2f);
        Assert.True(melanie.started);
    }

    [Fact]
    public void FloodRisesWithItsTunesAndHidesFiveSecondsAfterDraining()
    {
        SchoolScene.Build();
        FloodEvent flood = StartEvent("FloodEvent");
        // Starting raises the water with FloodRise and plays the intro clip once.
        Assert.True(flood.Flood.activeSelf);
        Assert.Contains("FloodRise", flood.Flooded.triggers);
        Assert.True(flood.audioDevice.clip == flood.FloodIntro && !flood.audioDevice.loop);
        // By eight seconds the loop clip has replaced it and loops.
        Run(8f);
        Assert.True(flood.audioDevice.clip == flood.FloodLoop && flood.audioDevice.loop);
        Material water = flood.Flood.GetComponent<MeshRenderer>().material;
        // The water's _MainTex offset, read back from the material's stored offsets, is Time.time
        // × 0.03 to five decimal places.
        Assert.Equal(Time.time * 0.03f, water.GetTextureOffset("_MainTex").y, 5);
        // Ending triggers FloodDrain and plays the outro; the water is still shown 4.4 s later and
        // hidden by 4.6 s.
        EndEvent(flood);
        Assert.Contains("FloodDrain", flood.Flooded.triggers);
        Assert.Equal(flood.FloodOutro, flood.audioDevice.clip);
        Run(4.4f);
        Assert.True(flood.Flood.activeSelf);
        Run(0.2f);
        Assert.False(flood.Flood.activeSelf);
    }

    [Fact]
    public void PowerOutageDarkensTheSchoolWithFlashlightsOnAndWhiteCounters()
    {
        SchoolScene.Build();
        PowerOutageEvent outage = StartEvent("PowerOutageEvent");
        // Every public field whose name ends in Flashlight, twelve in all, is expected to be a
        // GameObject.
        FieldInfo[] flashlights = typeof(PowerOutageEvent).GetFields().Where(f => f.Name.EndsWith("Flashlight")).ToArray();
        Text[] counters = { outage.NoteBookText.notebookCount, outage.itemText.itemText, outage.jumpCountText.jumpCount };
        Assert.Equal(12, flashlights.Length);
        // During the outage ambient light is black, every flashlight is on and the three counters
        // turn white; ending reverses all three.
        Assert.Equal(Color.black, RenderSettings.ambientLight);
        Assert.All(flashlights, f => Assert.True(((GameObject)f.GetValue(outage)).activeSelf));
        Assert.All(counters, t => Assert.Equal(Color.white, t.color));
        EndEvent(outage);
        Assert.Equal(Color.white, RenderSettings.ambientLight);
        Assert.All(flashlights, f => Assert.False(((GameObject)f.GetValue(outage)).activeSelf));
        Assert.All(counters, t => Assert.Equal(Color.black, t.color));
    }

    [Fact]
    public void BonusTimeShowsTheQuartersWithALoopingTune()
    {
        SchoolScene.Build();
        BonusTimeEvent bonus = StartEvent("BonusTimeEvent");
        // Fields BonusQuarter1 to BonusQuarter15, read by reflection.
        GameObject[] quarters = Enumerable.Range(1, 15).Select(i => (GameObject)typeof(BonusTimeEvent).GetField("BonusQuarter" + i).GetValue(bonus)).ToArray();
        Assert.All(quarters, q => Assert.True(q.activeSelf));
        // The music is one of the EventMusic clips and loops.
        Assert.Contains(bonus.audioDevice.clip, bonus.EventMusic);
        Assert.True(bonus.audioDevice.loop && bonus.audioDevice.isPlaying);
        // One frame at time scale 0 pauses it and one frame at scale 1 resumes it.
        Time.timeScale = 0f;
        Engine.Step(1f / 60f);
        Assert.False(bonus.audioDevice.isPlaying);
        Time.timeScale = 1f;
        Engine.Step(1f / 60f);
        Assert.True(bonus.audioDevice.isPlaying);
        // Ending hides every quarter and stops the music.
        EndEvent(bonus);
        Assert.All(quarters, q => Assert.False(q.activeSelf));
        Assert.False(bonus.audioDevice.isPlaying);
    }

    [Fact]
    public void PartySendsTheCharactersToTheirStandPlacesAndSweepHomeAfter()
    {
        SchoolScene.Build();
        PartyEvent party = StartEvent("PartyEvent");
        Vector3 sweepHome = new Vector3(-60f, 0f, 60f);
        Assert.True(party.EventStuff.activeSelf && party.Present.activeSelf);
        // Each of the nine characters is sent to its own stand place.
        Assert.Equal(party.Baldi.BaldiStandPlace.position, Agent(party.Baldi).destination);
        Assert.Equal(party.Playtime.PlaytimeStandPlace.position, Agent(party.Playtime).destination);
        Assert.Equal(party.Principal.PrincipalStandPlace.position, Agent(party.Principal).destination);
        Assert.Equal(party.Sweep.SweepStandPlace.position, Agent(party.Sweep).destination);
        Assert.Equal(party.Crafters.CraftersStandPlace.position, Agent(party.Crafters).destination);
        Assert.Equal(party.TwoHeadedBaldi.TwoHeadedBaldiStandPlace.position, Agent(party.TwoHeadedBaldi).destination);
        Assert.Equal(party.Gifttany.GifttanyStandPlace.position, Agent(party.Gifttany).destination);
        Assert.Equal(party.Wilson.WilsonStandPlace.position, Agent(party.Wilson).destination);
        Assert.Equal(party.Plandy.PlandyStandPlace.position, Agent(party.Plandy).destination);
        // Ending hides the party objects and sends Sweep to (-60, 0, 60).
        EndEvent(party);
        Assert.False(party.EventStuff.activeSelf || party.Present.activeSelf);
        Assert.Equal(sweepHome, Agent(party.Sweep).destination);
    }

    [Fact]
    public void PartyLeavesOutADisabledCharacterAndSweepWandersOnIfOutSweeping()
    {
        SchoolScene.Build();
        PartyEvent party = Find<PartyEvent>("PartyEvent");
        // A disabled Wilson is not sent to his stand place.
        party.Wilson.enabled = false;
        // With Sweep already out sweeping, ending sends him to the AILocationSelector's position
        // instead of home.
        party.Sweep.active = true;
        StartEvent("PartyEvent");
        Assert.NotEqual(party.Wilson.WilsonStandPlace.position, Agent(party.Wilson).destination);
        EndEvent(party);
        Assert.Equal(Find<Transform>("AILocationSelector").position, Agent(party.Sweep).destination);
    }

    [Fact]
    public void CallingMariiPlacesHerAtHerSpawnPointUntilTheEnd()
    {
        SchoolScene.Build();
        CallingMariiEvent calling = StartEvent("CallingMariiEvent");
        Assert.True(calling.Marii.activeSelf);
        // Marii is shown at her spawn place and hidden again when the event ends.
        Assert.Equal(calling.mariiScript.MariiSpawnPlace.position, calling.Marii.transform.position);
        EndEvent(calling);
        Assert.False(calling.Marii.activeSelf);
    }

    [Fact]
    public void TheFiveOtherEventsRunTheCycleAndOnlyTheLaserEventSwitchesTheDoors()
    {
        foreach (string name in new[] { "MelanieDayOffEvent", "MovingDoorBroke", "LoskySilentRulerEvent", "LaserDoorEvent", "VendingMachineChangeEvent" })
        {
            // Called before each rebuild, so each event name gets its own freshly built school.
            Engine.Clear();
            SchoolScene.Build();
            LaserDoorAvtivatedByEvent eventDoor = Add<LaserDoorAvtivatedByEvent>();
            eventDoor.LaserDoorEvent = Find<LaserDoorEvent>("LaserDoorEvent");
            eventDoor.LaserBarrier = new GameObject("EventLaserBarrier");
            GreenLaserDoorScript greenDoor = Add<AudioSource>().gameObject.AddComponent<GreenLaserDoorScript>();
            greenDoor.LaserDoorEvent = eventDoor.LaserDoorEvent;
            greenDoor.LaserBarrier = new GameObject("GreenLaserBarrier");
            // Typed dynamic so started and EventBox resolve at run time on whichever event type
            // StartEvent returns.
            dynamic e = StartEvent(name);
            Assert.True(e.started);
            Assert.True(e.EventBox.activeSelf);
            // Only the laser event raises the event door's barrier and drops the green door's; the
            // other four leave the green barrier up.
            Assert.Equal(name == "LaserDoorEvent", eventDoor.LaserBarrier.activeSelf);
            Assert.Equal(name != "LaserDoorEvent", greenDoor.LaserBarrier.activeSelf);
            EndEvent(e);
            // After the end, the event door's barrier is down and the green door's is up for every
            // event.
            Assert.False(e.started);
            Assert.False(eventDoor.LaserBarrier.activeSelf);
            Assert.True(greenDoor.LaserBarrier.activeSelf);
            AssertOthersRerolled(name);
        }
    }

    [Fact]
    public void EventTextShowsTheRunningEventsMessageAndIsEmptyWhenNoneRuns()
    {
        SchoolScene.Build();
        Text text = Find<Text>("EventText");
        // One frame with no event running leaves the text empty.
        Engine.Step(1f / 60f);
        Assert.Equal("", text.text);
        CallingMariiEvent calling = StartEvent("CallingMariiEvent");
        // While an event runs, the text holds that event's message, and it is empty again once the
        // event ends.
        Assert.Equal("Looks like Baldi has called Marii to come and help him. Don't get caught by her.", text.text);
        EndEvent(calling);
        Assert.Equal("", text.text);
    }
}
