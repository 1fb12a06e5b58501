// Stand-in for the Unity engine's Transform: parent and children, position and rotation as plain values.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Transform : Component
	{
		internal readonly List<Transform> children = new List<Transform>();
		Transform parentTransform;

		public Vector3 position;
		public Vector3 eulerAngles;

		public Transform parent
		{
			get { return parentTransform; }
			set { SetParent(value, true); }
		}

		public Transform root
		{
			get { return parentTransform == null ? this : parentTransform.root; }
		}

		public int childCount
		{
			get { return children.Count; }
		}

		public Transform GetChild(int index)
		{
			return children[index];
		}

		public void SetParent(Transform newParent)
		{
			SetParent(newParent, true);
		}

		public void SetParent(Transform newParent, bool worldPositionStays)
		{
			List<MonoBehaviour> before = Engine.ActiveBehaviours(gameObject);
			if (parentTransform != null)
				parentTransform.children.Remove(this);
			parentTransform = newParent;
			if (newParent != null)
				newParent.children.Add(this);
			// Without worldPositionStays this stub puts the object at the parent's position,
			// whereas Unity keeps its local position.
			if (!worldPositionStays && newParent != null)
				position = newParent.position;
			Engine.ActivationChanged(gameObject, before);
		}
	}
}
