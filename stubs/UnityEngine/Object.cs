// Stand-in for the Unity engine: not the engine, only what src/ calls and what a host needs to
// lay a scene out and play its frames (see Engine).
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {

	public class Object {
		string _name;
		internal bool destroyed;

		public virtual string name { get { return _name; } set { _name = value; } }

		public static implicit operator bool (Object obj) {
			return (object)obj != null && !obj.destroyed;
		}

		// Takes effect at the end of the frame.
		public static void Destroy (Object obj) {
			Engine.pending.Add(obj);
		}

		// Puts into the scene a copy of the object with a copy of each of its components.
		public static T Instantiate<T> (T original, Vector3 position, Quaternion rotation) where T : Object {
			GameObject source = original as GameObject;
			GameObject copy = new GameObject(source.name + "(Clone)");
			copy.tag = source.tag;
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			foreach(Component component in source.components) {
				if(component is Transform)
					continue;
				Component clone = component.Copy();
				clone.gameObject = copy;
				clone.started = false;
				copy.components.Add(clone);
			}
			return copy as T;
		}
	}

	public class GameObject : Object {
		internal List<Component> components = new List<Component>();
		public string tag = "Untagged";
		public bool activeSelf = true;
		public Transform transform;

		public GameObject (string name) {
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.scene.Add(this);
		}

		public bool activeInHierarchy {
			get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public bool CompareTag (string tag) { return this.tag == tag; }

		public void SetActive (bool value) { activeSelf = value; }

		public T GetComponent<T> () {
			foreach(Component component in components)
				if(component is T found)
					return found;
			return default(T);
		}

		public T AddComponent<T> () where T : Component, new() {
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public void SendMessage (string methodName) { SendMessage(methodName, null); }

		// Calls the method of that name, public or not, on each component of the object.
		public void SendMessage (string methodName, object value) {
			foreach(Component component in components.ToArray())
				Engine.Invoke(component, methodName, value);
		}

		public static GameObject Find (string name) {
			return Engine.scene.Find(o => o.activeInHierarchy && o.name == name);
		}

		public static GameObject FindGameObjectWithTag (string tag) {
			return Engine.scene.Find(o => o.activeInHierarchy && o.tag == tag);
		}

		public static GameObject[] FindGameObjectsWithTag (string tag) {
			return Engine.scene.FindAll(o => o.activeInHierarchy && o.tag == tag).ToArray();
		}
	}

	public class Component : Object {
		public GameObject gameObject;
		internal bool started;

		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public Transform transform { get { return gameObject.transform; } }

		public T GetComponent<T> () { return gameObject.GetComponent<T>(); }
		public bool CompareTag (string tag) { return gameObject.CompareTag(tag); }

		internal virtual Component Copy () { return (Component)MemberwiseClone(); }
	}

	public class MonoBehaviour : Component {
		// Runs the first step at once, then one step a frame.
		public void StartCoroutine (IEnumerator routine) {
			if(routine.MoveNext())
				Engine.coroutines.Add(new KeyValuePair<MonoBehaviour, IEnumerator>(this, routine));
		}
	}

	// What the engine's player loop does, for a host that lays a scene out and plays it.
	public static class Engine {
		internal static List<GameObject> scene = new List<GameObject>();
		internal static List<Object> pending = new List<Object>();
		internal static List<KeyValuePair<MonoBehaviour, IEnumerator>> coroutines = new List<KeyValuePair<MonoBehaviour, IEnumerator>>();

		// A template for Instantiate, kept out of the scene.
		public static GameObject Prefab (string name) {
			GameObject prefab = new GameObject(name);
			scene.Remove(prefab);
			return prefab;
		}

		public static void PlayFrame () {
			Time.time += Time.deltaTime;
			foreach(GameObject obj in scene.FindAll(o => o.activeInHierarchy))
				foreach(Component component in obj.components.ToArray())
					if(component is MonoBehaviour && !component.started) {
						component.started = true;
						Invoke(component, "Start", null);
					}
			foreach(string message in new[] { "FixedUpdate", "Update", "LateUpdate", "OnGUI" })
				foreach(GameObject obj in scene.FindAll(o => o.activeInHierarchy))
					obj.SendMessage(message);
			foreach(KeyValuePair<MonoBehaviour, IEnumerator> routine in coroutines.ToArray())
				if(!routine.Key || !routine.Value.MoveNext())
					coroutines.Remove(routine);
			foreach(Object obj in pending)
				Remove(obj);
			pending.Clear();
			GUI.clicked.Clear();
		}

		// A method without a parameter takes a message with an argument too.
		internal static void Invoke (Component component, string methodName, object value) {
			MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if(method != null)
				method.Invoke(component, method.GetParameters().Length == 0 ? null : new object[] { value });
		}

		static void Remove (Object obj) {
			obj.destroyed = true;
			GameObject gameObject = obj as GameObject;
			if(gameObject == null)
				return;
			scene.Remove(gameObject);
			foreach(Transform child in gameObject.transform.children.ToArray())
				Remove(child.gameObject);
			foreach(Component component in gameObject.components)
				component.destroyed = true;
		}

		// Empties the scene and what the host fed in.
		public static void Clear () {
			scene.Clear();
			pending.Clear();
			coroutines.Clear();
			GUI.clicked.Clear();
			PlayerPrefs.DeleteAll();
			Input.touches = new Touch[0];
			Input.keysHeld.Clear();
			Application.platform = RuntimePlatform.LinuxPlayer;
			SceneManagement.SceneManager.loadedScene = null;
			Time.time = 0;
		}
	}
}
