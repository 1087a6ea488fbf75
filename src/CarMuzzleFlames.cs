/*
 * Switches a particle system's start lifetime between two inspector limits: x for normal and y for
 * boosted. The system starts boosted from Awake.
 */
using UnityEngine;

public class CarMuzzleFlames : MonoBehaviour
{
	[SerializeField] private Vector2 lifeTimeLimits;

	private ParticleSystem particle;
	private ParticleSystem.MainModule main;

	private void Awake()
	{
		particle = GetComponent<ParticleSystem>();
		main = particle.main;

		Boost();
	}

	public void Boost()
	{
		main.startLifetime = lifeTimeLimits.y;
	}

	public void GoNormal()
	{
		main.startLifetime = lifeTimeLimits.x;
	}
}
