// Stand-in for the Unity engine's built-in components: they hold their state and draw,
// simulate and animate nothing.
using System.Collections.Generic;

namespace UnityEngine {

	public class Material {
		public Color color = new Color(1, 1, 1);
		public Vector2 mainTextureOffset;
	}

	public class Renderer : Component {
		public Material material = new Material();

		// Each copy gets its own material.
		internal override Component Copy () {
			Renderer copy = (Renderer)base.Copy();
			copy.material = new Material { color = material.color, mainTextureOffset = material.mainTextureOffset };
			return copy;
		}
	}

	public class MeshRenderer : Renderer {
	}

	public class TextMesh : Component {
		public string text = "";
	}

	public enum ForceMode { Impulse }

	public class Rigidbody : Component {
		public Vector3 velocity;

		// The force is turned by the body's rotation; the mass is 1.
		public void AddRelativeForce (Vector3 force, ForceMode mode) {
			velocity = velocity + transform.rotation * force;
		}
	}

	public struct AnimatorStateInfo {
		public int nameHash;
	}

	public class Animator : Component {
		Dictionary<string, bool> bools = new Dictionary<string, bool>();
		string state = "";

		public static int StringToHash (string name) { return name.GetHashCode(); }

		public void SetBool (string name, bool value) { bools[name] = value; }
		public bool GetBool (string name) { return bools.ContainsKey(name) && bools[name]; }

		// The state is named in the base layer.
		public void Play (string stateName) { state = "Base Layer." + stateName; }

		public AnimatorStateInfo GetCurrentAnimatorStateInfo (int layerIndex) {
			return new AnimatorStateInfo { nameHash = StringToHash(state) };
		}
	}

	public class ParticleSystem : Component {
		public bool isStopped;

		public void Stop () { isStopped = true; }
	}

	public class Camera : Component {
		// The camera on the object tagged MainCamera.
		public static Camera main {
			get {
				GameObject obj = GameObject.FindGameObjectWithTag("MainCamera");
				return obj ? obj.GetComponent<Camera>() : null;
			}
		}
	}
}
