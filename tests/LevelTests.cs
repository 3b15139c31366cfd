/*
 * Checks level buttons and the video-ad button on the stub engine. LevelButton builds a button
 * with a label, three stars and a lock. The tests then read which stars and which lock are active,
 * whether the Button is interactable, and which scene SceneManager was last asked for.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class LevelTests : SceneTest {

	static LevelLockControl LevelButton (string level) {
		LevelLockControl control = Make<LevelLockControl>("Level " + level);
		control.gameObject.AddComponent<Button>();
		Text label = Make<Text>("Text");
		label.text = level;
		label.transform.SetParent(control.transform);
		for(int i = 0; i < 3; i++)
			new GameObject("Star").transform.SetParent(control.transform);
		control.Lock = new GameObject("Lock");
		control.LevelToLoad = "Level";
		control.LevelManager = Make<LevelSelection>("Level manager");
		return control;
	}

	/// <summary>
	/// Gives the active state of each Star child in order, passing over the label and the lock by
	/// name.
	/// </summary>
	static bool[] StarsShown (LevelLockControl control) {
		return control.transform.Cast<Transform>().Where(child => child.name == "Star").Select(star => star.gameObject.activeSelf).ToArray();
	}

	[Fact]
	public void UnlockedLevelShowsItsStarsAndLoadsItsScene () {
		// The keys 3 and stars3 are what make level 1 read as unlocked with two stars in this
		// test.
		PlayerPrefs.SetInt("3", 1);
		PlayerPrefs.SetString("stars3", "2");
		LevelLockControl control = LevelButton("1");
		Engine.PlayFrame();
		Assert.Equal(new[] { true, true, false }, StarsShown(control));
		Assert.False(control.Lock.activeSelf);
		Assert.True(control.GetComponent<Button>().interactable);
		control.StartLevel();
		Assert.Equal("Level1", SceneManager.loadedScene);
	}

	[Fact]
	public void LockedLevelShowsTheLockAndLoadsNothing () {
		LevelLockControl control = LevelButton("2");
		// The lock starts hidden so that the test can show the frame turning it on.
		control.Lock.SetActive(false);
		Engine.PlayFrame();
		Assert.Equal(new[] { false, false, false }, StarsShown(control));
		Assert.True(control.Lock.activeSelf);
		Assert.False(control.GetComponent<Button>().interactable);
		control.StartLevel();
		Assert.Null(SceneManager.loadedScene);
	}

	[Fact]
	public void VideoAdButtonGetsTheAnswerAndLoadsSceneTwo () {
		Make<QualatraVideoAds>("QualatraVideoAds");
		Make<example>("Example");
		GUI.clicked.Add("SHOW VIDEO ADS");
		Engine.PlayFrame();
		// The stub service answers at once with false, so the answer is already in the log after
		// this one frame.
		Assert.Contains("Video Played? False", log.ToString());
		Assert.Equal("2", SceneManager.loadedScene);
	}

	[Fact]
	public void VideoAdButtonWithoutTheServiceLoadsNothing () {
		Make<example>("Example");
		GUI.clicked.Add("SHOW VIDEO ADS");
		Engine.PlayFrame();
		Assert.Null(SceneManager.loadedScene);
	}
}
