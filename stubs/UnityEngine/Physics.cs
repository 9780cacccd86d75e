// Stand-in for the Unity engine (not Unity's code): colliders, rigidbodies and raycasts. There is
// no simulation: trigger contacts come from the host (SendMessage("OnTriggerEnter", collider)),
// and a Rigidbody only holds its state.
namespace UnityEngine
{
    public class Collider : Component
    {
        public bool enabled { get; set; } = true;
        public bool isTrigger { get; set; }
    }

    /// <summary>An axis-aligned box of size around center, at its transform's position.</summary>
    public class BoxCollider : Collider
    {
        public Vector3 center { get; set; }
        public Vector3 size { get; set; } = Vector3.one;
    }

    public class Rigidbody : Component
    {
        public bool useGravity { get; set; } = true;
        public bool isKinematic { get; set; }
        public Vector3 velocity { get; set; }

        /// <summary>Changes the velocity by force at once (a mass of 1).</summary>
        public void AddForce(Vector3 force)
        {
            velocity += force;
        }
    }

    public class Collision
    {
    }

    public struct RaycastHit
    {
        public Collider collider;

        public Transform transform
        {
            get { return collider == null ? null : collider.transform; }
        }
    }

    public static class Physics
    {
        /// <summary>
        /// The nearest enabled, solid box collider of an active object on the ray, within
        /// maxDistance. As in Unity, a collider the ray starts inside is not hit; trigger volumes
        /// are passed through, as if on the Ignore Raycast layer.
        /// </summary>
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
        {
            hitInfo = new RaycastHit();
            Vector3 dir = direction.normalized;
            float best = maxDistance;
            foreach (GameObject go in Host.objects)
            {
                if (!go.activeInHierarchy)
                {
                    continue;
                }
                foreach (BoxCollider box in go.GetComponents<BoxCollider>())
                {
                    if (box.enabled && !box.isTrigger && Enter(box, origin, dir, out float distance) && distance <= best)
                    {
                        best = distance;
                        hitInfo.collider = box;
                    }
                }
            }
            return hitInfo.collider != null;
        }

        /// <summary>Where the ray enters the box; false when it misses or starts inside.</summary>
        static bool Enter(BoxCollider box, Vector3 origin, Vector3 dir, out float distance)
        {
            Vector3 c = box.transform.position + box.center;
            float[] o = { origin.x - c.x, origin.y - c.y, origin.z - c.z };
            float[] d = { dir.x, dir.y, dir.z };
            float[] half = { box.size.x / 2, box.size.y / 2, box.size.z / 2 };
            float near = float.NegativeInfinity, far = float.PositiveInfinity;
            for (int i = 0; i < 3; i++)
            {
                if (System.Math.Abs(d[i]) < 1e-8f)
                {
                    if (System.Math.Abs(o[i]) > half[i])
                    {
                        distance = 0;
                        return false;
                    }
                    continue;
                }
                float t1 = (-half[i] - o[i]) / d[i], t2 = (half[i] - o[i]) / d[i];
                near = System.Math.Max(near, System.Math.Min(t1, t2));
                far = System.Math.Min(far, System.Math.Max(t1, t2));
            }
            distance = near;
            return near <= far && near > 0f;
        }
    }
}
