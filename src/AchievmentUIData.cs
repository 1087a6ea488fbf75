/*
 * Serializable group of UI references for one achievement row. UpdateUI enables the reward button
 * only when the achievement is achieved, and sets the fill label and fill bar to the given
 * progress.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class AchievmentUIData
{
	[SerializeField] private Text fillText;
	[SerializeField] private Text descriptionText;

	[SerializeField] private Image fillImage;
	[SerializeField] private Image iconImage;
	[SerializeField] private Button rewardButton;
	

	public void UpdateUI(Transform parent, string fillPercentageText, float fillPercentageValue, bool achieved)
	{
		rewardButton.interactable = achieved;

		fillText.text = fillPercentageText;
		fillImage.fillAmount = fillPercentageValue;
	}
}
