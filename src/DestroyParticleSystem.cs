/*
 * Destroys its own GameObject once the attached ParticleSystem reports stopped.
 */
using UnityEngine;

public class DestroyParticleSystem : MonoBehaviour {

	void Update () {
		
		if(GetComponent<ParticleSystem>().isStopped)
		{
			Destroy(gameObject);
		}
	}
}
