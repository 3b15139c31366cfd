/*
 * Checks the Windows ad adapter on the stub engine. Adapter makes the adapter, plays one frame so
 * Start runs, and then hooks each of the four events to a counter that the tests assert on. Make,
 * Play and the captured log come from SceneTest.
 */
using UnityEngine;
using Xunit;

public class AdTests : SceneTest {

	int displayed, hidden, aligned, resized;

	QualatraWindowsPhoneAdapter Adapter (bool test) {
		QualatraWindowsPhoneAdapter adapter = Make<QualatraWindowsPhoneAdapter>("Ads");
		adapter.test = test;
		// Start runs on the object's first frame, before the handlers are hooked, so nothing Start
		// raises is counted.
		Engine.PlayFrame();
		adapter.displayAdsEvent += arg => displayed++;
		adapter.hideAdsEvent += arg => hidden++;
		adapter.changeAlignementEvent += arg => aligned++;
		adapter.resizeAdsEvent += arg => resized++;
		return adapter;
	}

	[Theory]
	[InlineData(RuntimePlatform.LinuxPlayer, false, "YOUR_PHONE_APPLICATION_ID", "YOUR_PHONE_AD_UNIT_ID", 480)]
	[InlineData(RuntimePlatform.WSAPlayerX64, false, "YOUR_WSA_APPLICATION_ID", "YOUR_WSA_AD_UNIT_ID", 728)]
	[InlineData(RuntimePlatform.LinuxPlayer, true, "d25517cb-12d4-4699-8bdc-52040c712cab", "10043000", 480)]
	public void StartPicksTheIdsAndSizeOfThePlatform (RuntimePlatform platform, bool test, string applicationId, string adUnitId, int width) {
		Application.platform = platform;
		QualatraWindowsPhoneAdapter adapter = Adapter(test);
		// On each platform and mode in the data, Start logs four warnings whose text begins with
		// NO.
		Assert.Equal(4, log.ToString().Split("Warning: NO").Length - 1);
		Assert.Equal(applicationId, adapter.wpApplicationId);
		Assert.Equal(adUnitId, adapter.wpAdUnitId);
		Assert.Equal(width, adapter.width);
	}

	[Fact]
	public void AdStateFollowsShowErrorAndRemove () {
		QualatraWindowsPhoneAdapter adapter = Adapter(false);
		// Removing an ad before any ad is shown raises no hide event.
		adapter.RemoveAd();
		Assert.Equal(0, hidden);
		adapter.ShowAd();
		Assert.Equal(1, displayed);
		Assert.Equal("adOK", adapter.CheckAd());
		adapter.ErrorReceived = "no fill";
		Assert.Equal("adOK", adapter.CheckAd());
		// The error the host sets changes CheckAd only after a frame has played.
		Engine.PlayFrame();
		Assert.Equal("error", adapter.CheckAd());
		adapter.RemoveAd();
		Assert.Equal(1, hidden);
		Application.platform = RuntimePlatform.WindowsEditor;
		adapter.ShowAd();
		Assert.Equal("adNotOK", adapter.CheckAd());
	}

	[Fact]
	public void TestModeAnswersTouchesAndKeys () {
		QualatraWindowsPhoneAdapter adapter = Adapter(true);
		Input.touches = new Touch[2];
		Engine.PlayFrame();
		Assert.Equal(1, displayed);
		Input.touches = new Touch[3];
		Engine.PlayFrame();
		Assert.Equal(1, hidden);
		Input.touches = new Touch[0];
		Input.keysHeld.Add(KeyCode.LeftArrow);
		Engine.PlayFrame();
		Assert.Equal("left", adapter.alignement);
		Assert.Equal(1, aligned);
		Input.keysHeld.Clear();
		Input.keysHeld.Add(KeyCode.W);
		Engine.PlayFrame();
		// One frame with W held takes 480 by 80 to 490 by 90, which is 10 more on each side.
		Assert.Equal(new[] { 490, 90 }, new[] { adapter.width, adapter.height });
		Input.keysHeld.Clear();
		Input.keysHeld.Add(KeyCode.S);
		// Two frames with S held take 10 off each side per frame, from 490 by 90 to 470 by 70,
		// which brings the resize count to three: one for each frame with a key held.
		Play(2);
		Assert.Equal(new[] { 470, 70 }, new[] { adapter.width, adapter.height });
		Assert.Equal(3, resized);
	}
}
