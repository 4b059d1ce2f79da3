/*
 * Scene tests for the game's characters and items. Each test builds a small scene through the
 * SceneTest helpers and wires the fields a script reads. It then advances time with Run or single
 * Engine.Step frames and asserts positions, agent destinations and speeds, timers, played clips
 * and Animator triggers. The shared fields hold what a builder made so the calling test can reach
 * it; most builders end with one frame so the scripts have run once before a test changes their
 * fields. Turning the camera changes what Renderer.isVisible reports, and a box collider added as
 * a wall lies on any path Physics.Raycast tests.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.AI;
using Xunit;

public class CharacterTests : SceneTest
{
    /// <summary>
    /// Filled by the builders and read by the tests; tests that build their own scene assign player
    /// before adding characters to it.
    /// </summary>
    GameControllerScript gc;
    PlayerScript player;
    ChalkfaceTriggerScript trigger;
    ChalkfaceSpawningScript spawning;
    ChalkfaceAppearScript appear;
    BaldiScript baldi;
    MariiScript marii;

    /// <summary>
    /// The classroom: a trigger around the player, the chalkboard face and Chalkface 8 away.
    /// </summary>
    void BuildClassroom()
    {
        gc = Add<AudioSource>("GameController").gameObject.AddComponent<GameControllerScript>();
        player = Player(Vector3.zero);
        // Baldi and Marii start 200 away on opposite sides, so a destination equal to the player's
        // position shows an alert reached them.
        baldi = Character<BaldiScript>("Baldi", new Vector3(200f, 0f, 0f), player);
        marii = Character<MariiScript>("Marii", new Vector3(-200f, 0f, 0f), player);
        trigger = Add<BoxCollider>("ClassroomTrigger").gameObject.AddComponent<ChalkfaceTriggerScript>();
        // Marked as a trigger, so Physics.Raycast calls that pass QueryTriggerInteraction.Ignore
        // skip this room box.
        trigger.GetComponent<BoxCollider>().isTrigger = true;
        trigger.GetComponent<BoxCollider>().size = new Vector3(20f, 10f, 20f);
        trigger.Chalkface = new GameObject("ChalkboardFace");
        trigger.gc = gc;
        trigger.characterSpawnChance = Add<CharacterSpawnChanceScript>();
        spawning = Add<SpriteRenderer>("ChalkfaceSpawning").gameObject.AddComponent<ChalkfaceSpawningScript>();
        spawning.spriteImage = spawning.GetComponent<SpriteRenderer>();
        spawning.chalkface = spawning.gameObject.AddComponent<Animator>();
        spawning.SoundLoop = new GameObject("SoundLoop");
        // Eight face sprites, Face0 to Face7, for the spawning script to choose from.
        spawning.ChalkfaceShape = Enumerable.Range(0, 8).Select(i => new Sprite("Face" + i)).ToArray();
        trigger.chalkfaceSpawn = spawning;
        // Chalkface starts 8 along x; the tests expect him back at exactly (8, 0, 0) after each
        // visit.
        appear = Character<ChalkfaceAppearScript>("Chalkface", new Vector3(8f, 0f, 0f), player);
        // At 10 per second NavMeshAgent.Move would cover his 8 units to the origin in 0.8 s,
        // within the one-second runs that follow.
        appear.GetComponent<NavMeshAgent>().speed = 10f;
        appear.gameObject.AddComponent<BoxCollider>().isTrigger = true;
        appear.sprite = new GameObject("ChalkfaceSprite");
        appear.baldiScript = baldi;
        appear.mariiScript = marii;
        appear.gc = gc;
        appear.aud_Laugh = new AudioClip("Laugh", 1f);
        spawning.chalkfaceAppear = appear;
        Engine.Step(1f / 60f);
        // Set after the first frame rather than before it, so this value stands whatever that
        // frame assigns.
        trigger.characterSpawnChance.ChalkfaceSpawnChance = 6f;
    }

    [Fact]
    public void ChalkfaceAppearsAfterFifteenSecondsStealsAnItemAndResetsWhenThePlayerLeaves()
    {
        BuildClassroom();
        // Without spoopMode a second passes and the chalkboard face stays hidden.
        Run(1f);
        Assert.False(trigger.Chalkface.activeSelf);
        gc.spoopMode = true;
        gc.item[2] = 7;
        // Choosing mischief 1 is what, by the asserts below, clears the item slots.
        appear.MischiefChooser = 1f;
        // After 14.5 s the board face shows but not the sprite; 0.6 s more, 15.1 s in all, shows
        // the sprite, so the appearance falls between the two.
        Run(14.5f);
        Assert.True(trigger.Chalkface.activeSelf);
        Assert.False(appear.sprite.activeSelf);
        Run(0.6f);
        Assert.True(appear.sprite.activeSelf);
        Assert.Contains("Idle", spawning.chalkface.triggers);
        Assert.Equal(player.transform.position, Agent(appear).destination);
        // One second on, slot 2 (set to 7) is empty, the laugh has played once and Chalkface is
        // back at his start.
        Run(1f);
        Assert.Equal(new int[5], gc.item);
        Assert.Equal(appear.aud_Laugh, appear.audioDevice.played.Single());
        Assert.False(appear.Appeared);
        Assert.Equal(new Vector3(8f, 0f, 0f), appear.transform.position);
        // Leaving the room hides the board face, turns the sound loop on and resets the spawn
        // timer to above 14.9.
        player.transform.position = new Vector3(50f, 0f, 0f);
        Run(0.2f);
        Assert.False(trigger.Chalkface.activeSelf);
        Assert.True(spawning.SoundLoop.activeSelf && !spawning.Spawned && spawning.SpawnTimer > 14.9f);
        // Back in the room, 15.2 s is past the wait, so he appears again.
        player.transform.position = Vector3.zero;
        Run(15.2f);
        Assert.True(appear.Appeared);
        // Leaving while he is out ends the visit at once and returns him to (8, 0, 0).
        player.transform.position = new Vector3(50f, 0f, 0f);
        Run(0.2f);
        Assert.False(appear.Appeared);
        Assert.Equal(new Vector3(8f, 0f, 0f), appear.transform.position);
    }

    [Fact]
    public void ChalkfaceAlertsBaldiAndMariiWithEmptyHandsOrOnMischiefTwo()
    {
        BuildClassroom();
        gc.spoopMode = true;
        appear.MischiefChooser = 1f;
        // Setting Appeared directly skips the wait; with empty hands and mischief 1 both Baldi and
        // Marii are sent to the player.
        appear.Appeared = true;
        Run(1f);
        Assert.Equal(player.transform.position, Agent(baldi).destination);
        Assert.Equal(player.transform.position, Agent(marii).destination);
        // Moving the player to (2, 0, 0) makes a new alert distinguishable; with an item held and
        // mischief 2 the item stays and Baldi still comes.
        player.transform.position = new Vector3(2f, 0f, 0f);
        gc.item[0] = 3;
        appear.MischiefChooser = 2f;
        appear.Appeared = true;
        Run(1f);
        Assert.Equal(3, gc.item[0]);
        Assert.Equal(player.transform.position, Agent(baldi).destination);
    }

    [Fact]
    public void PlandyPlacesATrapThatSpringsOnceOnThePlayerAndVanishes()
    {
        player = Player(Vector3.zero);
        PlandyScript plandy = Character<PlandyScript>("Plandy", new Vector3(0f, 0f, 150f), player);
        plandy.playerScript = player;
        // The trap is placed at Plandy's own transform, 150 along z, far from the player.
        plandy.BearTrapPlacer = plandy.transform;
        plandy.BearTrap = new GameObject("BearTrap");
        // The template is inactive, so searches for an active object named BearTrap find only
        // placed copies.
        plandy.BearTrap.SetActive(false);
        plandy.BearTrap.AddComponent<AudioSource>();
        plandy.BearTrap.AddComponent<BoxCollider>().isTrigger = true;
        BeartrapScript prefab = plandy.BearTrap.AddComponent<BeartrapScript>();
        prefab.spriteImage = plandy.BearTrap.AddComponent<SpriteRenderer>();
        prefab.Closed = new Sprite("Closed");
        prefab.aud_BearTrap = new AudioClip("BearTrap", 1f);
        // NavMeshAgent.Move returns at once when the agent is disabled, so Plandy stays where he
        // was put.
        Agent(plandy).enabled = false;
        Engine.Step(1f / 60f);
        // The first place timer falls between 50 and 80 seconds.
        Assert.InRange(plandy.PlaceTimer, 50f, 80f);
        // One tenth of a second before the timer runs out no trap is out; one tenth after, exactly
        // one is.
        Run(plandy.PlaceTimer - 0.1f);
        Assert.DoesNotContain(Engine.objects, o => o.activeSelf && o.name == "BearTrap");
        Run(0.2f);
        BeartrapScript trap = Engine.objects.Single(o => o.activeSelf && o.name == "BearTrap").GetComponent<BeartrapScript>();
        Assert.Equal(player, trap.player);
        // Placing a trap restarts the timer in the 60 to 90 range.
        Assert.InRange(plandy.PlaceTimer, 60f, 90f);
        // Standing on the trap for one frame springs it: 5 seconds of trap time to one decimal
        // place, the closed sprite and one clip.
        player.transform.position = trap.transform.position;
        Engine.Step(1f / 60f);
        Assert.Equal(5f, player.bearTrapTime, 1);
        Assert.Equal(prefab.Closed, trap.spriteImage.sprite);
        Assert.Equal(prefab.aud_BearTrap, trap.audioDevice.played.Single());
        // After the 5 seconds and one more frame the trap time is spent.
        Run(5f);
        Engine.Step(1f / 60f);
        Assert.True(player.bearTrapTime <= 0f);
        // With the player 500 away, after 135 s the sprung trap object is gone from
        // Engine.objects.
        player.transform.position = new Vector3(500f, 0f, 0f);
        Run(135f);
        Assert.DoesNotContain(trap.gameObject, Engine.objects);
    }

    [Fact]
    public void TrapTimerStandsNearThePlayerOrAtAPartyAndSweepSpringsATrapWithoutTrappingThePlayer()
    {
        player = Player(Vector3.zero);
        PlandyScript plandy = Character<PlandyScript>("Plandy", new Vector3(10f, 0f, 0f), player);
        plandy.PlandyStandPlace = Place(50f, 0f);
        Agent(plandy).enabled = false;
        Engine.Step(1f / 60f);
        float placeTimer = plandy.PlaceTimer;
        // Ten from the player, a second passes and the place timer has not moved.
        Run(1f);
        Assert.Equal(placeTimer, plandy.PlaceTimer);
        // At (50, 0, 0) with the party started the timer also holds.
        plandy.transform.position = new Vector3(50f, 0f, 0f);
        plandy.PartyEvent.started = true;
        Run(1f);
        Assert.Equal(placeTimer, plandy.PlaceTimer);
        BeartrapScript trap = Add<AudioSource>("BearTrap").gameObject.AddComponent<BeartrapScript>();
        trap.gameObject.AddComponent<BoxCollider>().isTrigger = true;
        trap.spriteImage = trap.gameObject.AddComponent<SpriteRenderer>();
        trap.player = player;
        trap.transform.position = new Vector3(0f, 0f, 30f);
        // A box named Gotta Sweep at the trap's spot springs it in one frame, while the player's
        // trap time stays 0.
        Add<BoxCollider>("Gotta Sweep").transform.position = new Vector3(0f, 0f, 30f);
        Engine.Step(1f / 60f);
        Assert.True(trap.Activated);
        Assert.Equal(0f, player.bearTrapTime);
    }

    /// <summary>
    /// Gifttany stands 10 from the player, her agent off, after her first frame.
    /// </summary>
    GifttanyScript BuildGifttany()
    {
        player = Player(Vector3.zero);
        GifttanyScript gifttany = Character<GifttanyScript>("Gifttany", new Vector3(10f, 0f, 0f), player);
        gifttany.gameObject.AddComponent<BoxCollider>().isTrigger = true;
        gifttany.quietAudioDevice = gifttany.gameObject.AddComponent<AudioSource>();
        gifttany.spriteImage = gifttany.gameObject.AddComponent<SpriteRenderer>();
        gifttany.gc = gc = Add<GameControllerScript>();
        gifttany.GifttanyStandPlace = Place(30f, 30f);
        gifttany.audEmptyBox = new AudioClip("EmptyBox", 1f);
        gifttany.Sad = new Sprite("Sad");
        // Her agent is off so she stays wherever a test puts her.
        Agent(gifttany).enabled = false;
        Engine.Step(1f / 60f);
        return gifttany;
    }

    [Fact]
    public void GifttanyGivesAnItemThenWaitsThirtySecondsCountedOnlyFarFromThePlayer()
    {
        GifttanyScript gifttany = BuildGifttany();
        gifttany.giveChance = 60f;
        // One from the player, a give roll of 60 makes a frame hand over an item numbered 1 to 19
        // and set a 30 s cooldown.
        gifttany.transform.position = new Vector3(1f, 0f, 0f);
        Engine.Step(1f / 60f);
        Assert.InRange(gc.item[0], 1, 19);
        Assert.Equal(30f, gifttany.giveCool);
        // With the player still near, 5 s leave the cooldown at 30, so it counts down only far
        // away.
        Run(5f);
        Assert.Equal(30f, gifttany.giveCool);
        // 500 away, 29.9 s is not enough and 30.1 s is, so she can collect again.
        player.transform.position = new Vector3(500f, 0f, 0f);
        Run(29.9f);
        Assert.False(gifttany.CanCollect);
        Run(0.2f);
        Assert.True(gifttany.CanCollect);
        // Her speed is 22, and 17 once both flood and party have started, when she heads for her
        // stand place.
        Assert.Equal(22f, Agent(gifttany).speed);
        gifttany.FloodEvent.started = true;
        gifttany.PartyEvent.started = true;
        Run(1f);
        Assert.Equal(17f, Agent(gifttany).speed);
        Assert.Equal(gifttany.GifttanyStandPlace.position, Agent(gifttany).destination);
    }

    [Fact]
    public void GifttanyGivesAnEmptyBoxOnARollOverSixtyAndNothingToFullHands()
    {
        GifttanyScript gifttany = BuildGifttany();
        // Five full slots: a roll of 10 gives nothing and leaves the cooldown at 0.
        gc.item = new[] { 1, 2, 3, 4, 5 };
        gifttany.giveChance = 10f;
        gifttany.transform.position = new Vector3(1f, 0f, 0f);
        Run(1f);
        Assert.Equal(0f, gifttany.giveCool);
        // Empty slots with a roll of 60.5 stay empty; the empty-box clip plays last and she shows
        // the sad sprite.
        gc.item = new int[5];
        gifttany.giveChance = 60.5f;
        Run(1f);
        Assert.Equal(new int[5], gc.item);
        Assert.Equal(gifttany.audEmptyBox, gifttany.audioDevice.played.Last());
        Assert.Equal(gifttany.Sad, gifttany.spriteImage.sprite);
    }

    /// <summary>
    /// The player stands at the main camera; Slender Baldi is 60 ahead of it.
    /// </summary>
    SlenderBaldiScript BuildSlenderBaldi(out Camera camera)
    {
        player = Player(Vector3.zero);
        // With the camera at the origin facing +z, Slender Baldi at z 60 lies along its forward:
        // dot product 1, above cos 30° ≈ 0.866, so his renderer counts as visible if this camera
        // is Camera.main.
        camera = MainCamera(Vector3.zero, Vector3.forward);
        SlenderBaldiScript slender = Character<SlenderBaldiScript>("Slender Baldi", new Vector3(0f, 0f, 60f), player);
        slender.SlenderBaldiRenderer = slender.spriteImage = slender.gameObject.AddComponent<SpriteRenderer>();
        slender.staticSound = slender.gameObject.AddComponent<AudioSource>();
        slender.Static = slender.gameObject.AddComponent<Animator>();
        slender.SB_Teleport = new AudioClip("Teleport", 1f);
        slender.Stunned = new Sprite("Stunned");
        Engine.Step(1f / 60f);
        return slender;
    }

    [Fact]
    public void SlenderBaldiStandsWhileSeenComesWhileUnseenAndAFlashStunsHim()
    {
        SlenderBaldiScript slender = BuildSlenderBaldi(out Camera camera);
        Vector3 seenAt = slender.transform.position;
        // While seen he does not move.
        Run(1f);
        Assert.Equal(seenAt, slender.transform.position);
        // LookRotation(-Vector3.forward) turns the camera to face -z; the dot product becomes -1
        // and he is no longer visible.
        camera.transform.rotation = Quaternion.LookRotation(-Vector3.forward, Vector3.up);
        // Unseen he moves at 12, so one second takes him from 60 to about 48; the range 47 to 49
        // allows for frame steps.
        Run(1f);
        Assert.Equal(12f, Agent(slender).speed);
        Assert.InRange(slender.transform.position.z, 47f, 49f);
        // The flood lowers his speed to 8.
        slender.FloodEvent.started = true;
        Run(1f);
        Assert.Equal(8f, Agent(slender).speed);
        // Back in view for 0.1 s, a flash stuns him for 30 to 40 seconds.
        camera.transform.rotation = Quaternion.identity;
        Run(0.1f);
        slender.Flashed();
        Assert.InRange(slender.StunTimer, 30f, 40f);
        // Stunned and unseen, his speed is 0 and he shows the stunned sprite.
        camera.transform.rotation = Quaternion.LookRotation(-Vector3.forward, Vector3.up);
        Run(1f);
        Assert.Equal(0f, Agent(slender).speed);
        Assert.Equal(slender.Stunned, slender.spriteImage.sprite);
        // Once the stun ends his speed is 8 again, since the flood is still started.
        Run(slender.StunTimer + 0.1f);
        Assert.Equal(8f, Agent(slender).speed);
    }

    [Fact]
    public void SlenderBaldiTeleportsFarOnlyWhenUnseenAndIsNotStunnedFromAfarOrBehindAWall()
    {
        SlenderBaldiScript slender = BuildSlenderBaldi(out Camera camera);
        // At 120 away a flash leaves the stun timer at 0.
        slender.transform.position = new Vector3(0f, 0f, 120f);
        Run(0.1f);
        slender.Flashed();
        Assert.Equal(0f, slender.StunTimer);
        slender.transform.position = new Vector3(0f, 0f, 60f);
        // The wall spans z 29.5 to 30.5; a ray from the origin along +z meets it at distance 29.5,
        // before Slender Baldi at 60, and the flash again fails to stun.
        Add<BoxCollider>("Wall").transform.position = new Vector3(0f, 0f, 30f);
        Find<BoxCollider>("Wall").size = new Vector3(10f, 10f, 1f);
        slender.Flashed();
        Assert.Equal(0f, slender.StunTimer);
        // The teleport timer runs out while he is seen, and no sound plays for a full second.
        slender.TeleportTimer = 0.5f;
        Run(1f);
        Assert.Equal(0f, slender.audioDevice.played.Count);
        // Once unseen he teleports: Static is triggered, the teleport clip plays once and he lands
        // at least 50 from the player.
        camera.transform.rotation = Quaternion.LookRotation(-Vector3.forward, Vector3.up);
        Run(1f);
        Assert.Contains("Static", slender.Static.triggers);
        Assert.Equal(slender.SB_Teleport, slender.audioDevice.played.Single());
        Assert.True((slender.transform.position - player.transform.position).magnitude >= 50f);
    }

    /// <summary>
    /// Two-headed Baldi stands the given distance ahead of the player, his agent off; Baldi is far.
    /// </summary>
    TwoHeadedBaldiScript BuildTwoHeadedBaldi(float distance)
    {
        player = Player(Vector3.zero);
        TwoHeadedBaldiScript twoHeaded = Character<TwoHeadedBaldiScript>("Two Headed Baldi", new Vector3(0f, 0f, distance), player);
        twoHeaded.baldiScript = baldi = Character<BaldiScript>("Baldi", new Vector3(300f, 0f, 0f), player);
        twoHeaded.aud_OverHere = new AudioClip("OverHere", 1f);
        twoHeaded.TwoHeadedBaldiStandPlace = Place(30f, 30f);
        Agent(twoHeaded).enabled = false;
        // No frame is stepped here; each test steps its own first frame.
        return twoHeaded;
    }

    [Fact]
    public void TwoHeadedBaldiCallsBaldiOnSightAtMostEveryTwentySeconds()
    {
        TwoHeadedBaldiScript twoHeaded = BuildTwoHeadedBaldi(100f);
        // The first frame at 100 away plays the call once, and Baldi's destination is the origin,
        // where the player stands.
        Engine.Step(1f / 60f);
        Assert.Equal(twoHeaded.aud_OverHere, twoHeaded.audioDevice.played.Single());
        Assert.Equal(Vector3.zero, Agent(baldi).destination);
        // With the player moved to z 5, any later call gets a new target: none comes within 19.9
        // s, and by 20.1 s Baldi is sent there.
        player.transform.position = new Vector3(0f, 0f, 5f);
        Run(19.9f);
        Assert.Equal(Vector3.zero, Agent(baldi).destination);
        Run(0.2f);
        Assert.Equal(player.transform.position, Agent(baldi).destination);
        // His speed is 20, and 12 once flood and party have started, when he heads for his stand
        // place.
        Assert.Equal(20f, Agent(twoHeaded).speed);
        twoHeaded.FloodEvent.started = true;
        twoHeaded.PartyEvent.started = true;
        Run(1f);
        Assert.Equal(12f, Agent(twoHeaded).speed);
        Assert.Equal(twoHeaded.TwoHeadedBaldiStandPlace.position, Agent(twoHeaded).destination);
    }

    [Fact]
    public void TwoHeadedBaldiDoesNotCallFromOverOneHundredTenOrBehindAWall()
    {
        // From 111 away a second passes with no call.
        TwoHeadedBaldiScript twoHeaded = BuildTwoHeadedBaldi(111f);
        Run(1f);
        twoHeaded.transform.position = new Vector3(0f, 0f, 50f);
        // The wall at z 25 spans 24.5 to 25.5, between the player at the origin and Two-headed
        // Baldi at 50, and no call is made.
        Add<BoxCollider>("Wall").size = new Vector3(10f, 10f, 1f);
        Find<Transform>("Wall").position = new Vector3(0f, 0f, 25f);
        Run(1f);
        Assert.Empty(twoHeaded.audioDevice.played);
    }

    [Fact]
    public void AlarmClockPlaysAtOnceDeafensBaldiPausesWithTimeAndGoesAfterThirtySeconds()
    {
        player = Player(Vector3.zero);
        baldi = Character<BaldiScript>("Baldi", new Vector3(300f, 0f, 0f), player);
        AudioPlayerScript clock = Add<AudioSource>("AlarmClock").gameObject.AddComponent<AudioPlayerScript>();
        // The clip lasts 60 s, longer than the 30 s the clock is expected to live.
        clock.GetComponent<AudioSource>().clip = new AudioClip("Alarm", 60f);
        clock.baldi = baldi;
        Engine.Step(1f / 60f);
        Assert.True(clock.GetComponent<AudioSource>().isPlaying);
        // While the clock is out, a sound at (1, 0, 0) leaves Baldi's destination at the origin.
        baldi.Hear(new Vector3(1f, 0f, 0f), 1f);
        Assert.Equal(Vector3.zero, Agent(baldi).destination);
        // With time scale 0 a second passes and the alarm is paused; the scale is set back to 1
        // before the next run.
        Time.timeScale = 0f;
        Run(1f);
        Assert.False(clock.GetComponent<AudioSource>().isPlaying);
        Time.timeScale = 1f;
        // The paused second is not counted: 1/60 + 29.8 ≈ 29.82 s keeps the clock, and 0.3 s more,
        // about 30.12 s, removes it.
        Run(29.8f);
        Assert.True(clock.GetComponent<AudioSource>().isPlaying);
        Assert.Contains(clock.gameObject, Engine.objects);
        Run(0.3f);
        Assert.DoesNotContain(clock.gameObject, Engine.objects);
        // With the clock gone Baldi hears the sound and heads for (1, 0, 0).
        baldi.Hear(new Vector3(1f, 0f, 0f), 1f);
        Assert.Equal(new Vector3(1f, 0f, 0f), Agent(baldi).destination);
    }

    [Fact]
    public void ColyderpDollShowsFortyFiveSecondsAndFollowsBaldisStage()
    {
        player = Player(Vector3.zero);
        baldi = Character<BaldiScript>("Baldi", new Vector3(200f, 0f, 0f), player);
        ColyderpDollScript doll = Add<RectTransform>("Doll").gameObject.AddComponent<ColyderpDollScript>();
        doll.image = doll.GetComponent<RectTransform>();
        doll.Stage = doll.gameObject.AddComponent<Animator>();
        doll.Baldi = baldi;
        ColyderpDollDetectorScript detector = Add<ColyderpDollDetectorScript>();
        detector.player = player.transform;
        Run(0.1f);
        // Inactive, the doll image sits at y -200 and the detector 16 above the player at the
        // origin.
        Assert.Equal(-200f, doll.image.anchoredPosition.y);
        Assert.Equal(new Vector3(0f, 16f, 0f), detector.transform.position);
        // Active for 44.9 s, the image is at y 81.9.
        doll.Active = true;
        Run(44.9f);
        Assert.Equal(81.9f, doll.image.anchoredPosition.y);
        // With Baldi moved to 30, 0.2 s more, 45.1 s in all, puts the image back at -200; Stage1,
        // Stage1 and Stage4 were triggered in that order.
        baldi.transform.position = new Vector3(30f, 0f, 0f);
        Run(0.2f);
        Assert.Equal(-200f, doll.image.anchoredPosition.y);
        Assert.Equal(new[] { "Stage1", "Stage1", "Stage4" }, doll.Stage.triggers);
    }
}
