// Stand-in for the Unity engine's UI components: they hold their state and draw nothing.
namespace UnityEngine.UI {

	public class Button : MonoBehaviour {
		public bool interactable = true;
	}

	public class Text : MonoBehaviour {
		public string text = "";
	}
}
