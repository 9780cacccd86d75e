// Stand-in for the Unity engine (not Unity's code): the transform hierarchy. World position and
// rotation compose the parents' position and rotation; scale stays local and does not carry into
// world positions.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Transform : Component
    {
        private Transform parentTransform;
        internal readonly List<Transform> children = new List<Transform>();

        public Vector3 localPosition { get; set; }
        public Quaternion localRotation { get; set; } = Quaternion.identity;
        public Vector3 localScale { get; set; } = Vector3.one;

        /// <summary>
        /// Setting it keeps the world position and rotation, as Unity's does, and tells the
        /// object of any change of activation the new parent brings.
        /// </summary>
        public Transform parent
        {
            get { return parentTransform; }
            set
            {
                Vector3 worldPosition = position;
                Quaternion worldRotation = rotation;
                Detach();
                parentTransform = value;
                if (value is not null)
                {
                    value.children.Add(this);
                }
                position = worldPosition;
                rotation = worldRotation;
                gameObject.Refresh();
            }
        }

        internal void Detach()
        {
            if (parentTransform is not null)
            {
                parentTransform.children.Remove(this);
                parentTransform = null;
            }
        }

        public Transform root
        {
            get { return parentTransform is null ? this : parentTransform.root; }
        }

        public int childCount
        {
            get { return children.Count; }
        }

        public Transform GetChild(int index)
        {
            return children[index];
        }

        /// <summary>
        /// A child by name, active or not; '/' separates the names of a path down the hierarchy.
        /// </summary>
        public Transform Find(string path)
        {
            Transform current = this;
            foreach (string step in path.Split('/'))
            {
                current = current.children.Find(c => c.name == step);
                if (current is null)
                {
                    return null;
                }
            }
            return current;
        }

        public Vector3 position
        {
            get { return parentTransform is null ? localPosition : parentTransform.position + parentTransform.rotation * localPosition; }
            set { localPosition = parentTransform is null ? value : Quaternion.Inverse(parentTransform.rotation) * (value - parentTransform.position); }
        }

        public Quaternion rotation
        {
            get { return parentTransform is null ? localRotation : parentTransform.rotation * localRotation; }
            set { localRotation = parentTransform is null ? value : Quaternion.Inverse(parentTransform.rotation) * value; }
        }

        public Vector3 forward
        {
            get { return rotation * Vector3.forward; }
        }

        public void SetPositionAndRotation(Vector3 position, Quaternion rotation)
        {
            this.position = position;
            this.rotation = rotation;
        }
    }

    /// <summary>The Transform of UI objects.</summary>
    public class RectTransform : Transform
    {
    }
}
