/*
 * Each scene test captures console output in log and runs with deltaTime 0.1. On dispose it
 * restores the console and clears the shared scene.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

// The tests share the engine stand-in's static scene.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class SceneTest : IDisposable {
	protected StringWriter log = new StringWriter();
	TextWriter output = Console.Out;

	protected SceneTest () {
		Console.SetOut(log);
		Time.deltaTime = 0.1f;
	}

	public void Dispose () {
		Console.SetOut(output);
		Engine.Clear();
	}

	protected static T Make<T> (string name) where T : Component, new() {
		return new GameObject(name).AddComponent<T>();
	}

	protected static void Play (int frames) {
		for(int i = 0; i < frames; i++)
			Engine.PlayFrame();
	}

	/// <summary>
	/// Sums the absolute differences on the three axes, so the 0.001 tolerance covers all axes
	/// together.
	/// </summary>
	protected static void AssertNear (Vector3 expected, Vector3 actual) {
		Vector3 difference = expected - actual;
		Assert.True(Math.Abs(difference.x) + Math.Abs(difference.y) + Math.Abs(difference.z) < 0.001f, expected + " != " + actual);
	}
}
