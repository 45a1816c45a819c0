// Stand-in for the Unity engine: colliders and Physics.Raycast against boxes.

namespace UnityEngine
{
    public class Collider : Component
    {
        public bool enabled { get; set; } = true;
    }

    /// <summary>
    /// A unit box around its object's position, along the world's axes.
    /// </summary>
    public class BoxCollider : Collider
    {
        /// <summary>
        /// Distance along the normalised direction to where the ray enters the box, or -1 when it
        /// misses or starts inside.
        /// </summary>
        internal float Enter(Vector3 origin, Vector3 direction)
        {
            Vector3 centre = transform.position;
            float near = float.NegativeInfinity, far = float.PositiveInfinity;
            for (int i = 0; i < 3; i++)
            {
                float low = centre[i] - 0.5f - origin[i], high = centre[i] + 0.5f - origin[i];
                if (direction[i] == 0f)
                {
                    if (low > 0f || high < 0f) return -1f;
                    continue;
                }
                float a = low / direction[i], b = high / direction[i];
                near = System.Math.Max(near, System.Math.Min(a, b));
                far = System.Math.Min(far, System.Math.Max(a, b));
            }
            return near >= 0f && near <= far ? near : -1f;
        }
    }

    public class CharacterController : Collider
    {
    }

    public struct Ray
    {
    }

    public struct RaycastHit
    {
        public Collider collider { get; internal set; }
    }

    public static class Physics
    {
        /// <summary>
        /// Finds the nearest enabled BoxCollider of an active, not destroyed object within
        /// maxDistance.
        /// </summary>
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
        {
            direction = direction.normalized;
            hitInfo = new RaycastHit();
            float nearest = maxDistance;
            bool found = false;
            foreach (BoxCollider box in Engine.Live<BoxCollider>())
            {
                float d = box.enabled ? box.Enter(origin, direction) : -1f;
                if (d < 0f || d > nearest) continue;
                nearest = d;
                hitInfo.collider = box;
                found = true;
            }
            return found;
        }
    }
}
