/*
 * Asset for one achievement. Progress is read from the PlayerPrefs float named by keyToTarget.
 * Redeemed and Unlocked are saved as PlayerPrefs ints keyed by achievmentID. Refresh sets Unlocked
 * from progress until the achievement is redeemed.
 */
using UnityEngine;

[CreateAssetMenu(fileName = "Achievement", menuName = "Achievements/New")]
public class AchievementSO : ScriptableObject
{
	[SerializeField] private int achievmentID;
	[SerializeField] private int rewardAmount = 50;
	[SerializeField] private int targetValue;
	[SerializeField] private string keyToTarget;
	[SerializeField] private AchievementBanner bannerPrefab;
	[SerializeField] private Sprite icon;
	[SerializeField] private string description;

	public int RewardAmount => rewardAmount;
	public float Value => PlayerPrefs.GetFloat(keyToTarget);
	/// <summary>
	/// This is progress clamped to 0..1. For example, a Value of 30 against a targetValue of 60
	/// gives 0.5, and a Value of 90 gives 1.
	/// </summary>
	public float Percentage => Mathf.Clamp01(Value / targetValue);

	// MANAGE SAVING OF A SPECIFIC ACHIEVEMENT
	public bool Redeemed // if the achievement has been collected manually
	{
		get => PlayerPrefs.GetInt("ach-redeem-" + achievmentID, 0) == 1;
		set => PlayerPrefs.SetInt("ach-redeem-" + achievmentID, value ? 1 : 0);
	}
	public bool Unlocked // if the achievement has been completed
	{
		get => PlayerPrefs.GetInt("ach-" + achievmentID, 0) == 1;
		set
		{
			// the value HAS CHANGED
			if (!Unlocked && value)
			{
				// The getter still reads the old saved flag at this point, so the banner appears
				// only when the flag changes from false to true.
				OnAchievementUnlocked();
			}
			PlayerPrefs.SetInt("ach-" + achievmentID, value ? 1 : 0);
		}
	}

	public void Refresh()
	{
		if (Redeemed)
		{
			return;
		}
		
		Unlocked = Value >= targetValue;
	}

	private void OnAchievementUnlocked()
	{
		Instantiate(bannerPrefab, FindObjectOfType<Canvas>().transform).OnAchievementUnlock(icon, description);
	}
}
