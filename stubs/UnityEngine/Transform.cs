// Stand-in for the Unity engine: Transform, with parent and children, position and a rotation kept
// as three axes. Scale is left out.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Transform : Component
    {
        internal readonly List<Transform> children = new List<Transform>();
        Transform parentTransform;
        Vector3 localRight = Vector3.right;
        Vector3 localUp = Vector3.up;
        Vector3 localForward = Vector3.forward;

        public Vector3 localPosition { get; set; }

        public Transform parent
        {
            get { return parentTransform; }
            set
            {
                parentTransform?.children.Remove(this);
                parentTransform = value;
                value?.children.Add(this);
            }
        }

        public Transform GetChild(int index)
        {
            return children[index];
        }

        public Vector3 position
        {
            get { return parent == null ? localPosition : parent.position + parent.TransformDirection(localPosition); }
            set { localPosition = parent == null ? value : parent.InverseTransformDirection(value - parent.position); }
        }

        public Vector3 forward { get { return TransformDirection(Vector3.forward); } }

        public Vector3 TransformDirection(Vector3 direction)
        {
            Vector3 v = localRight * direction.x + localUp * direction.y + localForward * direction.z;
            return parent == null ? v : parent.TransformDirection(v);
        }

        public Vector3 InverseTransformDirection(Vector3 direction)
        {
            Vector3 v = inParent(direction);
            return new Vector3(Vector3.Dot(v, localRight), Vector3.Dot(v, localUp), Vector3.Dot(v, localForward));
        }

        /// <summary>
        /// Turns the forward axis toward the point, with the world's up as the up hint.
        /// </summary>
        public void LookAt(Vector3 worldPosition)
        {
            Vector3 f = worldPosition - position;
            if (f.magnitude == 0f) return;
            f = f.normalized;
            Vector3 r = Vector3.Cross(Vector3.up, f).normalized;
            Vector3 u = Vector3.Cross(f, r);
            localForward = inParent(f);
            localRight = inParent(r);
            localUp = inParent(u);
        }

        /// <summary>
        /// A world direction in the parent's axes.
        /// </summary>
        Vector3 inParent(Vector3 direction)
        {
            return parent == null ? direction : parent.InverseTransformDirection(direction);
        }
    }
}
