/*
 * Sets up one level-select button from its child objects and saved PlayerPrefs values. Locked
 * buttons are disabled with Lock shown, unlocked ones show up to three earned stars, and
 * StartLevel hands the level to LevelManager.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

public class LevelLockControl : MonoBehaviour {

	public GameObject Lock;
	public bool Unlocked = false;
	public int StarsEarned = 0; 
	private List<GameObject> Stars = new List<GameObject>();
	public int LevelID;
	public string LevelToLoad;
	public LevelSelection LevelManager;
	// Use this for initialization
	void Start () 
	{

		Button thisButton = this.GetComponent<Button> ();
		foreach(Transform child in this.transform)
		{
			if(child.gameObject.name == "Star")
			{
				Stars.Add(child.gameObject);
			}
			if(child.gameObject.name == "Text")
			{
				// The shown number plus 2 is the save key: text "5" gives LevelID 7, which is read
				// from keys "7" and "stars7". int.Parse throws on non-numeric text.
				LevelID =( int.Parse (child.GetComponent<Text>().text))+2;
			}
		}

		if(PlayerPrefs.HasKey(LevelID.ToString()))
		{
			if(PlayerPrefs.GetInt(LevelID.ToString()) == 1)
			{	
				Unlocked = true;
			}
		}




		foreach(GameObject star in Stars)
		{
			star.SetActive(false);
		}
		
		if(!Unlocked)
		{
			thisButton.interactable = false;
			Lock.SetActive(true);
		}
		else
		{	
			Lock.SetActive(false);

			if(PlayerPrefs.HasKey("stars"+LevelID.ToString()))
			{
				StarsEarned = int.Parse (PlayerPrefs.GetString("stars"+LevelID.ToString()));
			}

			thisButton.interactable = true;
			if(StarsEarned >= 1)
			{
				// Stars are indexed in child order, so three Star children must exist when three
				// stars are earned.
				Stars[0].SetActive(true);
				
			}
			if(StarsEarned >= 2)
			{
				Stars[1].SetActive(true);
				
			}
			if(StarsEarned >= 3)
			{
				Stars[2].SetActive(true);
				
			}

		}
	}

	public void StartLevel()
	{
		if(Unlocked)
		{
			// Subtracting 2 restores the shown number, so text "5" loads LevelToLoad followed by
			// "5".
			LevelManager.LoadLevel(LevelToLoad + (LevelID-2).ToString(),LevelID);
		}
	}
				   
	// Update is called once per frame
	void Update () 
	{
		
	}
}
