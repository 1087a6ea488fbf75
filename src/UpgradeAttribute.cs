using System;
using UnityEngine;

/// <summary>
/// One upgrade of a car. Its level and fill live in PlayerPrefs under the keys that GameManager
/// seeds and the per-car upgrade methods use, so the upgrade menu, those methods and the play
/// scene all read the same values.
/// </summary>
[Serializable]
public class UpgradeAttribute
{
    [SerializeField] private string levelKey;
    [SerializeField] private string fillKey;
    /// <summary>
    /// The price key is this prefix, the level and "UpgradeAmount", e.g. "MainWeapon2" + 3 +
    /// "UpgradeAmount".
    /// </summary>
    [SerializeField] private string amountKeyPrefix;
    [SerializeField] private Sprite upgradeIcon;

    public int UpgradeLevel
    {
        get => PlayerPrefs.GetInt(levelKey);
        set => PlayerPrefs.SetInt(levelKey, value);
    }

    public float LevelForFill
    {
        get => PlayerPrefs.GetFloat(fillKey);
        set => PlayerPrefs.SetFloat(fillKey, value);
    }

    /// <summary>The price of the next upgrade; no key is seeded past the top level, so it reads 0 there.</summary>
    public int UpgradeAmount => PlayerPrefs.GetInt(amountKeyPrefix + UpgradeLevel + "UpgradeAmount");

    public Sprite UpgradeIcon => upgradeIcon;
}
