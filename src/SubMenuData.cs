using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The shared upgrade sub-menu: shows one upgrade's price, icon, bar and level, and its upgrade
/// button runs the action it was last given.
/// </summary>
public class SubMenuData : MonoBehaviour
{
    [SerializeField] private Text titleText, priceText, levelText;
    [SerializeField] private Image iconImage, fillImage;
    [SerializeField] private Button upgradeButton;

    /// <summary>A null onUpgrade only refreshes what is shown and keeps the button's action.</summary>
    public void SetData(string title, string price, Sprite icon, float fill, int level, Action onUpgrade)
    {
        titleText.text = title;
        priceText.text = price;
        iconImage.sprite = icon;
        fillImage.fillAmount = fill;
        levelText.text = level.ToString();
        if (onUpgrade != null)
        {
            upgradeButton.onClick.RemoveAllListeners();
            upgradeButton.onClick.AddListener(() => onUpgrade());
        }
    }
}
