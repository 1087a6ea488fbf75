/*
 * Moves a car marker from its Awake position toward to. Animate places it by a given fraction, and
 * Load plays a timed run over loadingTime, then calls OnLoaded and puts the car back at its start.
 */
using System;
using System.Collections;
using UnityEngine;

public class LoadingBar : MonoBehaviour
{
	[SerializeField] private float loadingTime;
	[SerializeField] private Transform car;
	[SerializeField] private Vector3 to;

	private Vector3 from;

	void Awake()
	{
		from = car.localPosition;   
	}
	
	public void Animate(float percentage)
	{
		car.localPosition = Vector3.Lerp(from, to, percentage);
	}

	public void Load(Action OnLoaded = null)
	{
		// Stopping first keeps a single animation in control of the car's position.
		StopAllCoroutines();

		StartCoroutine(AnimateLoading(OnLoaded));
	}

	private IEnumerator AnimateLoading(Action OnLoaded = null)
	{
		float elapsed = 0f;

		while (elapsed <= loadingTime)
		{
			elapsed += Time.deltaTime;
			// Lerp clamps t, so the frame that overshoots still lands exactly on to. For example,
			// with a loadingTime of 2, an elapsed time of 2.01 is clamped to t = 1.
			car.localPosition = Vector3.Lerp(from, to, elapsed / loadingTime);

			yield return null;
		}

		if (OnLoaded != null)
		{
			OnLoaded();
		}

		car.localPosition = from;
	}
}
