/*
 * Drives one achievement row. Refresh re-checks the AchievementSO and updates its UI until the
 * achievement is redeemed, and Collect adds RewardAmount to the saved TotalDiamonds once.
 */
using UnityEngine;

public class Achievement : MonoBehaviour
{
	[SerializeField] private AchievementSO achievement;
	[SerializeField] private AchievmentUIData UI;

	public void Refresh()
	{
		if (achievement.Redeemed)
		{
			return;
		}

		achievement.Refresh();

		// The fraction is scaled and rounded for the label, so a Percentage of 0.456 shows as 46%.
		UI.UpdateUI(transform, (achievement.Percentage * 100).ToString("0") + "%", achievement.Percentage, achievement.Unlocked);
	}

	public void Collect()
	{
		if (achievement.Redeemed)
		{
			return;
		}

		// Redeemed is saved before the payout, so a second Collect returns early and pays nothing.
		achievement.Redeemed = true;
		PlayerPrefs.SetInt("TotalDiamonds", PlayerPrefs.GetInt("TotalDiamonds") + achievement.RewardAmount);
		((MainUi)FindObjectOfType(typeof(MainUi))).diamondtext.text = PlayerPrefs.GetInt("TotalDiamonds").ToString();
	}
}
