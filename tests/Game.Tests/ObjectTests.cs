/*
 * Checks the scripts for school objects: poster walls and the chalkboard, random chalkboards, the
 * GPS, the green laser button and door, the thrown teleporter, the elevator and billboards. Groups
 * of fields that share a shape are reached through reflection or dynamic, so one loop covers every
 * poster, chance, wall or label. BuildGreenLaserDoor builds the button, the door and the click for
 * the two laser tests, which then only step time and read the barrier. Every check follows steps
 * of the engine, whose state and seeded Random are reset for each test.
 */
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

public class ObjectTests : SceneTest
{
    /// <summary>
    /// Checks that the spawn chances are rolled once and that a wall shows its picture when its
    /// chance is 6 but not when it is 6.5.
    /// </summary>
    [Fact]
    public void SpawnChancesAreRolledOnceAndEachPosterWallShowsItsPosterAtSixOrLess()
    {
        CharacterSpawnChanceScript chance = Add<CharacterSpawnChanceScript>();
        // The eight poster scripts are driven through dynamic because they share the field names
        // Poster, NoPoster, Wall and SpawnChance.
        MonoBehaviour[] posters = { Add<BullyPoster>(), Add<ChalkfacePoster>(), Add<FirstPrizePoster>(), Add<GifttanyPoster>(), Add<PlandyPoster>(), Add<PlaytimePoster>(), Add<SlenderBaldiPoster>(), Add<TwoHeadedBaldiPoster>() };
        Material poster = new Material("Poster"), blank = new Material("Blank");
        foreach (dynamic p in posters)
        {
            p.Poster = poster;
            p.NoPoster = blank;
            p.Wall = p.gameObject.AddComponent<MeshRenderer>();
            p.SpawnChance = chance;
        }
        BlankChalkboardScript chalkboard = Add<BlankChalkboardScript>();
        chalkboard.Chalkboard = poster;
        chalkboard.NoChalkboard = blank;
        chalkboard.Wall = chalkboard.gameObject.AddComponent<MeshRenderer>();
        chalkboard.SpawnChance = chance;
        chalkboard.gc = Add<GameControllerScript>();
        // DeclaredOnly keeps inherited fields out, so these are just the chance fields. Reading
        // them as float assumes that each one is a float.
        FieldInfo[] chances = typeof(CharacterSpawnChanceScript).GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
        Engine.Step(1f / 60f);
        float[] rolled = chances.Select(f => (float)f.GetValue(chance)).ToArray();
        Assert.All(rolled, r => Assert.InRange(r, 1f, 10f));
        Run(1f);
        // A further second leaves every chance unchanged, so they are not rolled again.
        Assert.Equal(rolled, chances.Select(f => (float)f.GetValue(chance)));
        // Each poster gets its own chance set to 6 and every other chance set to 6.5. For example,
        // BullyPoster maps to BullySpawnChance. After one step only that poster's wall may show
        // Poster. Because the walls follow the new values each pass, they must be checked every
        // frame and not only at start-up.
        foreach (dynamic p in posters)
        {
            foreach (FieldInfo f in chances)
            {
                f.SetValue(chance, f.Name == p.GetType().Name.Replace("Poster", "SpawnChance") ? 6f : 6.5f);
            }
            Engine.Step(1f / 60f);
            Assert.All(posters, other => Assert.Equal(other == p ? poster : blank, ((dynamic)other).Wall.material));
        }
        // After the loop, TwoHeadedBaldiSpawnChance is still 6 and the other chances are 6.5. A
        // Chalkface chance of 6 alone keeps the chalkboard blank.
        chance.ChalkfaceSpawnChance = 6f;
        Engine.Step(1f / 60f);
        Assert.Equal(blank, chalkboard.Wall.material);
        // With spoopMode on, the chalkboard shows its picture.
        chalkboard.gc.spoopMode = true;
        Engine.Step(1f / 60f);
        Assert.Equal(poster, chalkboard.Wall.material);
    }

    /// <summary>
    /// Checks that the eleven chalkboard walls draw from the 26 materials once and keep what they
    /// drew.
    /// </summary>
    [Fact]
    public void RandomChalkboardsKeepTheMaterialsPickedOnce()
    {
        RandomGeneratedChalkboardScript boards = Add<RandomGeneratedChalkboardScript>();
        boards.Chalkboard = Enumerable.Range(0, 26).Select(i => new Material("Chalkboard" + i)).ToArray();
        string[] walls = { "Wall", "Wall2", "Wall3", "Wall4", "Wall5", "Wall6", "Wall7", "Wall8", "Wall9", "Wall10", "Wall11" };
        foreach (string wall in walls)
        {
            Set(boards, wall, boards.gameObject.AddComponent<MeshRenderer>());
        }
        Engine.Step(1f / 60f);
        // The walls are read back by field name, in the same order in which they were set.
        Material[] picked = walls.Select(w => ((MeshRenderer)typeof(RandomGeneratedChalkboardScript).GetField(w).GetValue(boards)).material).ToArray();
        Assert.All(picked, m => Assert.Contains(m, boards.Chalkboard));
        // With seed 1 the picks are not all the same, which rules out one material being copied to
        // every wall.
        Assert.True(picked.Distinct().Count() > 1);
        Run(1f);
        Assert.Equal(picked, walls.Select(w => ((MeshRenderer)typeof(RandomGeneratedChalkboardScript).GetField(w).GetValue(boards)).material));
    }

    /// <summary>
    /// Checks that the GPS shows its labels for 60 s and plays an on sound and an off sound.
    /// </summary>
    [Fact]
    public void GPSShowsEveryLabelForSixtySeconds()
    {
        GPSScript gps = Add<AudioSource>().gameObject.AddComponent<GPSScript>();
        // Every declared public GameObject field counts as a label. The count of 13 below guards
        // that selection.
        FieldInfo[] labels = typeof(GPSScript).GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly).Where(f => f.FieldType == typeof(GameObject)).ToArray();
        foreach (FieldInfo label in labels)
        {
            label.SetValue(gps, new GameObject(label.Name));
        }
        gps.aud_activated = new AudioClip("On", 1f);
        gps.aud_deactivated = new AudioClip("Off", 1f);
        // One frame of start-up runs before the GPS is switched on.
        Engine.Step(1f / 60f);
        gps.ActivateGPS();
        // 3594 frames (59.9 s) keep every label shown. Twelve more frames (60.1 s) hide them all.
        Run(59.9f);
        Assert.Equal(13, labels.Length);
        Assert.All(labels, l => Assert.True(((GameObject)l.GetValue(gps)).activeSelf));
        Run(0.2f);
        Assert.All(labels, l => Assert.False(((GameObject)l.GetValue(gps)).activeSelf));
        // Exactly two clips are played, on and then off, in that order.
        Assert.Equal(new[] { gps.aud_activated, gps.aud_deactivated }, gps.audioDevice.played);
    }

    /// <summary>
    /// The player looks from the main camera at a button 10 ahead, which switches a green door.
    /// </summary>
    GreenLaserDoorScript BuildGreenLaserDoor(Vector3 playerPosition)
    {
        // The camera looks along +z at the button, which stands 10 further along.
        Camera camera = MainCamera(playerPosition, Vector3.forward);
        ButtonGreenLaser button = Add<AudioSource>("Button").gameObject.AddComponent<ButtonGreenLaser>();
        button.transform.position = new Vector3(0f, 0f, 10f);
        button.gameObject.AddComponent<BoxCollider>();
        button.Button = button.gameObject.AddComponent<Animator>();
        button.player = camera.transform;
        button.GreenLaserDoor = Add<AudioSource>("GreenLaserDoor").gameObject.AddComponent<GreenLaserDoorScript>();
        // The event stays idle, so only its started flag, set by the tests, matters.
        button.GreenLaserDoor.LaserDoorEvent = Idle<LaserDoorEvent>();
        button.GreenLaserDoor.LaserBarrier = new GameObject("LaserBarrier");
        // One frame of start-up runs before the click.
        Engine.Step(1f / 60f);
        Engine.Click(new Vector3(400f, 300f, 0f));
        return button.GreenLaserDoor;
    }

    /// <summary>
    /// From the origin the button is 10 away. After the click, the Pressed trigger fires and the
    /// barrier drops.
    /// </summary>
    [Fact]
    public void ClickingTheButtonWithinFifteenTurnsTheGreenDoorOffForTwentySeconds()
    {
        GreenLaserDoorScript door = BuildGreenLaserDoor(Vector3.zero);
        Run(0.1f);
        Assert.Contains("Pressed", Find<Animator>("Button").triggers);
        Assert.False(door.LaserBarrier.activeSelf);
        // The barrier is still off at 19.9 s and is back at 20.1 s.
        Run(19.8f);
        Assert.False(door.LaserBarrier.activeSelf);
        Run(0.2f);
        Assert.True(door.LaserBarrier.activeSelf);
    }

    /// <summary>
    /// Checks that a press from too far away, or during the laser event, is ignored.
    /// </summary>
    [Fact]
    public void TheButtonDoesNothingFromFartherThanFifteenOrDuringTheLaserEvent()
    {
        // From z = −6 the button is 16 away, beyond 15, so it neither animates nor lowers the
        // barrier.
        GreenLaserDoorScript door = BuildGreenLaserDoor(new Vector3(0f, 0f, -6f));
        Run(0.1f);
        Assert.Empty(Find<Animator>("Button").triggers);
        Assert.True(door.LaserBarrier.activeSelf);
        // The engine is cleared so that the second door is built alone.
        Engine.Clear();
        door = BuildGreenLaserDoor(Vector3.zero);
        // Started is raised after the builder's click but before any further step. Clearing it
        // later must not bring the ignored press back.
        door.LaserDoorEvent.started = true;
        Run(0.1f);
        door.LaserDoorEvent.started = false;
        Run(0.1f);
        Assert.True(door.LaserBarrier.activeSelf);
    }

    /// <summary>
    /// Checks that the teleporter flies through the door, stops at the wall and moves the player to
    /// just short of the wall.
    /// </summary>
    [Fact]
    public void TheThrownTeleporterFliesThroughOtherObjectsAndLandsThePlayerAtAListedObstacle()
    {
        Transform player = Player(new Vector3(0f, 0f, -5f)).transform;
        ThrowableTeleporterScript teleporter = Add<Rigidbody>("ThrowableTeleporter").gameObject.AddComponent<ThrowableTeleporterScript>();
        // A trigger collider lets the teleporter pass through colliders while it still detects
        // them.
        teleporter.gameObject.AddComponent<BoxCollider>().isTrigger = true;
        teleporter.speed = 30f;
        teleporter.playerTransform = player;
        teleporter.gc = Add<AudioSource>().gameObject.AddComponent<GameControllerScript>();
        teleporter.gc.aud_Teleport = new AudioClip("Teleport", 1f);
        // The door stands at z = 10 and the wall at z = 20 on the teleporter's path.
        Add<BoxCollider>("Door").transform.position = new Vector3(0f, 0f, 10f);
        Add<BoxCollider>("Wall").transform.position = new Vector3(0f, 0f, 20f);
        // At speed 30, 30 frames carry the teleporter from 0 to about 15. It has passed the door
        // and has not yet moved the player.
        Run(0.5f);
        Assert.Equal(15f, teleporter.transform.position.z, 1);
        Assert.Equal(-5f, player.position.z);
        // By 0.7 s it has reached the wall. The player lands between 18.5 and 19.5, the teleport
        // clip plays once and the teleporter is gone.
        Run(0.2f);
        Assert.InRange(player.position.z, 18.5f, 19.5f);
        Assert.Equal(teleporter.gc.aud_Teleport, teleporter.gc.audioDevice.played.Single());
        Assert.DoesNotContain(teleporter.gameObject, Engine.objects);
    }

    /// <summary>
    /// Checks that the elevator opens once after the finale begins.
    /// </summary>
    [Fact]
    public void TheElevatorOpensOnceATenthOfASecondIntoTheFinale()
    {
        ElevateScript elevator = Add<AudioSource>().gameObject.AddComponent<ElevateScript>();
        elevator.Elevate = elevator.gameObject.AddComponent<Animator>();
        elevator.gc = Add<GameControllerScript>();
        elevator.aud_ElvOpen = new AudioClip("ElvOpen", 1f);
        // One second without finaleMode gives no trigger.
        Run(1f);
        elevator.gc.finaleMode = true;
        // Three frames into the finale nothing has happened. Within the next second, exactly one
        // ElvOpen trigger and one clip follow, even though finaleMode stays true.
        Run(0.05f);
        Assert.Empty(elevator.Elevate.triggers);
        Run(1f);
        Assert.Equal("ElvOpen", elevator.Elevate.triggers.Single());
        Assert.Equal(elevator.aud_ElvOpen, elevator.audioDevice.played.Single());
    }

    /// <summary>
    /// Checks that a billboard copies the camera's rotation and does not turn toward the camera's
    /// position.
    /// </summary>
    [Fact]
    public void BillboardsTurnToTheMainCamerasViewDirection()
    {
        // The camera and the sprite are placed apart, so facing the camera would give a different
        // forward direction from copying it.
        Camera camera = MainCamera(new Vector3(3f, 2f, 1f), new Vector3(1f, -0.5f, 2f));
        Billboard sprite = Add<Billboard>();
        sprite.transform.position = new Vector3(-4f, 0f, 9f);
        Engine.Step(1f / 60f);
        // Both forward and up must match the camera's to four places.
        Assert.Equal(0f, (sprite.transform.forward - camera.transform.forward).magnitude, 4);
        Assert.Equal(0f, (sprite.transform.rotation * Vector3.up - camera.transform.rotation * Vector3.up).magnitude, 4);
    }
}
