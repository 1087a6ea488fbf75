/*
 * Sells armor upgrade steps and side-weapon upgrades from the main menu. Each AdjustArmorUpgrade
 * variant reads its own step counter from PlayerPrefs and takes that step's price from the stored
 * coin total. It then raises a max-armor count and moves the counter and a fill level (0.1 per
 * step) toward a cap, and mirrors the level onto two fill images. Side weapons work differently:
 * OnSideWeaponClick checks car selection and an unlock flag, then opens the shared subMenu with a
 * callback to SideGunUpgrade. SideGunUpgrade changes fields on a carsData entry instead of
 * PlayerPrefs. After every debit, SetAllTotalCoinTextsOfPanels refreshes the coin labels.
 */
using System;
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public partial class MainUi : MonoBehaviour
{
    /// <summary>
    /// Advances armor 9 by one purchased step, using only PlayerPrefs keys suffixed with 9 plus the
    /// UI fields ending in 9.
    /// </summary>
    private void AdjustArmorUpgrade9()
    {
        // GameManager.CurrentWeapon gets the counter's value before it is incremented below.
        GameManager.CurrentWeapon = PlayerPrefs.GetInt("CurrentArmorUpgrade9");
        // The price key is built from the current counter, so counter 3 reads
        // "Armor93UpgradeAmount". A missing key reads as 0 in PlayerPrefs. The price is subtracted
        // here with no balance comparison, so the stored total can go negative.
        PlayerPrefs.SetInt("TotalCoins",
            PlayerPrefs.GetInt("TotalCoins") -
            PlayerPrefs.GetInt("Armor9" + PlayerPrefs.GetInt("CurrentArmorUpgrade9") + "UpgradeAmount"));
        // Called right after the debit so every panel's coin label shows the new total.
        SetAllTotalCoinTextsOfPanels();
        //Update Hp with new upgrade
        PlayerPrefs.SetInt("PlayerMaxArmor9", PlayerPrefs.GetInt("PlayerMaxArmor9") + 1);

        // Counters 0 to 9 are normal steps. At 10 the final step runs. Any higher value skips both
        // branches, but the debit and max-armor increment above have already happened.
        if (PlayerPrefs.GetInt("CurrentArmorUpgrade9") < 10)
        {
            // The counter is incremented before the button text is read, so the button shows the
            // next step's price. For example, counter 3 becomes 4 and the label reads
            // "Armor94UpgradeAmount".
            PlayerPrefs.SetInt("CurrentArmorUpgrade9", PlayerPrefs.GetInt("CurrentArmorUpgrade9") + 1);

            ArmorUpgradeBtnText9.text = PlayerPrefs
                .GetInt("Armor9" + PlayerPrefs.GetInt("CurrentArmorUpgrade9") + "UpgradeAmount").ToString();

            // Each step adds 0.1f to the stored fill level. Starting from 0, ten steps give
            // roughly 1, subject to float rounding.
            PlayerPrefs.SetFloat("ArmorLevel9", PlayerPrefs.GetFloat("ArmorLevel9") + 0.1f);
        }
        else if (PlayerPrefs.GetInt("CurrentArmorUpgrade9") == 10)
        {
            // The level is snapped to exactly 1 so the bar ends full rather than at an accumulated
            // float such as 0.9999999.
            PlayerPrefs.SetFloat("ArmorLevel9", 1);
            // 11 is the "maxed" marker. Because of it, the < 10 and == 10 branches above are both
            // skipped on later calls.
            PlayerPrefs.SetInt("CurrentArmorUpgrade9", 11);
            // The armor submenu closes once the last step is bought.
            BackFromSubMenu("SubMenuArmor");
        }

        // Both the main-panel and submenu images read the stored level, so they stay in sync
        // whichever branch ran.
        ArmorLevelFillImage9.fillAmount = PlayerPrefs.GetFloat("ArmorLevel9");
        SubArmorLevelFillImage9.fillAmount = PlayerPrefs.GetFloat("ArmorLevel9");
    }

    /// <summary>
    /// Same sequence as AdjustArmorUpgrade9, applied to the 8-suffixed keys and the fields ending
    /// in 8.
    /// </summary>
    private void AdjustArmorUpgrade8()
    {
        GameManager.CurrentWeapon = PlayerPrefs.GetInt("CurrentArmorUpgrade8");
        PlayerPrefs.SetInt("TotalCoins",
            PlayerPrefs.GetInt("TotalCoins") -
            PlayerPrefs.GetInt("Armor8" + PlayerPrefs.GetInt("CurrentArmorUpgrade8") + "UpgradeAmount"));
        SetAllTotalCoinTextsOfPanels();
        //Update Hp with new upgrade
        PlayerPrefs.SetInt("PlayerMaxArmor8", PlayerPrefs.GetInt("PlayerMaxArmor8") + 1);

        if (PlayerPrefs.GetInt("CurrentArmorUpgrade8") < 10)
        {
            PlayerPrefs.SetInt("CurrentArmorUpgrade8", PlayerPrefs.GetInt("CurrentArmorUpgrade8") + 1);

            ArmorUpgradeBtnText8.text = PlayerPrefs
                .GetInt("Armor8" + PlayerPrefs.GetInt("CurrentArmorUpgrade8") + "UpgradeAmount").ToString();

            PlayerPrefs.SetFloat("ArmorLevel8", PlayerPrefs.GetFloat("ArmorLevel8") + 0.1f);
        }
        else if (PlayerPrefs.GetInt("CurrentArmorUpgrade8") == 10)
        {
            PlayerPrefs.SetFloat("ArmorLevel8", 1);
            PlayerPrefs.SetInt("CurrentArmorUpgrade8", 11);
            BackFromSubMenu("SubMenuArmor");
        }

        ArmorLevelFillImage8.fillAmount = PlayerPrefs.GetFloat("ArmorLevel8");
        SubArmorLevelFillImage8.fillAmount = PlayerPrefs.GetFloat("ArmorLevel8");
    }

    /// <summary>
    /// Same sequence as AdjustArmorUpgrade9, applied to the 7-suffixed keys and the fields ending
    /// in 7.
    /// </summary>
    private void AdjustArmorUpgrade7()
    {
        GameManager.CurrentWeapon = PlayerPrefs.GetInt("CurrentArmorUpgrade7");
        PlayerPrefs.SetInt("TotalCoins",
            PlayerPrefs.GetInt("TotalCoins") -
            PlayerPrefs.GetInt("Armor7" + PlayerPrefs.GetInt("CurrentArmorUpgrade7") + "UpgradeAmount"));
        SetAllTotalCoinTextsOfPanels();
        //Update Hp with new upgrade
        PlayerPrefs.SetInt("PlayerMaxArmor7", PlayerPrefs.GetInt("PlayerMaxArmor7") + 1);

        if (PlayerPrefs.GetInt("CurrentArmorUpgrade7") < 10)
        {
            PlayerPrefs.SetInt("CurrentArmorUpgrade7", PlayerPrefs.GetInt("CurrentArmorUpgrade7") + 1);

            ArmorUpgradeBtnText7.text = PlayerPrefs
                .GetInt("Armor7" + PlayerPrefs.GetInt("CurrentArmorUpgrade7") + "UpgradeAmount").ToString();

            PlayerPrefs.SetFloat("ArmorLevel7", PlayerPrefs.GetFloat("ArmorLevel7") + 0.1f);
        }
        else if (PlayerPrefs.GetInt("CurrentArmorUpgrade7") == 10)
        {
            PlayerPrefs.SetFloat("ArmorLevel7", 1);
            PlayerPrefs.SetInt("CurrentArmorUpgrade7", 11);
            BackFromSubMenu("SubMenuArmor");
        }

        ArmorLevelFillImage7.fillAmount = PlayerPrefs.GetFloat("ArmorLevel7");
        SubArmorLevelFillImage7.fillAmount = PlayerPrefs.GetFloat("ArmorLevel7");
    }

    /// <summary>
    /// Same sequence as AdjustArmorUpgrade9, applied to the 6-suffixed keys and the fields ending
    /// in 6.
    /// </summary>
    private void AdjustArmorUpgrade6()
    {
        GameManager.CurrentWeapon = PlayerPrefs.GetInt("CurrentArmorUpgrade6");
        PlayerPrefs.SetInt("TotalCoins",
            PlayerPrefs.GetInt("TotalCoins") -
            PlayerPrefs.GetInt("Armor6" + PlayerPrefs.GetInt("CurrentArmorUpgrade6") + "UpgradeAmount"));
        SetAllTotalCoinTextsOfPanels();
        //Update Hp with new upgrade
        PlayerPrefs.SetInt("PlayerMaxArmor6", PlayerPrefs.GetInt("PlayerMaxArmor6") + 1);

        if (PlayerPrefs.GetInt("CurrentArmorUpgrade6") < 10)
        {
            PlayerPrefs.SetInt("CurrentArmorUpgrade6", PlayerPrefs.GetInt("CurrentArmorUpgrade6") + 1);

            ArmorUpgradeBtnText6.text = PlayerPrefs
                .GetInt("Armor6" + PlayerPrefs.GetInt("CurrentArmorUpgrade6") + "UpgradeAmount").ToString();

            PlayerPrefs.SetFloat("ArmorLevel6", PlayerPrefs.GetFloat("ArmorLevel6") + 0.1f);
        }
        else if (PlayerPrefs.GetInt("CurrentArmorUpgrade6") == 10)
        {
            PlayerPrefs.SetFloat("ArmorLevel6", 1);
            PlayerPrefs.SetInt("CurrentArmorUpgrade6", 11);
            BackFromSubMenu("SubMenuArmor");
        }

        ArmorLevelFillImage6.fillAmount = PlayerPrefs.GetFloat("ArmorLevel6");
        SubArmorLevelFillImage6.fillAmount = PlayerPrefs.GetFloat("ArmorLevel6");
    }

    /// <summary>
    /// Same sequence as AdjustArmorUpgrade9, applied to the 5-suffixed keys and the fields ending
    /// in 5.
    /// </summary>
    private void AdjustArmorUpgrade5()
    {
        GameManager.CurrentWeapon = PlayerPrefs.GetInt("CurrentArmorUpgrade5");
        PlayerPrefs.SetInt("TotalCoins",
            PlayerPrefs.GetInt("TotalCoins") -
            PlayerPrefs.GetInt("Armor5" + PlayerPrefs.GetInt("CurrentArmorUpgrade5") + "UpgradeAmount"));
        SetAllTotalCoinTextsOfPanels();
        //Update Hp with new upgrade
        PlayerPrefs.SetInt("PlayerMaxArmor5", PlayerPrefs.GetInt("PlayerMaxArmor5") + 1);

        if (PlayerPrefs.GetInt("CurrentArmorUpgrade5") < 10)
        {
            PlayerPrefs.SetInt("CurrentArmorUpgrade5", PlayerPrefs.GetInt("CurrentArmorUpgrade5") + 1);

            ArmorUpgradeBtnText5.text = PlayerPrefs
                .GetInt("Armor5" + PlayerPrefs.GetInt("CurrentArmorUpgrade5") + "UpgradeAmount").ToString();

            PlayerPrefs.SetFloat("ArmorLevel5", PlayerPrefs.GetFloat("ArmorLevel5") + 0.1f);
        }
        else if (PlayerPrefs.GetInt("CurrentArmorUpgrade5") == 10)
        {
            PlayerPrefs.SetFloat("ArmorLevel5", 1);
            PlayerPrefs.SetInt("CurrentArmorUpgrade5", 11);
            BackFromSubMenu("SubMenuArmor");
        }

        ArmorLevelFillImage5.fillAmount = PlayerPrefs.GetFloat("ArmorLevel5");
        SubArmorLevelFillImage5.fillAmount = PlayerPrefs.GetFloat("ArmorLevel5");
    }

    /// <summary>
    /// Same sequence as AdjustArmorUpgrade9, applied to the 4-suffixed keys and the fields ending
    /// in 4.
    /// </summary>
    private void AdjustArmorUpgrade4()
    {
        GameManager.CurrentWeapon = PlayerPrefs.GetInt("CurrentArmorUpgrade4");
        PlayerPrefs.SetInt("TotalCoins",
            PlayerPrefs.GetInt("TotalCoins") -
            PlayerPrefs.GetInt("Armor4" + PlayerPrefs.GetInt("CurrentArmorUpgrade4") + "UpgradeAmount"));
        SetAllTotalCoinTextsOfPanels();
        //Update Hp with new upgrade
        PlayerPrefs.SetInt("PlayerMaxArmor4", PlayerPrefs.GetInt("PlayerMaxArmor4") + 1);

        if (PlayerPrefs.GetInt("CurrentArmorUpgrade4") < 10)
        {
            PlayerPrefs.SetInt("CurrentArmorUpgrade4", PlayerPrefs.GetInt("CurrentArmorUpgrade4") + 1);

            ArmorUpgradeBtnText4.text = PlayerPrefs
                .GetInt("Armor4" + PlayerPrefs.GetInt("CurrentArmorUpgrade4") + "UpgradeAmount").ToString();

            PlayerPrefs.SetFloat("ArmorLevel4", PlayerPrefs.GetFloat("ArmorLevel4") + 0.1f);
        }
        else if (PlayerPrefs.GetInt("CurrentArmorUpgrade4") == 10)
        {
            PlayerPrefs.SetFloat("ArmorLevel4", 1);
            PlayerPrefs.SetInt("CurrentArmorUpgrade4", 11);
            BackFromSubMenu("SubMenuArmor");
        }

        ArmorLevelFillImage4.fillAmount = PlayerPrefs.GetFloat("ArmorLevel4");
        SubArmorLevelFillImage4.fillAmount = PlayerPrefs.GetFloat("ArmorLevel4");
    }


    /// <summary>
    /// Same sequence as AdjustArmorUpgrade9, applied to the 3-suffixed keys and the fields ending
    /// in 3.
    /// </summary>
    private void AdjustArmorUpgrade3()
    {
        GameManager.CurrentWeapon = PlayerPrefs.GetInt("CurrentArmorUpgrade3");
        PlayerPrefs.SetInt("TotalCoins",
            PlayerPrefs.GetInt("TotalCoins") -
            PlayerPrefs.GetInt("Armor3" + PlayerPrefs.GetInt("CurrentArmorUpgrade3") + "UpgradeAmount"));
        SetAllTotalCoinTextsOfPanels();
        //Update Hp with new upgrade
        PlayerPrefs.SetInt("PlayerMaxArmor3", PlayerPrefs.GetInt("PlayerMaxArmor3") + 1);

        if (PlayerPrefs.GetInt("CurrentArmorUpgrade3") < 10)
        {
            PlayerPrefs.SetInt("CurrentArmorUpgrade3", PlayerPrefs.GetInt("CurrentArmorUpgrade3") + 1);

            ArmorUpgradeBtnText3.text = PlayerPrefs
                .GetInt("Armor3" + PlayerPrefs.GetInt("CurrentArmorUpgrade3") + "UpgradeAmount").ToString();

            PlayerPrefs.SetFloat("ArmorLevel3", PlayerPrefs.GetFloat("ArmorLevel3") + 0.1f);
        }
        else if (PlayerPrefs.GetInt("CurrentArmorUpgrade3") == 10)
        {
            PlayerPrefs.SetFloat("ArmorLevel3", 1);
            PlayerPrefs.SetInt("CurrentArmorUpgrade3", 11);
            BackFromSubMenu("SubMenuArmor");
        }

        ArmorLevelFillImage3.fillAmount = PlayerPrefs.GetFloat("ArmorLevel3");
        SubArmorLevelFillImage3.fillAmount = PlayerPrefs.GetFloat("ArmorLevel3");
    }

    /// <summary>
    /// Same sequence as AdjustArmorUpgrade9, applied to the 2-suffixed keys and the fields ending
    /// in 2.
    /// </summary>
    private void AdjustArmorUpgrade2()
    {
        GameManager.CurrentWeapon = PlayerPrefs.GetInt("CurrentArmorUpgrade2");
        PlayerPrefs.SetInt("TotalCoins",
            PlayerPrefs.GetInt("TotalCoins") -
            PlayerPrefs.GetInt("Armor2" + PlayerPrefs.GetInt("CurrentArmorUpgrade2") + "UpgradeAmount"));
        SetAllTotalCoinTextsOfPanels();
        //Update Hp with new upgrade
        PlayerPrefs.SetInt("PlayerMaxArmor2", PlayerPrefs.GetInt("PlayerMaxArmor2") + 1);

        if (PlayerPrefs.GetInt("CurrentArmorUpgrade2") < 10)
        {
            PlayerPrefs.SetInt("CurrentArmorUpgrade2", PlayerPrefs.GetInt("CurrentArmorUpgrade2") + 1);

            ArmorUpgradeBtnText2.text = PlayerPrefs
                .GetInt("Armor2" + PlayerPrefs.GetInt("CurrentArmorUpgrade2") + "UpgradeAmount").ToString();

            PlayerPrefs.SetFloat("ArmorLevel2", PlayerPrefs.GetFloat("ArmorLevel2") + 0.1f);
        }
        else if (PlayerPrefs.GetInt("CurrentArmorUpgrade2") == 10)
        {
            PlayerPrefs.SetFloat("ArmorLevel2", 1);
            PlayerPrefs.SetInt("CurrentArmorUpgrade2", 11);
            BackFromSubMenu("SubMenuArmor");
        }

        ArmorLevelFillImage2.fillAmount = PlayerPrefs.GetFloat("ArmorLevel2");
        SubArmorLevelFillImage2.fillAmount = PlayerPrefs.GetFloat("ArmorLevel2");
    }

    /// <summary>
    /// The unsuffixed variant. Its keys carry no armor number, so counter 3 prices from
    /// "Armor3UpgradeAmount" and the level lives in "ArmorLevel".
    /// </summary>
    private void AdjustArmorUpgrade()
    {
        GameManager.CurrentWeapon = PlayerPrefs.GetInt("CurrentArmorUpgrade");
        PlayerPrefs.SetInt("TotalCoins",
            PlayerPrefs.GetInt("TotalCoins") -
            PlayerPrefs.GetInt("Armor" + PlayerPrefs.GetInt("CurrentArmorUpgrade") + "UpgradeAmount"));
        SetAllTotalCoinTextsOfPanels();
        //Update Hp with new upgrade
        PlayerPrefs.SetInt("PlayerMaxArmor", PlayerPrefs.GetInt("PlayerMaxArmor") + 1);

        if (PlayerPrefs.GetInt("CurrentArmorUpgrade") < 10)
        {
            PlayerPrefs.SetInt("CurrentArmorUpgrade", PlayerPrefs.GetInt("CurrentArmorUpgrade") + 1);

            ArmorUpgradeBtnText.text = PlayerPrefs
                .GetInt("Armor" + PlayerPrefs.GetInt("CurrentArmorUpgrade") + "UpgradeAmount").ToString();

            PlayerPrefs.SetFloat("ArmorLevel", PlayerPrefs.GetFloat("ArmorLevel") + 0.1f);
        }
        else if (PlayerPrefs.GetInt("CurrentArmorUpgrade") == 10)
        {
            PlayerPrefs.SetFloat("ArmorLevel", 1);
            PlayerPrefs.SetInt("CurrentArmorUpgrade", 11);
            BackFromSubMenu("SubMenuArmor");
        }

        ArmorLevelFillImage.fillAmount = PlayerPrefs.GetFloat("ArmorLevel");
        SubArmorLevelFillImage.fillAmount = PlayerPrefs.GetFloat("ArmorLevel");
    }

    public void OnSideWeaponClick(int index)
    {
        // Index 0 or below uses the bare "IsSideWeaponUpgraded" flag. Positive indices append the
        // number, so index 2 checks "IsSideWeaponUpgraded2".
        var key = index > 0 ? "IsSideWeaponUpgraded" + index : "IsSideWeaponUpgraded";

        // Both index 0 and index 1 resolve to carsData[0]. Index 2 resolves to carsData[1].
        var selectedCarData = carsData[index > 0 ? index - 1 : index];
       

        // Ownership is checked against CurrentCarShowing, not against index. An index of 0 or
        // below skips that check entirely.
        if (PlayerPrefs.GetString("CarNumber" + CurrentCarShowing + "Selected").Equals("Yes") || index <= 0)
        {
            // The flag must be the exact string "Yes". A missing key reads as an empty string and
            // falls to the unlock panel.
            if (PlayerPrefs.GetString(key).Equals("Yes"))
            {
                // Levels 0 to 10 can still be upgraded. Once SideGunUpgrade sets 11, the else
                // branch plays BuyClip instead.
                if (selectedCarData.SideWeapon.UpgradeLevel <= 10)
                {
                    subMenu.gameObject.SetActive(true);
                    // The submenu's action is a lambda that captures index, so pressing it calls
                    // SideGunUpgrade with the same index that opened the menu.
                    subMenu.SetData("", selectedCarData.SideWeapon.UpgradeAmount.ToString(),
                        selectedCarData.SideWeapon.UpgradeIcon, selectedCarData.SideWeapon.LevelForFill, 0,
                        () => SideGunUpgrade(index));
                    // Car navigation and test-drive controls are hidden while the upgrade submenu
                    // is open.
                    testDriveButton.SetActive(false);
                    carButton.SetActive(false);
                    UpCarButton.SetActive(false);
                    DownCarButton.SetActive(false);
                    CarSwipeScript.SetActive(false);
                }

                else
                {
                    BuyOrNOtAudioSource.clip = BuyClip;
                    BuyOrNOtAudioSource.Play();
                }
            }
            else
            {
                SideWeaponUnlockPanel.SetActive(true);
            }
        }
        else
        {
            // Reached when the car showing is not selected and index is positive. It opens the buy
            // panel with the "not bought" sound.
            CarBuyPanel.SetActive(true);
            BuyOrNOtAudioSource.clip = NotBuyClip;
            BuyOrNOtAudioSource.Play();
        }
        
        // The analytics event fires on every path, including the blocked ones.
        UnityEngine.Analytics.Analytics.CustomEvent("OnSideWeaponClick", null);
    }

    /// <summary>
    /// Applies one side-weapon upgrade step. It resolves the carsData entry the same way as
    /// OnSideWeaponClick.
    /// </summary>
    public void SideGunUpgrade(int index)
    {
        var selectedCarData = carsData[index > 0 ? index - 1 : index];
        // Unlike the armor methods, this one only debits when the stored coins cover
        // UpgradeAmount. Otherwise nothing changes except the analytics event.
        if (PlayerPrefs.GetInt("TotalCoins") >= selectedCarData.SideWeapon.UpgradeAmount)
        {
            // The price is read before the level changes below, so the debit uses the amount that
            // was shown when the player pressed the button.
            PlayerPrefs.SetInt("TotalCoins",
                PlayerPrefs.GetInt("TotalCoins") - selectedCarData.SideWeapon.UpgradeAmount);
            SetAllTotalCoinTextsOfPanels();

            // Mirrors the armor cap: levels below 10 gain 0.1 fill and one level, level 10 snaps
            // to full and becomes 11, and a level of 11 or higher is still charged with no level
            // change.
            if (selectedCarData.SideWeapon.UpgradeLevel < 10)
            {
                selectedCarData.SideWeapon.LevelForFill += 0.1f;
                selectedCarData.SideWeapon.UpgradeLevel += 1;
            }
            else if (selectedCarData.SideWeapon.UpgradeLevel == 10)
            {
                selectedCarData.SideWeapon.LevelForFill = 1;
                selectedCarData.SideWeapon.UpgradeLevel = 11;

                // The side-weapon submenu closes once the last level is bought.
                BackFromSubMenu("SubMenuSideWeapon");
            }

            // Refreshes the open submenu with the updated amount and fill, passing null as the
            // action instead of a new lambda.
            subMenu.SetData("", selectedCarData.SideWeapon.UpgradeAmount.ToString(),
                selectedCarData.SideWeapon.UpgradeIcon,
                selectedCarData.SideWeapon.LevelForFill, 0, null);
            // Copies the fill into upgradeMenu so its bar matches the submenu.
            upgradeMenu.SideWeaponFill = selectedCarData.SideWeapon.LevelForFill;
        }
        
        // Logged whether or not coins were sufficient.
        UnityEngine.Analytics.Analytics.CustomEvent("SideGunUpgrade", null);
    }
}
