/*
 * Checks the motion helpers frame by frame with deltaTime fixed at 0.1. A sign turns to a chosen
 * camera, and a counter tracks whole turns about each axis. An object eases toward an end
 * transform, and a gimmick spins and bobs. Stunt text faces the camera, eases its turn and moves
 * along its own forward.
 */
using UnityEngine;
using Xunit;

public class MotionTests : SceneTest {

	/// <summary>
	/// Gives the world direction of the component's local forward axis, used to read which way an
	/// object faces.
	/// </summary>
	static Vector3 Forward (Component component) {
		return component.transform.TransformDirection(Vector3.forward);
	}

	[Fact]
	public void LookAtCameraFacesTheAssignedCamera () {
		Make<Camera>("Main camera").gameObject.tag = "MainCamera";
		Camera assigned = Make<Camera>("Assigned camera");
		assigned.transform.position = new Vector3(10, 0, 0);
		LookAtCamera sign = Make<LookAtCamera>("Sign");
		// The assigned camera is used instead of the one tagged MainCamera, and alwaysLookAt makes
		// the sign follow it when it moves.
		sign.theCamera = assigned;
		sign.alwaysLookAt = true;
		Engine.PlayFrame();
		AssertNear(new Vector3(1, 0, 0), Forward(sign));
		assigned.transform.position = new Vector3(0, 0, -10);
		Engine.PlayFrame();
		AssertNear(new Vector3(0, 0, -1), Forward(sign));
	}

	/// <summary>
	/// Rotates by a fixed step and plays a frame after each one, so the counter sees every
	/// intermediate angle.
	/// </summary>
	static void Spin (Transform spinner, Vector3 stepAngles, int steps) {
		for(int step = 0; step < steps; step++) {
			spinner.Rotate(stepAngles.x, stepAngles.y, stepAngles.z);
			Engine.PlayFrame();
		}
	}

	[Fact]
	public void CountRotationsCountsWholeTurnsBothWays () {
		Transform spinner = new GameObject("Spinner").transform;
		CountRotations counter = Make<CountRotations>("Counter");
		counter.obj = spinner;
		counter.Init();
		// 90 steps of 10 degrees make 900 degrees, two and a half turns, which count as 2.
		Spin(spinner, new Vector3(0, 10, 0), 90);
		Assert.Equal(2, counter.nrOfRotationsY);
		Assert.Equal(0, counter.nrOfRotationsZ);

		spinner.rotation = Quaternion.identity;
		counter.Init();
		Spin(spinner, new Vector3(0, 0, 10), 54);
		Assert.Equal(1, counter.nrOfRotationsZ);
		// Turning back by the same 540 degrees brings the count to 0, so reverse turns subtract.
		Spin(spinner, new Vector3(0, 0, -10), 54);
		Assert.Equal(0, counter.nrOfRotationsZ);

		spinner.rotation = Quaternion.identity;
		counter.Init();
		Spin(spinner, new Vector3(10, 0, 0), 54);
		Assert.Equal(1, counter.nrOfRotationsX);
	}

	[Fact]
	public void LerpTransformFollowsItsEndTransform () {
		LerpTransform mover = Make<LerpTransform>("Mover");
		mover.transform.position = new Vector3(0, 1, 0);
		mover.EndTransform = new GameObject("End").transform;
		mover.EndTransform.position = new Vector3(10, 1, 0);
		mover.LerpSpeed = 2;
		mover.lerp = true;
		Engine.PlayFrame();
		Assert.Equal(mover.EndTransform.position, mover.EndPosition);
		// Each frame covers LerpSpeed times deltaTime, 0.2, of the remaining gap: 0 + 10·0.2 = 2,
		// then 2 + 8·0.2 = 3.6.
		AssertNear(new Vector3(2, 1, 0), mover.transform.position);
		Engine.PlayFrame();
		AssertNear(new Vector3(3.6f, 1, 0), mover.transform.position);
	}

	[Fact]
	public void SpinAndBounceTurnsAndBobs () {
		SpinAndBounce gimmick = Make<SpinAndBounce>("Gimmick");
		gimmick.spinRate = 90;
		Engine.PlayFrame();
		// A spinRate of 90 degrees a second times 0.1 s gives a 9 degree yaw after one frame.
		AssertNear(Quaternion.Euler(0, 9, 0) * Vector3.forward, Forward(gimmick));
		AssertNear(new Vector3(0, (float)System.Math.Cos(0.1f * 3) * 3 * 0.25f * 0.1f, 0), gimmick.transform.position);
	}

	[Fact]
	public void StuntTextSpinsAboutZFacesTheCameraAndMoves () {
		GameObject camera = new GameObject("Camera") { tag = "MainCamera" };
		camera.transform.position = new Vector3(10, 0, 0);
		StuntTextTranslate text = Make<StuntTextTranslate>("Stunt text");
		text.gameObject.SendMessage("Start");
		AssertNear(Vector3.forward, Forward(text));
		Assert.Equal(camera.transform, text.target);

		Engine.PlayFrame();
		AssertNear(new Vector3(1, 0, 0), Forward(text));

		text.smooth = true;
		text.transform.rotation = Quaternion.identity;
		Engine.PlayFrame();
		// With smoothing, one frame turns only part of the 90 degrees toward the camera, 54
		// degrees here.
		Assert.Equal(54f, Vector3.Angle(Vector3.forward, Forward(text)), 2);

		text.translate = true;
		text.smooth = false;
		// Translation moves the text 3 units along its current local forward in one frame.
		Vector3 expected = text.transform.position + text.transform.rotation * new Vector3(0, 0, 3);
		Engine.PlayFrame();
		AssertNear(expected, text.transform.position);
	}
}
