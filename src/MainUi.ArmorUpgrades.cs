/*
 * Buys weapon and armor upgrades with coins, keeping most progress in PlayerPrefs. Each public
 * click handler compares TotalCoins against a cost read from a key built from a prefix, the slot's
 * stored upgrade counter and "UpgradeAmount". It plays a buy or reject sound, logs an analytics
 * event, and on success calls the matching Adjust method. The Adjust methods deduct that same
 * cost, call SetAllTotalCoinTextsOfPanels, advance the counter and a fill level by 0.1 per step,
 * and on the tenth purchase pin the fill to 1, set the counter to 11 and leave the sub menu. The
 * index-based OnArmorClick → UpgradeArmor(int) → AdjustArmorUpgrade(int, CarData) path keeps level
 * and fill on a carsData entry and stores only coins and a max-armor count in PlayerPrefs.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System.Xml.Xsl;
using UnityEngine.Purchasing;
using UnityEngine.Analytics;

public partial class MainUi : MonoBehaviour
{
    /// <summary>
    /// Applies one purchased step of the second main weapon, driven entirely by the stored counter
    /// "CurrentMainWeaponUpgrade2", which is used 1-based as an index into MainWeaponUpgrade2.
    /// Nothing here checks the balance, so coins are deducted as given.
    /// </summary>
    private void AdjustMainWeaponUpgrade2()
    {
        // Receives the counter before it advances, so buying at counter 4 sets CurrentWeapon to 4.
        GameManager.CurrentWeapon = PlayerPrefs.GetInt("CurrentMainWeaponUpgrade2");
        // Counter 4 hides element 3. PlayerPrefs.GetInt returns 0 for a missing key, which would
        // make this index -1, so the counter must already be between 1 and the array length.
        MainWeaponUpgrade2[PlayerPrefs.GetInt("CurrentMainWeaponUpgrade2") - 1].SetActive(false);

        // Plain string concatenation, so counter 4 writes the flag key
        // "MainWeaponUpgradeNumber24".
        PlayerPrefs.SetString("MainWeaponUpgradeNumber2" + PlayerPrefs.GetInt("CurrentMainWeaponUpgrade2"), "Yes");
        // The cost is read before the counter changes, so the price charged is the current step's:
        // counter 4 reads "MainWeapon24UpgradeAmount".
        PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") - PlayerPrefs.GetInt("MainWeapon2" + PlayerPrefs.GetInt("CurrentMainWeaponUpgrade2") + "UpgradeAmount"));
        SetAllTotalCoinTextsOfPanels();

        // Counters 1 to 9 advance one step. Exactly 10 is the final purchase and takes the second
        // branch.
        if (PlayerPrefs.GetInt("CurrentMainWeaponUpgrade2") < 10)
        {
            PlayerPrefs.SetInt("CurrentMainWeaponUpgrade2", PlayerPrefs.GetInt("CurrentMainWeaponUpgrade2") + 1);
            // Shows the marker for the new step: counter 4 becomes 5, activating element 4 after
            // element 3 was hidden above.
            MainWeaponUpgrade2[PlayerPrefs.GetInt("CurrentMainWeaponUpgrade2") - 1].SetActive(true);

            // Now that the counter has advanced, the button shows the next step's price, e.g.
            // "MainWeapon25UpgradeAmount".
            MainWeaponUpgradeBtnText2.text = PlayerPrefs.GetInt("MainWeapon2" + PlayerPrefs.GetInt("CurrentMainWeaponUpgrade2") + "UpgradeAmount").ToString();

            // Each step adds 0.1, so a stored level of 0.3 becomes 0.4.
            PlayerPrefs.SetFloat("MainWeaponLevel2", PlayerPrefs.GetFloat("MainWeaponLevel2") + 0.1f);
        }
        else if (PlayerPrefs.GetInt("CurrentMainWeaponUpgrade2") == 10)
        {
            // Sets exactly 1 rather than adding 0.1 again, so the bar ends full even though
            // repeated float additions of 0.1 do not sum exactly to 1.
            PlayerPrefs.SetFloat("MainWeaponLevel2", 1f);
            // 11 lies past the < 10 and == 10 checks, marking the line as fully upgraded.
            PlayerPrefs.SetInt("CurrentMainWeaponUpgrade2", 11);
            BackFromSubMenu("SubMenuMainWeapon");
        }

        // Runs on both branches, so the main bar and the sub menu bar always mirror the stored
        // level after a purchase.
        MainWeaponLevelFillImage2.fillAmount = PlayerPrefs.GetFloat("MainWeaponLevel2");
        SubMainWeaponLevelFillImage2.fillAmount = PlayerPrefs.GetFloat("MainWeaponLevel2");
    }

    /// <summary>
    /// Same step logic as AdjustMainWeaponUpgrade2 for the first main weapon, using keys without
    /// the "2" suffix, e.g. counter 4 charges "MainWeapon4UpgradeAmount" and hides
    /// MainWeaponUpgrade[3].
    /// </summary>
    private void AdjustMainWeaponUpgrade()
    {
        GameManager.CurrentWeapon = PlayerPrefs.GetInt("CurrentMainWeaponUpgrade");
        MainWeaponUpgrade[PlayerPrefs.GetInt("CurrentMainWeaponUpgrade") - 1].SetActive(false);

        PlayerPrefs.SetString("MainWeaponUpgradeNumber" + PlayerPrefs.GetInt("CurrentMainWeaponUpgrade"), "Yes");
        PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") - PlayerPrefs.GetInt("MainWeapon" + PlayerPrefs.GetInt("CurrentMainWeaponUpgrade") + "UpgradeAmount"));
        SetAllTotalCoinTextsOfPanels();

        if (PlayerPrefs.GetInt("CurrentMainWeaponUpgrade") < 10)
        {
            PlayerPrefs.SetInt("CurrentMainWeaponUpgrade", PlayerPrefs.GetInt("CurrentMainWeaponUpgrade") + 1);
            MainWeaponUpgrade[PlayerPrefs.GetInt("CurrentMainWeaponUpgrade") - 1].SetActive(true);

            MainWeaponUpgradeBtnText.text = PlayerPrefs.GetInt("MainWeapon" + PlayerPrefs.GetInt("CurrentMainWeaponUpgrade") + "UpgradeAmount").ToString();

            PlayerPrefs.SetFloat("MainWeaponLevel", PlayerPrefs.GetFloat("MainWeaponLevel") + 0.1f);
        }
        else if (PlayerPrefs.GetInt("CurrentMainWeaponUpgrade") == 10)
        {
            PlayerPrefs.SetFloat("MainWeaponLevel", 1f);
            PlayerPrefs.SetInt("CurrentMainWeaponUpgrade", 11);
            BackFromSubMenu("SubMenuMainWeapon");
        }

        MainWeaponLevelFillImage.fillAmount = PlayerPrefs.GetFloat("MainWeaponLevel");
        SubMainWeaponLevelFillImage.fillAmount = PlayerPrefs.GetFloat("MainWeaponLevel");
    }

    /// <summary>
    /// Opens the armor upgrade sub menu for a car, or plays a sound when that car's armor is past
    /// the upgradable range. The analytics event is sent on every click.
    /// </summary>
    public void OnArmorClick(int index)
    {
        // Indices 0 and 1 both map to element 0, and index 3 maps to element 2. Negative indices
        // pass through unchanged.
        CarData data = carsData[index <= 0 ? index : index - 1];

        //Enable the Upgrade `sub menu`
        if (data.Armour.UpgradeLevel <=10)
        {
            subMenu.gameObject.SetActive(true);
            // The callback captures the original index, not the mapped one, so UpgradeArmor
            // repeats the same mapping and AdjustArmorUpgrade builds its key from the unmapped
            // value.
            subMenu.SetData("", (data.Armour.UpgradeAmount).ToString(), data.Armour.UpgradeIcon, data.Armour.LevelForFill, 0, () => UpgradeArmor(index));
            // Hides the test drive, car and car-navigation controls while the sub menu is open.
            testDriveButton.SetActive(false);
            carButton.SetActive(false);
            UpCarButton.SetActive(false);
            DownCarButton.SetActive(false);
            CarSwipeScript.SetActive(false);

        }
        else if (data.Armour.UpgradeLevel >= 10)
        {
            // Levels of 10 or below were handled by the first branch, so this runs for levels
            // above 10, such as the 11 set after the final upgrade.
            BuyOrNOtAudioSource.clip = BuyClip;
            BuyOrNOtAudioSource.Play();
        }
        else
        {
            BuyOrNOtAudioSource.clip = NotBuyClip;
            BuyOrNOtAudioSource.Play();
        }
        Analytics.CustomEvent("OnArmorClick");
    }

    /// <summary>
    /// Purchase handler bound by OnArmorClick. It charges data.Armour.UpgradeAmount only when
    /// TotalCoins covers it; otherwise it plays the reject clip and calls NotEnoughCash.
    /// </summary>
    public void UpgradeArmor(int index)
    {
        CarData data = carsData[index <= 0 ? index : index-1];
        // Equal balance counts as enough: 500 coins buys a 500-coin step and leaves 0.
        if (PlayerPrefs.GetInt("TotalCoins") >= data.Armour.UpgradeAmount)
        {
            BuyOrNOtAudioSource.clip = BuyClip;
            BuyOrNOtAudioSource.Play();
            AdjustArmorUpgrade(index, data);           
        }
        else
        {
            BuyOrNOtAudioSource.clip = NotBuyClip;
            BuyOrNOtAudioSource.Play();
            NotEnoughCash();
        }
        Analytics.CustomEvent("UpgradeArmor");
    }

    /// <summary>
    /// Applies one armor step to a car entry. Level and fill are changed on the CarData object,
    /// while coins and the max-armor count go to PlayerPrefs.
    /// </summary>
    private void AdjustArmorUpgrade(int index, CarData car) {
        // Index 0 or below uses "PlayerMaxArmor" and any other index appends it, so index 3 gives
        // "PlayerMaxArmor3". Index 1 therefore writes "PlayerMaxArmor1" while reading the same
        // carsData element as index 0.
        string prefName = index <= 0 ? "PlayerMaxArmor" : $"PlayerMaxArmor{index}";

        // Receives the armor level before it advances.
        GameManager.CurrentWeapon = car.Armour.UpgradeLevel;
        // Deducts the price before the level changes, so the charged amount is the current step's.
        PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") - car.Armour.UpgradeAmount);
        SetAllTotalCoinTextsOfPanels();

        // Counts purchases: every call adds 1, on the final step as well.
        PlayerPrefs.SetInt(prefName, PlayerPrefs.GetInt(prefName) + 1);

        // Levels below 10 step by one and add 0.1 fill. Level 10 is the last purchase and sets 11
        // with a full bar.
        if (car.Armour.UpgradeLevel < 10)
        {
            car.Armour.UpgradeLevel += 1;
            car.Armour.LevelForFill += 0.1f;
        }
        else if (car.Armour.UpgradeLevel == 10)
        {
            car.Armour.UpgradeLevel = 11;
            car.Armour.LevelForFill = 1f;
            BackFromSubMenu("SubMenuArmor");
        }
        // Refreshes the sub menu with the updated fill and price. It passes a null callback,
        // unlike the lambda given in OnArmorClick.
        subMenu.SetData("", (car.Armour.UpgradeAmount).ToString(), car.Armour.UpgradeIcon, car.Armour.LevelForFill, 0, null);
        // Keeps the upgrade menu's armor bar in step with the car entry.
        upgradeMenu.ArmourFill = car.Armour.LevelForFill;
    }

    /// <summary>
    /// PlayerPrefs-based armor purchase for the first slot. The key is "Armor" + counter +
    /// "UpgradeAmount", e.g. counter 3 reads "Armor3UpgradeAmount".
    /// </summary>
    public void UpgradeArmor()
    {
        // Checked with the same key the matching Adjust method later deducts, since the counter
        // does not change between the check and the deduction.
        if (PlayerPrefs.GetInt("TotalCoins") >= PlayerPrefs.GetInt("Armor" + PlayerPrefs.GetInt("CurrentArmorUpgrade") + "UpgradeAmount"))
        {
            BuyOrNOtAudioSource.clip = BuyClip;
            BuyOrNOtAudioSource.Play();
            Debug.Log("Armor Upgraded");
            AdjustArmorUpgrade();
        }
        else
        {
            BuyOrNOtAudioSource.clip = NotBuyClip;
            BuyOrNOtAudioSource.Play();
            Debug.Log("Not Enough");
            NotEnoughCash();
        }
        Analytics.CustomEvent("UpgradeArmor");
    }
    /// <summary>
    /// Slot 2 variant, with the slot number placed before the counter: counter 3 reads
    /// "Armor23UpgradeAmount".
    /// </summary>
    public void UpgradeArmor2()
    {
        if (PlayerPrefs.GetInt("TotalCoins") >= PlayerPrefs.GetInt("Armor2" + PlayerPrefs.GetInt("CurrentArmorUpgrade2") + "UpgradeAmount"))
        {
            BuyOrNOtAudioSource.clip = BuyClip;
            BuyOrNOtAudioSource.Play();
            Debug.Log("Armor Upgraded");
            AdjustArmorUpgrade2();
        }
        else
        {
            BuyOrNOtAudioSource.clip = NotBuyClip;
            BuyOrNOtAudioSource.Play();
            Debug.Log("Not Enough");
            NotEnoughCash();
        }
        Analytics.CustomEvent("UpgradeArmor2");
    }
    /// <summary>
    /// Slot 3 variant. Its check key, its counter "CurrentArmorUpgrade3" and its analytics event
    /// name all carry the slot number.
    /// </summary>
    public void UpgradeArmor3()
    {
        if (PlayerPrefs.GetInt("TotalCoins") >= PlayerPrefs.GetInt("Armor3" + PlayerPrefs.GetInt("CurrentArmorUpgrade3") + "UpgradeAmount"))
        {
            BuyOrNOtAudioSource.clip = BuyClip;
            BuyOrNOtAudioSource.Play();
            Debug.Log("Armor Upgraded");
            AdjustArmorUpgrade3();
        }
        else
        {
            BuyOrNOtAudioSource.clip = NotBuyClip;
            BuyOrNOtAudioSource.Play();
            Debug.Log("Not Enough");
            NotEnoughCash();
        }
        Analytics.CustomEvent("UpgradeArmor3");
    }
    public void UpgradeArmor4()
    {
        if (PlayerPrefs.GetInt("TotalCoins") >= PlayerPrefs.GetInt("Armor4" + PlayerPrefs.GetInt("CurrentArmorUpgrade4") + "UpgradeAmount"))
        {
            BuyOrNOtAudioSource.clip = BuyClip;
            BuyOrNOtAudioSource.Play();
            Debug.Log("Armor Upgraded");
            AdjustArmorUpgrade4();
        }
        else
        {
            BuyOrNOtAudioSource.clip = NotBuyClip;
            BuyOrNOtAudioSource.Play();
            Debug.Log("Not Enough");
            NotEnoughCash();
        }
        Analytics.CustomEvent("UpgradeArmor4");
    }
    public void UpgradeArmor5()
    {
        if (PlayerPrefs.GetInt("TotalCoins") >= PlayerPrefs.GetInt("Armor5" + PlayerPrefs.GetInt("CurrentArmorUpgrade5") + "UpgradeAmount"))
        {
            BuyOrNOtAudioSource.clip = BuyClip;
            BuyOrNOtAudioSource.Play();
            Debug.Log("Armor Upgraded");
            AdjustArmorUpgrade5();
        }
        else
        {
            BuyOrNOtAudioSource.clip = NotBuyClip;
            BuyOrNOtAudioSource.Play();
            Debug.Log("Not Enough");
            NotEnoughCash();
        }
        Analytics.CustomEvent("UpgradeArmor5");
    }
    /// <summary>
    /// Slot 6 variant: counter 7 reads "Armor67UpgradeAmount".
    /// </summary>
    public void UpgradeArmor6()
    {
        if (PlayerPrefs.GetInt("TotalCoins") >= PlayerPrefs.GetInt("Armor6" + PlayerPrefs.GetInt("CurrentArmorUpgrade6") + "UpgradeAmount"))
        {
            BuyOrNOtAudioSource.clip = BuyClip;
            BuyOrNOtAudioSource.Play();
            Debug.Log("Armor Upgraded");
            AdjustArmorUpgrade6();
        }
        else
        {
            BuyOrNOtAudioSource.clip = NotBuyClip;
            BuyOrNOtAudioSource.Play();
            Debug.Log("Not Enough");
            NotEnoughCash();
        }
        Analytics.CustomEvent("UpgradeArmor6");
    }
    public void UpgradeArmor7()
    {
        if (PlayerPrefs.GetInt("TotalCoins") >= PlayerPrefs.GetInt("Armor7" + PlayerPrefs.GetInt("CurrentArmorUpgrade7") + "UpgradeAmount"))
        {
            BuyOrNOtAudioSource.clip = BuyClip;
            BuyOrNOtAudioSource.Play();
            Debug.Log("Armor Upgraded");
            AdjustArmorUpgrade7();
        }
        else
        {
            BuyOrNOtAudioSource.clip = NotBuyClip;
            BuyOrNOtAudioSource.Play();
            Debug.Log("Not Enough");
            NotEnoughCash();
        }
        Analytics.CustomEvent("UpgradeArmor7");
    }
    public void UpgradeArmor8()
    {
        if (PlayerPrefs.GetInt("TotalCoins") >= PlayerPrefs.GetInt("Armor8" + PlayerPrefs.GetInt("CurrentArmorUpgrade8") + "UpgradeAmount"))
        {
            BuyOrNOtAudioSource.clip = BuyClip;
            BuyOrNOtAudioSource.Play();
            Debug.Log("Armor Upgraded");
            AdjustArmorUpgrade8();
        }
        else
        {
            BuyOrNOtAudioSource.clip = NotBuyClip;
            BuyOrNOtAudioSource.Play();
            Debug.Log("Not Enough");
            NotEnoughCash();
        }
        Analytics.CustomEvent("UpgradeArmor8");
    }
    public void UpgradeArmor9()
    {
        if (PlayerPrefs.GetInt("TotalCoins") >= PlayerPrefs.GetInt("Armor9" + PlayerPrefs.GetInt("CurrentArmorUpgrade9") + "UpgradeAmount"))
        {
            BuyOrNOtAudioSource.clip = BuyClip;
            BuyOrNOtAudioSource.Play();
            Debug.Log("Armor Upgraded");
            AdjustArmorUpgrade9();
        }
        else
        {
            BuyOrNOtAudioSource.clip = NotBuyClip;
            BuyOrNOtAudioSource.Play();
            Debug.Log("Not Enough");
            NotEnoughCash();
        }
        Analytics.CustomEvent("UpgradeArmor9");
    }
    /// <summary>
    /// Slot 10 variant: counter 3 reads "Armor103UpgradeAmount", built by concatenation just like
    /// the other slots.
    /// </summary>
    public void UpgradeArmor10()
    {
        if (PlayerPrefs.GetInt("TotalCoins") >= PlayerPrefs.GetInt("Armor10" + PlayerPrefs.GetInt("CurrentArmorUpgrade10") + "UpgradeAmount"))
        {
            BuyOrNOtAudioSource.clip = BuyClip;
            BuyOrNOtAudioSource.Play();
            Debug.Log("Armor Upgraded");
            AdjustArmorUpgrade10();
        }
        else
        {
            BuyOrNOtAudioSource.clip = NotBuyClip;
            BuyOrNOtAudioSource.Play();
            Debug.Log("Not Enough");
            NotEnoughCash();
        }
        Analytics.CustomEvent("UpgradeArmor10");
    }
    public void UpgradeArmor11()
    {
        if (PlayerPrefs.GetInt("TotalCoins") >= PlayerPrefs.GetInt("Armor11" + PlayerPrefs.GetInt("CurrentArmorUpgrade11") + "UpgradeAmount"))
        {
            BuyOrNOtAudioSource.clip = BuyClip;
            BuyOrNOtAudioSource.Play();
            Debug.Log("Armor Upgraded");
            AdjustArmorUpgrade11();
        }
        else
        {
            BuyOrNOtAudioSource.clip = NotBuyClip;
            BuyOrNOtAudioSource.Play();
            Debug.Log("Not Enough");
            NotEnoughCash();
        }
        Analytics.CustomEvent("UpgradeArmor11");
    }
    /// <summary>
    /// Slot 12 variant, calling AdjustArmorUpgrade12 only when the balance covers the current step.
    /// </summary>
    public void UpgradeArmor12()
    {
        if (PlayerPrefs.GetInt("TotalCoins") >= PlayerPrefs.GetInt("Armor12" + PlayerPrefs.GetInt("CurrentArmorUpgrade12") + "UpgradeAmount"))
        {
            BuyOrNOtAudioSource.clip = BuyClip;
            BuyOrNOtAudioSource.Play();
            Debug.Log("Armor Upgraded");
            AdjustArmorUpgrade12();
        }
        else
        {
            BuyOrNOtAudioSource.clip = NotBuyClip;
            BuyOrNOtAudioSource.Play();
            Debug.Log("Not Enough");
            NotEnoughCash();
        }
        Analytics.CustomEvent("UpgradeArmor12");
    }
    public void UpgradeArmor13()
    {
        if (PlayerPrefs.GetInt("TotalCoins") >= PlayerPrefs.GetInt("Armor13" + PlayerPrefs.GetInt("CurrentArmorUpgrade13") + "UpgradeAmount"))
        {
            BuyOrNOtAudioSource.clip = BuyClip;
            BuyOrNOtAudioSource.Play();
            Debug.Log("Armor Upgraded");
            AdjustArmorUpgrade13();
        }
        else
        {
            BuyOrNOtAudioSource.clip = NotBuyClip;
            BuyOrNOtAudioSource.Play();
            Debug.Log("Not Enough");
            NotEnoughCash();
        }
        Analytics.CustomEvent("UpgradeArmor13");
    }
    /// <summary>
    /// Slot 14 variant, the last numbered armor handler here.
    /// </summary>
    public void UpgradeArmor14()
    {
        if (PlayerPrefs.GetInt("TotalCoins") >= PlayerPrefs.GetInt("Armor14" + PlayerPrefs.GetInt("CurrentArmorUpgrade14") + "UpgradeAmount"))
        {
            BuyOrNOtAudioSource.clip = BuyClip;
            BuyOrNOtAudioSource.Play();
            Debug.Log("Armor Upgraded");
            AdjustArmorUpgrade14();
        }
        else
        {
            BuyOrNOtAudioSource.clip = NotBuyClip;
            BuyOrNOtAudioSource.Play();
            Debug.Log("Not Enough");
            NotEnoughCash();
        }
        Analytics.CustomEvent("UpgradeArmor14");
    }

    /// <summary>
    /// Applies one armor step for slot 14. Its stored counter "CurrentArmorUpgrade14" drives the
    /// price key, the button text and the final-step check.
    /// </summary>
    private void AdjustArmorUpgrade14()
    {
        // Receives the counter before it advances.
        GameManager.CurrentWeapon = PlayerPrefs.GetInt("CurrentArmorUpgrade14");
        // Charges the current step's price: counter 3 deducts "Armor143UpgradeAmount", the same
        // key UpgradeArmor14 checked.
        PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") - PlayerPrefs.GetInt("Armor14" + PlayerPrefs.GetInt("CurrentArmorUpgrade14") + "UpgradeAmount"));
        SetAllTotalCoinTextsOfPanels();

        // Increases the stored max armor for this slot by one on every purchase, including the
        // final one.
        PlayerPrefs.SetInt("PlayerMaxArmor14", PlayerPrefs.GetInt("PlayerMaxArmor14") + 1);

        // Counter 9 advances to 10 here. The next purchase, at 10, takes the final branch.
        if (PlayerPrefs.GetInt("CurrentArmorUpgrade14") < 10)
        {
            PlayerPrefs.SetInt("CurrentArmorUpgrade14", PlayerPrefs.GetInt("CurrentArmorUpgrade14") + 1);
            // Read after the increment, so the button shows the next step's price: counter 3
            // becomes 4 and displays "Armor144UpgradeAmount".
            ArmorUpgradeBtnText14.text = PlayerPrefs.GetInt("Armor14" + PlayerPrefs.GetInt("CurrentArmorUpgrade14") + "UpgradeAmount").ToString();

            // Adds 0.1 per step, so 0.3 becomes 0.4.
            PlayerPrefs.SetFloat("ArmorLevel14", PlayerPrefs.GetFloat("ArmorLevel14") + 0.1f);
        }
        else if (PlayerPrefs.GetInt("CurrentArmorUpgrade14") == 10)
        {
            // Pins the bar to exactly 1 and sets the counter to 11, then closes the armor sub
            // menu.
            PlayerPrefs.SetFloat("ArmorLevel14", 1f);
            PlayerPrefs.SetInt("CurrentArmorUpgrade14", 11);
            BackFromSubMenu("SubMenuArmor");
        }

        // Both bars are refreshed from the stored level on every path through the method.
        ArmorLevelFillImage14.fillAmount = PlayerPrefs.GetFloat("ArmorLevel14");
        SubArmorLevelFillImage14.fillAmount = PlayerPrefs.GetFloat("ArmorLevel14");
    }

    /// <summary>
    /// Same step logic for slot 13, keyed by "CurrentArmorUpgrade13", "Armor13…UpgradeAmount",
    /// "PlayerMaxArmor13" and "ArmorLevel13".
    /// </summary>
    private void AdjustArmorUpgrade13()
    {
        GameManager.CurrentWeapon = PlayerPrefs.GetInt("CurrentArmorUpgrade13");
        PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") - PlayerPrefs.GetInt("Armor13" + PlayerPrefs.GetInt("CurrentArmorUpgrade13") + "UpgradeAmount"));
        SetAllTotalCoinTextsOfPanels();

        PlayerPrefs.SetInt("PlayerMaxArmor13", PlayerPrefs.GetInt("PlayerMaxArmor13") + 1);

        if (PlayerPrefs.GetInt("CurrentArmorUpgrade13") < 10)
        {
            PlayerPrefs.SetInt("CurrentArmorUpgrade13", PlayerPrefs.GetInt("CurrentArmorUpgrade13") + 1);
            ArmorUpgradeBtnText13.text = PlayerPrefs.GetInt("Armor13" + PlayerPrefs.GetInt("CurrentArmorUpgrade13") + "UpgradeAmount").ToString();

            PlayerPrefs.SetFloat("ArmorLevel13", PlayerPrefs.GetFloat("ArmorLevel13") + 0.1f);
        }
        else if (PlayerPrefs.GetInt("CurrentArmorUpgrade13") == 10)
        {
            PlayerPrefs.SetFloat("ArmorLevel13", 1f);
            PlayerPrefs.SetInt("CurrentArmorUpgrade13", 11);
            BackFromSubMenu("SubMenuArmor");
        }

        ArmorLevelFillImage13.fillAmount = PlayerPrefs.GetFloat("ArmorLevel13");
        SubArmorLevelFillImage13.fillAmount = PlayerPrefs.GetFloat("ArmorLevel13");
    }

    /// <summary>
    /// Same step logic for slot 12. Counter 5 charges "Armor125UpgradeAmount", then shows
    /// "Armor126UpgradeAmount".
    /// </summary>
    private void AdjustArmorUpgrade12()
    {
        GameManager.CurrentWeapon = PlayerPrefs.GetInt("CurrentArmorUpgrade12");
        PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") - PlayerPrefs.GetInt("Armor12" + PlayerPrefs.GetInt("CurrentArmorUpgrade12") + "UpgradeAmount"));
        SetAllTotalCoinTextsOfPanels();

        PlayerPrefs.SetInt("PlayerMaxArmor12", PlayerPrefs.GetInt("PlayerMaxArmor12") + 1);

        if (PlayerPrefs.GetInt("CurrentArmorUpgrade12") < 10)
        {
            PlayerPrefs.SetInt("CurrentArmorUpgrade12", PlayerPrefs.GetInt("CurrentArmorUpgrade12") + 1);
            ArmorUpgradeBtnText12.text = PlayerPrefs.GetInt("Armor12" + PlayerPrefs.GetInt("CurrentArmorUpgrade12") + "UpgradeAmount").ToString();

            PlayerPrefs.SetFloat("ArmorLevel12", PlayerPrefs.GetFloat("ArmorLevel12") + 0.1f);
        }
        else if (PlayerPrefs.GetInt("CurrentArmorUpgrade12") == 10)
        {
            PlayerPrefs.SetFloat("ArmorLevel12", 1f);
            PlayerPrefs.SetInt("CurrentArmorUpgrade12", 11);
            BackFromSubMenu("SubMenuArmor");
        }

        ArmorLevelFillImage12.fillAmount = PlayerPrefs.GetFloat("ArmorLevel12");
        SubArmorLevelFillImage12.fillAmount = PlayerPrefs.GetFloat("ArmorLevel12");
    }

    /// <summary>
    /// Same step logic for slot 11, updating ArmorUpgradeBtnText11 and both slot 11 fill images.
    /// </summary>
    private void AdjustArmorUpgrade11()
    {
        GameManager.CurrentWeapon = PlayerPrefs.GetInt("CurrentArmorUpgrade11");
        PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") - PlayerPrefs.GetInt("Armor11" + PlayerPrefs.GetInt("CurrentArmorUpgrade11") + "UpgradeAmount"));
        SetAllTotalCoinTextsOfPanels();

        PlayerPrefs.SetInt("PlayerMaxArmor11", PlayerPrefs.GetInt("PlayerMaxArmor11") + 1);

        if (PlayerPrefs.GetInt("CurrentArmorUpgrade11") < 10)
        {
            PlayerPrefs.SetInt("CurrentArmorUpgrade11", PlayerPrefs.GetInt("CurrentArmorUpgrade11") + 1);
            ArmorUpgradeBtnText11.text = PlayerPrefs.GetInt("Armor11" + PlayerPrefs.GetInt("CurrentArmorUpgrade11") + "UpgradeAmount").ToString();

            PlayerPrefs.SetFloat("ArmorLevel11", PlayerPrefs.GetFloat("ArmorLevel11") + 0.1f);
        }
        else if (PlayerPrefs.GetInt("CurrentArmorUpgrade11") == 10)
        {
            PlayerPrefs.SetFloat("ArmorLevel11", 1f);
            PlayerPrefs.SetInt("CurrentArmorUpgrade11", 11);
            BackFromSubMenu("SubMenuArmor");
        }

        ArmorLevelFillImage11.fillAmount = PlayerPrefs.GetFloat("ArmorLevel11");
        SubArmorLevelFillImage11.fillAmount = PlayerPrefs.GetFloat("ArmorLevel11");
    }

    /// <summary>
    /// Same step logic for slot 10. Counter 10 charges "Armor1010UpgradeAmount", fills the bar to
    /// 1, sets the counter to 11 and closes the armor sub menu.
    /// </summary>
    private void AdjustArmorUpgrade10()
    {
        GameManager.CurrentWeapon = PlayerPrefs.GetInt("CurrentArmorUpgrade10");
        PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") - PlayerPrefs.GetInt("Armor10" + PlayerPrefs.GetInt("CurrentArmorUpgrade10") + "UpgradeAmount"));
        SetAllTotalCoinTextsOfPanels();

        PlayerPrefs.SetInt("PlayerMaxArmor10", PlayerPrefs.GetInt("PlayerMaxArmor10") + 1);

        if (PlayerPrefs.GetInt("CurrentArmorUpgrade10") < 10)
        {
            PlayerPrefs.SetInt("CurrentArmorUpgrade10", PlayerPrefs.GetInt("CurrentArmorUpgrade10") + 1);
            ArmorUpgradeBtnText10.text = PlayerPrefs.GetInt("Armor10" + PlayerPrefs.GetInt("CurrentArmorUpgrade10") + "UpgradeAmount").ToString();

            PlayerPrefs.SetFloat("ArmorLevel10", PlayerPrefs.GetFloat("ArmorLevel10") + 0.1f);
        }
        else if (PlayerPrefs.GetInt("CurrentArmorUpgrade10") == 10)
        {
            PlayerPrefs.SetFloat("ArmorLevel10", 1f);
            PlayerPrefs.SetInt("CurrentArmorUpgrade10", 11);
            BackFromSubMenu("SubMenuArmor");
        }

        ArmorLevelFillImage10.fillAmount = PlayerPrefs.GetFloat("ArmorLevel10");
        SubArmorLevelFillImage10.fillAmount = PlayerPrefs.GetFloat("ArmorLevel10");
    }
}
