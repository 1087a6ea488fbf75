/*
 * Pool of muzzle flash particle systems. Awake creates count inactive copies. GetFlash activates
 * and returns the first inactive copy; when every copy is active, it adds another batch and tries
 * again.
 */
using System.Collections.Generic;
using UnityEngine;

public class MuzzlePool : MonoBehaviour
{
	[SerializeField] private int count;
	[SerializeField] private ParticleSystem muzzlePrefab;
	[SerializeField] private List<ParticleSystem> muzzleFlashes;

	private void Awake()
	{
		Init();
	}

	private void Init()
	{
		muzzleFlashes = new List<ParticleSystem>();
		FillList();
	}

	private void FillList()
	{
		// At least one flash is added, so GetFlash finds a free one after a refill.
		for (int i = 0; i < Mathf.Max(count, 1); i++)
		{
			// Created without a parent, so every flash sits at the scene root.
			var item = Instantiate(muzzlePrefab);
			muzzleFlashes.Add(item);

			item.gameObject.SetActive(false);
		}
	}
	
	
	public ParticleSystem GetFlash()
	{
		foreach (var flash in muzzleFlashes)
		{
			// A flash counts as free while its GameObject is inactive, so the caller must
			// deactivate a flash to give it back to the pool.
			if (!flash.gameObject.activeInHierarchy)
			{
				flash.gameObject.SetActive(true);

				return flash;
			}
		}

		FillList();
		return GetFlash();
	}
}
