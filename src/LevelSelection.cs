using UnityEngine;
using UnityEngine.SceneManagement;

public class LevelSelection : MonoBehaviour {

	//Loads the scene of the level button that was pressed
	public void LoadLevel(string levelName, int levelID)
	{
		SceneManager.LoadScene(levelName);
	}
}
