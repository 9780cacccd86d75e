// Stand-in for the Unity engine (not Unity's code): the base of engine objects. As in Unity, a
// destroyed object compares equal to null and converts to false.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;

        public virtual string name { get; set; }

        /// <summary>
        /// The object goes at the end of the current frame (Host.RunFrame), as in Unity.
        /// </summary>
        public static void Destroy(Object obj)
        {
            if (!IsNull(obj) && !Host.pendingDestroy.Contains(obj))
            {
                Host.pendingDestroy.Add(obj);
            }
        }

        internal virtual void DestroyNow()
        {
            destroyed = true;
        }

        /// <summary>
        /// The first component of type T on an active object, or null.
        /// </summary>
        public static T FindObjectOfType<T>() where T : Object
        {
            T[] found = FindObjectsOfType<T>();
            return found.Length > 0 ? found[0] : null;
        }

        public static T[] FindObjectsOfType<T>() where T : Object
        {
            List<T> found = new List<T>();
            foreach (GameObject go in Host.objects.ToArray())
            {
                if (go.activeInHierarchy)
                {
                    found.AddRange(go.GetComponents<T>());
                }
            }
            return found.ToArray();
        }

        static bool IsNull(Object o)
        {
            return o is null || o.destroyed;
        }

        public static implicit operator bool(Object o)
        {
            return !IsNull(o);
        }

        public static bool operator ==(Object a, Object b)
        {
            if (IsNull(a) || IsNull(b))
            {
                return IsNull(a) && IsNull(b);
            }
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b)
        {
            return !(a == b);
        }

        public override bool Equals(object other)
        {
            return other is Object o ? this == o : base.Equals(other);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }

    /// <summary>
    /// An asset object. Created with `new` here; Unity's CreateInstance is not held.
    /// </summary>
    public class ScriptableObject : Object
    {
    }
}
