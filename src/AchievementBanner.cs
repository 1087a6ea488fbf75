using System.Collections;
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

		// Slide reads this position as the hidden one, so it must be set before the slide starts.
		rect.anchoredPosition = Vector2.zero;

		iconImage.sprite = icon;
		descriptionText.text = description;

		SlideInOut();
	}

	private void SlideInOut()
	{
		StartCoroutine(Slide());
	}

	private IEnumerator Slide()
	{
		// Where OnAchievementUnlock puts the banner is out of view: it slides in for half a
		// second, holds for two, slides back out for half a second and is gone.
		Vector2 hidden = rect.anchoredPosition;
		Vector2 shown = hidden + Vector2.down * 150f;
		float elapsed = 0f;

		while (elapsed <= 3f)
		{
			elapsed += Time.deltaTime;
			// Lerp clamps t to 0–1: at 0.25 s t is 0.5, from 0.5 s to 2.5 s it holds at 1, and at
			// 2.75 s it is 0.5 again.
			rect.anchoredPosition = Vector2.Lerp(hidden, shown, (elapsed < 1.5f ? elapsed : 3f - elapsed) / 0.5f);
			yield return null;
		}

		Destroy(gameObject);
	}
}
