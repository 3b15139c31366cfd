/*
 * Checks three small scene behaviours: car switches colour themselves by tag, the catapult resets
 * its "Do" flag, and particle objects destroy themselves once stopped.
 */
using UnityEngine;
using Xunit;

public class SwitchTests : SceneTest {

	[Fact]
	public void CarSwitchShowsTheColourOfItsTag () {
		// Entry i of tags matches entry i of colours, so each switch should show the colour of its
		// own tag.
		string[] tags = { "carswitchmini", "carswitchtruck", "carswitchnormal", "gravityswitch" };
		Color[] colours = { new Color(1, 0, 0), new Color(0, 1, 0), new Color(0, 0, 1), new Color(1, 1, 0) };
		CarSwitchHandler[] switches = new CarSwitchHandler[4];
		for(int i = 0; i < 4; i++) {
			switches[i] = Make<CarSwitchHandler>("Switch");
			switches[i].gameObject.tag = tags[i];
			switches[i].gameObject.AddComponent<MeshRenderer>();
			switches[i].MiniSwitchColor = colours[0];
			switches[i].MonsterSwitchColor = colours[1];
			switches[i].NormalSwitchColor = colours[2];
			switches[i].GravitySwitchColor = colours[3];
		}
		Engine.PlayFrame();
		for(int i = 0; i < 4; i++)
			Assert.Equal(colours[i], switches[i].GetComponent<Renderer>().material.color);
	}

	[Fact]
	public void CatapultClearsItsTriggerOnlyInTheUpState () {
		Animator animator = Make<Animator>("Catapult");
		animator.gameObject.AddComponent<CatapultControl>().animator = animator;
		// "Do" stays set through the idle state, and only the "up" state should clear it.
		animator.SetBool("Do", true);
		animator.Play("idle");
		Engine.PlayFrame();
		Assert.True(animator.GetBool("Do"));
		animator.Play("up");
		Engine.PlayFrame();
		Assert.False(animator.GetBool("Do"));
	}

	[Fact]
	public void ParticlesAreRemovedOnceTheyStop () {
		ParticleSystem particles = Make<ParticleSystem>("Sparks");
		particles.gameObject.AddComponent<DestroyParticleSystem>();
		Engine.PlayFrame();
		Assert.True(particles.gameObject);
		particles.Stop();
		Engine.PlayFrame();
		// The whole object of the stopped system is gone, so a search by its name also returns
		// null.
		Assert.False(particles.gameObject);
		Assert.Null(GameObject.Find("Sparks"));
	}
}
