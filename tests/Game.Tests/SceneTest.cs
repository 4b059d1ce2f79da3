using UnityEngine;
using UnityEngine.AI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Builds objects through the engine's stand-in and steps time; each test starts from a clear
/// engine and a seeded Random.
/// </summary>
public abstract class SceneTest
{
    protected static readonly string[] Events =
    {
        "FogEvent", "FloodEvent", "PowerOutageEvent", "BonusTimeEvent", "PartyEvent", "CallingMariiEvent",
        "MelanieDayOffEvent", "MovingDoorBroke", "LoskySilentRulerEvent", "LaserDoorEvent", "VendingMachineChangeEvent"
    };

    protected SceneTest()
    {
        Engine.Clear();
        UnityEngine.Random.InitState(1);
    }

    protected static T Add<T>(string name = "Object") where T : Component, new()
    {
        return new GameObject(name).AddComponent<T>();
    }

    /// <summary>
    /// A component on an inactive object: read by the scripts, never run.
    /// </summary>
    protected static T Idle<T>() where T : Component, new()
    {
        GameObject idle = new GameObject(typeof(T).Name);
        idle.SetActive(false);
        return idle.AddComponent<T>();
    }

    protected static void Run(float seconds)
    {
        for (int i = Mathf.RoundToInt(seconds * 60f); i > 0; i--)
        {
            Engine.Step(1f / 60f);
        }
    }

    protected static T Find<T>(string name)
    {
        return GameObject.Find(name).GetComponent<T>();
    }

    protected static NavMeshAgent Agent(Component character)
    {
        return character.GetComponent<NavMeshAgent>();
    }

    /// <summary>
    /// Starts the named event of the built School scene: its wait is cut to 0.5 s and every other
    /// wait put far off, then 4 s pass, the bell and the 3 s lead-in.
    /// </summary>
    protected static dynamic StartEvent(string name)
    {
        Engine.Step(1f / 60f);
        foreach (string e in Events)
        {
            ((dynamic)Find<MonoBehaviour>(e)).waitTime = e == name ? 0.5f : 1000f;
        }
        Run(4f);
        return Find<MonoBehaviour>(name);
    }

    protected static void EndEvent(dynamic e)
    {
        e.ActiveTime = 0.5f;
        Run(1f);
    }

    protected static void AssertOthersRerolled(string name)
    {
        foreach (string e in Events)
        {
            if (e != name)
            {
                Assert.InRange((float)((dynamic)Find<MonoBehaviour>(e)).waitTime, 80f, 140f);
            }
        }
    }

    protected static PlayerScript Player(Vector3 position)
    {
        PlayerScript player = Add<PlayerScript>("Player");
        player.tag = "Player";
        player.transform.position = position;
        player.gameObject.AddComponent<BoxCollider>().size = new Vector3(2f, 4f, 2f);
        return player;
    }

    /// <summary>
    /// A character with its agent and AudioSource; its player, wanderer, FloodEvent and PartyEvent
    /// fields, where it has them, are wired to the player, a selector with four points 150 away,
    /// and idle events.
    /// </summary>
    protected static T Character<T>(string name, Vector3 position, PlayerScript player) where T : Component, new()
    {
        GameObject character = new GameObject(name);
        character.transform.position = position;
        character.AddComponent<NavMeshAgent>().speed = 20f;
        character.AddComponent<AudioSource>();
        T script = character.AddComponent<T>();
        AILocationSelectorScript wanderer = Add<AILocationSelectorScript>("AILocationSelector");
        wanderer.newLocation = new[] { Place(150f, 0f), Place(0f, 150f), Place(-150f, 0f), Place(0f, -150f) };
        wanderer.hallwayLocation = wanderer.newLocation;
        Set(script, "player", player.transform);
        Set(script, "wanderer", wanderer);
        Set(script, "wanderTarget", wanderer.transform);
        Set(script, "FloodEvent", Idle<FloodEvent>());
        Set(script, "PartyEvent", Idle<PartyEvent>());
        return script;
    }

    protected static Transform Place(float x, float z)
    {
        Transform place = new GameObject("Place").transform;
        place.position = new Vector3(x, 0f, z);
        return place;
    }

    protected static void Set(object target, string field, object value)
    {
        target.GetType().GetField(field)?.SetValue(target, value);
    }

    protected static Camera MainCamera(Vector3 position, Vector3 forward)
    {
        Camera camera = Add<Camera>("Main Camera");
        camera.tag = "MainCamera";
        camera.transform.position = position;
        camera.transform.rotation = Quaternion.LookRotation(forward, Vector3.up);
        return camera;
    }
}
