// Stand-in for the Unity engine, which can't run here: the frame loop, played by the host one call
// a frame, and the host's own calls (press a key, click, clear everything). Not the engine's code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine.AI;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Engine
    {
        public static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly Dictionary<GameObject, float> destroyAt = new Dictionary<GameObject, float>();
        internal static readonly List<(MonoBehaviour, IEnumerator)> coroutines = new List<(MonoBehaviour, IEnumerator)>();
        internal static readonly List<(MonoBehaviour, IEnumerator)> newCoroutines = new List<(MonoBehaviour, IEnumerator)>();
        static HashSet<(BoxCollider, BoxCollider)> touching = new HashSet<(BoxCollider, BoxCollider)>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

        /// <summary>
        /// One frame of the given length in seconds; FixedUpdate and triggers are skipped while
        /// Time.timeScale is 0.
        /// </summary>
        public static void Step(float seconds)
        {
            Time.deltaTime = seconds * Time.timeScale;
            Time.time += Time.deltaTime;
            Call(null);
            if (Time.timeScale > 0f)
            {
                // FixedUpdate runs exactly once per Step here, whatever the frame length, while
                // Unity runs it on its fixed timestep, zero or more times a frame.
                Call("FixedUpdate");
                PhysicsStep();
            }
            Call("Update");
            foreach ((MonoBehaviour owner, IEnumerator routine) in coroutines.ToArray())
            {
                if (!objects.Contains(owner.gameObject) || !owner.gameObject.activeSelf || !routine.MoveNext())
                {
                    coroutines.Remove((owner, routine));
                }
            }
            Call("LateUpdate");
            foreach (NavMeshAgent agent in Active<NavMeshAgent>())
            {
                agent.Move(Time.deltaTime);
            }
            foreach (AudioSource source in Active<AudioSource>())
            {
                source.Advance(seconds);
            }
            foreach (KeyValuePair<GameObject, float> pair in new List<KeyValuePair<GameObject, float>>(destroyAt))
            {
                if (pair.Value <= Time.time)
                {
                    objects.Remove(pair.Key);
                    destroyAt.Remove(pair.Key);
                }
            }
            coroutines.AddRange(newCoroutines);
            newCoroutines.Clear();
            Input.keys.Clear();
            Input.mouseDown = false;
        }

        /// <summary>
        /// Clears every object and all engine state, so a scene or test starts clean.
        /// </summary>
        public static void Clear()
        {
            objects.Clear();
            destroyAt.Clear();
            coroutines.Clear();
            newCoroutines.Clear();
            touching.Clear();
            Time.time = 0f;
            Time.deltaTime = 0f;
            Time.timeScale = 1f;
            Input.keys.Clear();
            Input.mouseDown = false;
            Input.mousePosition = Vector3.zero;
            Cursor.lockState = CursorLockMode.None;
            Cursor.visible = true;
            Application.quitRequested = false;
            PlayerPrefs.values.Clear();
            RenderSettings.fog = false;
            RenderSettings.fogDensity = 0f;
            RenderSettings.fogColor = Color.white;
            RenderSettings.ambientLight = Color.white;
            SceneManager.activeScene = "";
        }

        /// <summary>
        /// The key counts as pressed during the next frame.
        /// </summary>
        public static void PressKey(KeyCode key)
        {
            Input.keys.Add(key);
        }

        /// <summary>
        /// The left mouse button counts as pressed at this screen point during the next frame.
        /// </summary>
        public static void Click(Vector3 screenPoint)
        {
            Input.mousePosition = screenPoint;
            Input.mouseDown = true;
        }

        internal static void Awaken(Component component)
        {
            if (component is MonoBehaviour behaviour && !behaviour.awoken)
            {
                behaviour.awoken = true;
                Send(behaviour, "Awake");
            }
        }

        internal static List<T> Active<T>() where T : Component
        {
            List<T> found = new List<T>();
            foreach (GameObject o in objects)
            {
                if (o.activeSelf)
                {
                    foreach (Component component in o.components)
                    {
                        if (component is T t)
                        {
                            found.Add(t);
                        }
                    }
                }
            }
            return found;
        }

        /// <summary>
        /// Calls the method on every active object's enabled behaviours, each one's Start first.
        /// </summary>
        static void Call(string method)
        {
            foreach (MonoBehaviour behaviour in Active<MonoBehaviour>())
            {
                if (behaviour.isActiveAndEnabled && objects.Contains(behaviour.gameObject))
                {
                    if (!behaviour.started)
                    {
                        behaviour.started = true;
                        Send(behaviour, "Start");
                    }
                    if (method != null)
                    {
                        Send(behaviour, method);
                    }
                }
            }
        }

        static void Send(MonoBehaviour behaviour, string method, params object[] args)
        {
            if (!methods.TryGetValue((behaviour.GetType(), method), out MethodInfo info))
            {
                info = behaviour.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                methods[(behaviour.GetType(), method)] = info;
            }
            // An exception thrown by a script escapes Step here and ends the frame, while Unity
            // logs it and goes on with the other behaviours.
            info?.Invoke(behaviour, BindingFlags.DoNotWrapExceptions, null, args, null);
        }

        static void SendTrigger(GameObject target, string method, Collider other)
        {
            foreach (Component component in target.components.ToArray())
            {
                // Only enabled behaviours get trigger messages here, while Unity sends them to
                // disabled behaviours too.
                if (component is MonoBehaviour behaviour && behaviour.isActiveAndEnabled)
                {
                    Send(behaviour, method, other);
                }
            }
        }

        /// <summary>
        /// Rigidbodies move by their velocity; overlapping box colliders, one at least a trigger,
        /// get OnTriggerEnter on the first step they overlap and OnTriggerStay on every step.
        /// </summary>
        static void PhysicsStep()
        {
            foreach (Rigidbody body in Active<Rigidbody>())
            {
                body.transform.position += body.velocity * Time.deltaTime;
            }
            List<BoxCollider> colliders = Active<BoxCollider>().FindAll(c => c.enabled);
            HashSet<(BoxCollider, BoxCollider)> now = new HashSet<(BoxCollider, BoxCollider)>();
            for (int i = 0; i < colliders.Count; i++)
            {
                for (int j = i + 1; j < colliders.Count; j++)
                {
                    BoxCollider a = colliders[i], b = colliders[j];
                    // No Rigidbody is needed on either object here, unlike Unity, which sends
                    // trigger messages only when one of the pair has one.
                    if ((a.isTrigger || b.isTrigger) && a.gameObject != b.gameObject && a.Overlaps(b))
                    {
                        now.Add((a, b));
                        if (!touching.Contains((a, b)))
                        {
                            SendTrigger(a.gameObject, "OnTriggerEnter", b);
                            SendTrigger(b.gameObject, "OnTriggerEnter", a);
                        }
                        SendTrigger(a.gameObject, "OnTriggerStay", b);
                        SendTrigger(b.gameObject, "OnTriggerStay", a);
                    }
                }
            }
            // Pairs that stop overlapping just drop out of the set: this stub never sends
            // OnTriggerExit, which Unity does send.
            touching = now;
        }
    }
}
