/*
 * Refreshes every listed Achievement on Awake and on each Refresh call, updating progress and UI.
 */
using System.Collections.Generic;
using UnityEngine;

public class AchievementManager : MonoBehaviour
{
	[SerializeField] private List<Achievement> achievements;

	private void Awake()
	{
		if (achievements.Count > 0)
		{
			Refresh();
		}
	}

	public void Refresh()
	{
		foreach (var achievement in achievements)
		{
			achievement.Refresh();
		}
	}
}
