// Stand-in for the Unity engine, which can't run here: renderers, materials, sprites, animators
// and render settings, as the game's scripts use them. Nothing is drawn. Not the engine's code.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Renderer : Component
    {
        public Material material;

        /// <summary>
        /// Active, in front of Camera.main and within its field of view.
        /// </summary>
        public bool isVisible
        {
            get
            {
                Camera camera = Camera.main;
                if (camera == null || !gameObject.activeSelf)
                {
                    return false;
                }
                Vector3 to = (transform.position - camera.transform.position).normalized;
                return Vector3.Dot(to, camera.transform.forward) >= MathF.Cos(camera.fieldOfView * MathF.PI / 360f);
            }
        }
    }

    public class MeshRenderer : Renderer
    {
    }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite;
    }

    public class Sprite : Object
    {
        public Sprite(string name)
        {
            this.name = name;
        }
    }

    public class Material : Object
    {
        [NonSerialized] readonly Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2>();

        public Material(string name)
        {
            this.name = name;
        }

        public void SetTextureOffset(string name, Vector2 value)
        {
            offsets[name] = value;
        }

        public Vector2 GetTextureOffset(string name)
        {
            return offsets.TryGetValue(name, out Vector2 value) ? value : default;
        }
    }

    /// <summary>
    /// Plays nothing; the triggers set are kept for the host to read.
    /// </summary>
    public class Animator : Behaviour
    {
        [NonSerialized] public List<string> triggers = new List<string>();

        public void SetTrigger(string name)
        {
            triggers.Add(name);
        }
    }

    public static class RenderSettings
    {
        public static bool fog;
        public static Color fogColor = Color.white;
        public static float fogDensity;
        public static Color ambientLight = Color.white;
    }
}
