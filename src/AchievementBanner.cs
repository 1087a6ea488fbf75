using UnityEngine;
using UnityEngine.UI;

public class AchievementBanner : MonoBehaviour
{
	[SerializeField] private Image iconImage;
	[SerializeField] private Text descriptionText;

	private RectTransform rect;

	public void OnAchievementUnlock(Sprite icon, string description)
	{
		if (!rect)
		{
			rect = GetComponent<RectTransform>();
		}

		rect.anchoredPosition = Vector2.zero;

		iconImage.sprite = icon;
		descriptionText.text = description;

		SlideInOut();
	}

	private void SlideInOut()
	{
		
	}
}
