// Stand-in for the Unity engine, which can't run here: box colliders, rigidbodies, rays and the
// camera, as the game's scripts use them. Not the engine's own code.
using System;

namespace UnityEngine
{
    public class Collider : Component
    {
        public bool enabled = true;
        public bool isTrigger;
    }

    /// <summary>
    /// An axis-aligned box around the object's position plus center.
    /// </summary>
    public class BoxCollider : Collider
    {
        public Vector3 center;
        public Vector3 size = Vector3.one;

        internal Vector3 min => transform.position + center - size / 2f;
        internal Vector3 max => transform.position + center + size / 2f;

        internal bool Overlaps(BoxCollider other)
        {
            for (int i = 0; i < 3; i++)
            {
                if (min[i] >= other.max[i] || other.min[i] >= max[i])
                {
                    return false;
                }
            }
            return true;
        }
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity;
    }

    public enum QueryTriggerInteraction
    {
        UseGlobal,
        Ignore
    }

    public struct Ray
    {
        public Vector3 origin;
        public Vector3 direction;

        public Ray(Vector3 origin, Vector3 direction)
        {
            this.origin = origin;
            this.direction = direction.normalized;
        }
    }

    public struct RaycastHit
    {
        public Collider collider;
        public float distance;

        public Transform transform => collider.transform;
    }

    public static class Physics
    {
        public static bool Raycast(Ray ray, out RaycastHit hitInfo)
        {
            return Raycast(ray.origin, ray.direction, out hitInfo, Mathf.Infinity, -1, QueryTriggerInteraction.UseGlobal);
        }

        /// <summary>
        /// The nearest active box collider on the ray, in front of its origin, on a layer of the
        /// mask; triggers are skipped with Ignore.
        /// </summary>
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance, int layerMask, QueryTriggerInteraction queryTriggerInteraction)
        {
            hitInfo = default;
            Vector3 d = direction.normalized;
            float best = maxDistance;
            foreach (BoxCollider box in Engine.Active<BoxCollider>())
            {
                if (!box.enabled || (layerMask & (1 << box.gameObject.layer)) == 0 || (box.isTrigger && queryTriggerInteraction == QueryTriggerInteraction.Ignore))
                {
                    continue;
                }
                float near = float.NegativeInfinity, far = float.PositiveInfinity;
                for (int i = 0; i < 3; i++)
                {
                    if (MathF.Abs(d[i]) < 1e-9f)
                    {
                        if (origin[i] < box.min[i] || origin[i] > box.max[i])
                        {
                            far = -1f;
                        }
                        continue;
                    }
                    float t1 = (box.min[i] - origin[i]) / d[i], t2 = (box.max[i] - origin[i]) / d[i];
                    near = MathF.Max(near, MathF.Min(t1, t2));
                    far = MathF.Min(far, MathF.Max(t1, t2));
                }
                if (near <= far && near >= 0f && near <= best)
                {
                    best = near;
                    hitInfo = new RaycastHit { collider = box, distance = near };
                }
            }
            return hitInfo.collider != null;
        }
    }

    public class Camera : Behaviour
    {
        public float fieldOfView = 60f;
        public int pixelWidth = 800;
        public int pixelHeight = 600;

        /// <summary>
        /// The active, enabled camera on an object tagged MainCamera.
        /// </summary>
        public static Camera main => Engine.Active<Camera>().Find(c => c.enabled && c.CompareTag("MainCamera"));

        /// <summary>
        /// From the camera through the screen point; the screen's centre gives its forward.
        /// </summary>
        public Ray ScreenPointToRay(Vector3 pos)
        {
            float scale = MathF.Tan(fieldOfView * MathF.PI / 360f) / (pixelHeight / 2f);
            Vector3 local = new Vector3((pos.x - pixelWidth / 2f) * scale, (pos.y - pixelHeight / 2f) * scale, 1f);
            return new Ray(transform.position, transform.rotation * local);
        }
    }
}
