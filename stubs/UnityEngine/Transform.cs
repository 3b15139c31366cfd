// Stand-in for the Unity engine: position and rotation are kept in world space, and a parent
// only groups its children.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine {

	public enum Space { World, Self }

	public class Transform : Component, IEnumerable {
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		internal List<Transform> children = new List<Transform>();
		Transform _parent;

		public Transform parent { get { return _parent; } set { SetParent(value); } }

		public void SetParent (Transform parent) {
			if(_parent != null)
				_parent.children.Remove(this);
			_parent = parent;
			if(parent != null)
				parent.children.Add(this);
		}

		public IEnumerator GetEnumerator () { return children.ToArray().GetEnumerator(); }

		/// <summary>
		/// Only the setter is here; in Unity the angles can also be read back.
		/// </summary>
		public Vector3 localEulerAngles {
			set { rotation = _parent == null ? Quaternion.Euler(value) : _parent.rotation * Quaternion.Euler(value); }
		}

		public Vector3 TransformDirection (Vector3 direction) { return rotation * direction; }

		public void Rotate (float xAngle, float yAngle, float zAngle) {
			rotation = rotation * Quaternion.Euler(xAngle, yAngle, zAngle);
		}

		public void Translate (float x, float y, float z) { Translate(new Vector3(x, y, z), Space.Self); }

		public void Translate (Vector3 translation, Space relativeTo) {
			position = position + (relativeTo == Space.Self ? rotation * translation : translation);
		}

		public void LookAt (Transform target) {
			rotation = Quaternion.LookRotation(target.position - position);
		}
	}
}
