/*
 * Deactivates its GameObject wait seconds after each enable, and restarts the timer whenever it is
 * re-enabled.
 */
using System.Collections;
using UnityEngine;

public class AutoDisable : MonoBehaviour
{
	[SerializeField] private float wait = 1f;

	private void OnEnable()
	{
		StopAllCoroutines();

		StartCoroutine(AutoDisableAfter());
	}

	private IEnumerator AutoDisableAfter()
	{
		yield return new WaitForSeconds(wait);

		this.gameObject.SetActive(false);
	}
}
