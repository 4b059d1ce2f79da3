// Stand-in for the Unity engine, which can't run here: UI texts, images and buttons, events, and
// the navigation agent, as the game's scripts use them. Not the engine's own code.
using System;
using System.Collections.Generic;
using UnityEngine.Events;

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text;
        public Color color;
    }

    public class Image : Behaviour
    {
        public Sprite sprite;
    }

    /// <summary>
    /// The host clicks it by onClick.Invoke().
    /// </summary>
    public class Button : Behaviour
    {
        public UnityEvent onClick = new UnityEvent();
    }
}

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public class UnityEvent
    {
        readonly List<UnityAction> listeners = new List<UnityAction>();

        public void AddListener(UnityAction call)
        {
            listeners.Add(call);
        }

        public void Invoke()
        {
            foreach (UnityAction call in listeners.ToArray())
            {
                call();
            }
        }
    }
}

namespace UnityEngine.AI
{
    /// <summary>
    /// Moves straight at its destination at its speed each frame; velocity is that motion, zero
    /// once there.
    /// </summary>
    public class NavMeshAgent : Behaviour
    {
        public float speed;
        [NonSerialized] public Vector3 destination;
        [NonSerialized] bool hasDestination;

        public Vector3 velocity { get; private set; }

        public bool SetDestination(Vector3 target)
        {
            destination = target;
            hasDestination = true;
            return true;
        }

        public bool Warp(Vector3 newPosition)
        {
            transform.position = newPosition;
            hasDestination = false;
            velocity = Vector3.zero;
            return true;
        }

        internal void Move(float seconds)
        {
            velocity = Vector3.zero;
            if (!enabled || !hasDestination || seconds <= 0f)
            {
                return;
            }
            Vector3 to = destination - transform.position;
            if (to.magnitude <= speed * seconds)
            {
                transform.position = destination;
                hasDestination = false;
                return;
            }
            velocity = to.normalized * speed;
            transform.position += velocity * seconds;
        }
    }
}
