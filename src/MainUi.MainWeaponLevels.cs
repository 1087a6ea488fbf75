/*
 * Spends coins on the next upgrade step of one main weapon, with one near-identical method per
 * weapon slot from 3 to 13, each touching only that slot's PlayerPrefs keys and scene fields.
 * Every method reads the slot's stored step number, charges the price stored for that step, flags
 * the step as bought, and then either moves to the next step or, when step 10 is bought, sets the
 * counter to 11. The state lives in PlayerPrefs: the step counter, the bought flags, the shared
 * TotalCoins balance and a progress value that drives two fill images per slot.
 * GameManager.CurrentWeapon and the coin texts on every panel are updated along the way.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Analytics;
using UnityEngine.Purchasing;

public partial class MainUi : MonoBehaviour
{

    /// <summary>
    /// Buys the current step of slot 13. The stored step is expected to be between 1 and 10,
    /// because MainWeaponUpgrade13 is indexed with step minus one; a missing key reads as 0, which
    /// gives index -1 and an IndexOutOfRangeException before any coins are spent.
    /// </summary>
    private void AdjustMainWeaponUpgrade13()
    {
        // CurrentWeapon receives the step being bought, read before the increment below, not the
        // slot number 13.
        GameManager.CurrentWeapon = PlayerPrefs.GetInt("CurrentMainWeaponUpgrade13");
        MainWeaponUpgrade13[PlayerPrefs.GetInt("CurrentMainWeaponUpgrade13") - 1].SetActive(false);
        // The flag key is the slot number followed directly by the step, so slot 13 step 2 writes
        // "MainWeaponUpgradeNumber132".
        PlayerPrefs.SetString("MainWeaponUpgradeNumber13" + PlayerPrefs.GetInt("CurrentMainWeaponUpgrade13").ToString(), "Yes");
        // The price is looked up with the step before it is raised, so buying step 4 charges
        // "MainWeapon134UpgradeAmount"; a missing price key reads as 0 and leaves the balance
        // unchanged.
        PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") - PlayerPrefs.GetInt("MainWeapon13" + PlayerPrefs.GetInt("CurrentMainWeaponUpgrade13").ToString() + "UpgradeAmount"));
        // Runs after the coin write so every panel shows the reduced balance.
        SetAllTotalCoinTextsOfPanels();
        if (PlayerPrefs.GetInt("CurrentMainWeaponUpgrade13") < 10) //Eger level 10 degilse
        {
            PlayerPrefs.SetInt("CurrentMainWeaponUpgrade13", (PlayerPrefs.GetInt("CurrentMainWeaponUpgrade13") + 1)); //1 artir
            // Shows the element for the new step: after buying step 3, element 2 was hidden above
            // and element 3 is shown here.
            MainWeaponUpgrade13[PlayerPrefs.GetInt("CurrentMainWeaponUpgrade13") - 1].SetActive(true);
            // The button now shows the price of the following step, read with the raised step
            // number.
            MainWeaponUpgradeBtnText13.text = PlayerPrefs.GetInt("MainWeapon13" + PlayerPrefs.GetInt("CurrentMainWeaponUpgrade13").ToString() + "UpgradeAmount").ToString();
            // Progress grows by 0.1 per step bought; a slot starting at 0 reaches about 0.9 after
            // steps 1 to 9, and buying step 10 sets it to 1 in the branch below.
            PlayerPrefs.SetFloat("MainWeaponLevel13", PlayerPrefs.GetFloat("MainWeaponLevel13") + 0.1f);
        }
        else if (PlayerPrefs.GetInt("CurrentMainWeaponUpgrade13") == 10) //max lvl ->
        {
            // Writes exactly 1 instead of adding 0.1f, so the bars end full whatever sum the
            // repeated float additions reached.
            PlayerPrefs.SetFloat("MainWeaponLevel13", 1);
            // Step 11 matches neither branch, so from here on the counter and progress are no
            // longer changed by this method.
            PlayerPrefs.SetInt("CurrentMainWeaponUpgrade13", 11); //MAX LVL
            // Leaves the weapon sub menu by name once the last step is bought; on this path no new
            // price is written to the button.
            BackFromSubMenu("SubMenuMainWeapon");
        }
        // Both fill images read the same stored progress and are set on either branch, so they
        // match after every call.
        MainWeaponLevelFillImage13.fillAmount = PlayerPrefs.GetFloat("MainWeaponLevel13");
        SubMainWeaponLevelFillImage13.fillAmount = PlayerPrefs.GetFloat("MainWeaponLevel13");
    }

    /// <summary>
    /// Same logic as the slot 13 method, on slot 12's keys and fields; the copies share no helper,
    /// so a rule change has to be repeated in each one.
    /// </summary>
    private void AdjustMainWeaponUpgrade12()
    {
        GameManager.CurrentWeapon = PlayerPrefs.GetInt("CurrentMainWeaponUpgrade12");
        // Hiding must happen before the increment, since this line and the activation below
        // compute their index from the same stored step.
        MainWeaponUpgrade12[PlayerPrefs.GetInt("CurrentMainWeaponUpgrade12") - 1].SetActive(false);
        PlayerPrefs.SetString("MainWeaponUpgradeNumber12" + PlayerPrefs.GetInt("CurrentMainWeaponUpgrade12").ToString(), "Yes");
        // TotalCoins is a single balance shared by all slots, so a purchase in any slot lowers the
        // same total.
        PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") - PlayerPrefs.GetInt("MainWeapon12" + PlayerPrefs.GetInt("CurrentMainWeaponUpgrade12").ToString() + "UpgradeAmount"));
        SetAllTotalCoinTextsOfPanels();
        if (PlayerPrefs.GetInt("CurrentMainWeaponUpgrade12") < 10) //Eger level 10 degilse
        {
            // Worked case: stored step 9 becomes 10, element 9 is shown and the button reads the
            // step 10 price; the next call takes the max branch.
            PlayerPrefs.SetInt("CurrentMainWeaponUpgrade12", (PlayerPrefs.GetInt("CurrentMainWeaponUpgrade12") + 1)); //1 artir
            MainWeaponUpgrade12[PlayerPrefs.GetInt("CurrentMainWeaponUpgrade12") - 1].SetActive(true);
            MainWeaponUpgradeBtnText12.text = PlayerPrefs.GetInt("MainWeapon12" + PlayerPrefs.GetInt("CurrentMainWeaponUpgrade12").ToString() + "UpgradeAmount").ToString();
            PlayerPrefs.SetFloat("MainWeaponLevel12", PlayerPrefs.GetFloat("MainWeaponLevel12") + 0.1f);
        }
        else if (PlayerPrefs.GetInt("CurrentMainWeaponUpgrade12") == 10) //max lvl ->
        {
            PlayerPrefs.SetFloat("MainWeaponLevel12", 1);
            PlayerPrefs.SetInt("CurrentMainWeaponUpgrade12", 11); //MAX LVL
            // After this call the stored step is 11 and the progress is 1.
            BackFromSubMenu("SubMenuMainWeapon");
        }
        MainWeaponLevelFillImage12.fillAmount = PlayerPrefs.GetFloat("MainWeaponLevel12");
        SubMainWeaponLevelFillImage12.fillAmount = PlayerPrefs.GetFloat("MainWeaponLevel12");
    }


    /// <summary>
    /// Slot 11 version, keeping the same order: charge and flag the old step, then advance the
    /// counter.
    /// </summary>
    private void AdjustMainWeaponUpgrade11()
    {
        GameManager.CurrentWeapon = PlayerPrefs.GetInt("CurrentMainWeaponUpgrade11");
        MainWeaponUpgrade11[PlayerPrefs.GetInt("CurrentMainWeaponUpgrade11") - 1].SetActive(false);
        // Flags are written as the string "Yes", one key per step, so after the top step slot 11
        // holds ten flag keys for steps 1 to 10.
        PlayerPrefs.SetString("MainWeaponUpgradeNumber11" + PlayerPrefs.GetInt("CurrentMainWeaponUpgrade11").ToString(), "Yes");
        PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") - PlayerPrefs.GetInt("MainWeapon11" + PlayerPrefs.GetInt("CurrentMainWeaponUpgrade11").ToString() + "UpgradeAmount"));
        SetAllTotalCoinTextsOfPanels();
        if (PlayerPrefs.GetInt("CurrentMainWeaponUpgrade11") < 10) //Eger level 10 degilse
        {
            PlayerPrefs.SetInt("CurrentMainWeaponUpgrade11", (PlayerPrefs.GetInt("CurrentMainWeaponUpgrade11") + 1)); //1 artir
            MainWeaponUpgrade11[PlayerPrefs.GetInt("CurrentMainWeaponUpgrade11") - 1].SetActive(true);
            // If the price key for the new step is missing, it reads as 0 and the button shows 0.
            MainWeaponUpgradeBtnText11.text = PlayerPrefs.GetInt("MainWeapon11" + PlayerPrefs.GetInt("CurrentMainWeaponUpgrade11").ToString() + "UpgradeAmount").ToString();
            PlayerPrefs.SetFloat("MainWeaponLevel11", PlayerPrefs.GetFloat("MainWeaponLevel11") + 0.1f);
        }
        else if (PlayerPrefs.GetInt("CurrentMainWeaponUpgrade11") == 10) //max lvl ->
        {
            PlayerPrefs.SetFloat("MainWeaponLevel11", 1);
            PlayerPrefs.SetInt("CurrentMainWeaponUpgrade11", 11); //MAX LVL
            // Called only when the step bought was 10.
            BackFromSubMenu("SubMenuMainWeapon");
        }
        MainWeaponLevelFillImage11.fillAmount = PlayerPrefs.GetFloat("MainWeaponLevel11");
        SubMainWeaponLevelFillImage11.fillAmount = PlayerPrefs.GetFloat("MainWeaponLevel11");
    }


    /// <summary>
    /// Slot 10 version. Keys join the slot and the step with no separator, so step 1 writes
    /// "MainWeaponUpgradeNumber101" and step 10 writes "MainWeaponUpgradeNumber1010".
    /// </summary>
    private void AdjustMainWeaponUpgrade10()
    {
        GameManager.CurrentWeapon = PlayerPrefs.GetInt("CurrentMainWeaponUpgrade10");
        MainWeaponUpgrade10[PlayerPrefs.GetInt("CurrentMainWeaponUpgrade10") - 1].SetActive(false);
        PlayerPrefs.SetString("MainWeaponUpgradeNumber10" + PlayerPrefs.GetInt("CurrentMainWeaponUpgrade10").ToString(), "Yes");
        // The charge is applied as soon as the method runs; there is no comparison with the
        // balance in this method.
        PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") - PlayerPrefs.GetInt("MainWeapon10" + PlayerPrefs.GetInt("CurrentMainWeaponUpgrade10").ToString() + "UpgradeAmount"));
        SetAllTotalCoinTextsOfPanels();
        if (PlayerPrefs.GetInt("CurrentMainWeaponUpgrade10") < 10) //Eger level 10 degilse
        {
            PlayerPrefs.SetInt("CurrentMainWeaponUpgrade10", (PlayerPrefs.GetInt("CurrentMainWeaponUpgrade10") + 1)); //1 artir
            MainWeaponUpgrade10[PlayerPrefs.GetInt("CurrentMainWeaponUpgrade10") - 1].SetActive(true);
            MainWeaponUpgradeBtnText10.text = PlayerPrefs.GetInt("MainWeapon10" + PlayerPrefs.GetInt("CurrentMainWeaponUpgrade10").ToString() + "UpgradeAmount").ToString();
            // A missing MainWeaponLevel10 key reads as 0, so the first purchase then shows 0.1 on
            // both bars.
            PlayerPrefs.SetFloat("MainWeaponLevel10", PlayerPrefs.GetFloat("MainWeaponLevel10") + 0.1f);
        }
        else if (PlayerPrefs.GetInt("CurrentMainWeaponUpgrade10") == 10) //max lvl ->
        {
            PlayerPrefs.SetFloat("MainWeaponLevel10", 1);
            PlayerPrefs.SetInt("CurrentMainWeaponUpgrade10", 11); //MAX LVL
            BackFromSubMenu("SubMenuMainWeapon");
        }
        MainWeaponLevelFillImage10.fillAmount = PlayerPrefs.GetFloat("MainWeaponLevel10");
        SubMainWeaponLevelFillImage10.fillAmount = PlayerPrefs.GetFloat("MainWeaponLevel10");
    }

    /// <summary>
    /// Slot 9 version, driven entirely by the CurrentMainWeaponUpgrade9 counter, which this method
    /// both reads and advances.
    /// </summary>
    private void AdjustMainWeaponUpgrade9()
    {
        // Set from the step before the increment, so buying step 5 sets CurrentWeapon to 5.
        GameManager.CurrentWeapon = PlayerPrefs.GetInt("CurrentMainWeaponUpgrade9");
        MainWeaponUpgrade9[PlayerPrefs.GetInt("CurrentMainWeaponUpgrade9") - 1].SetActive(false);
        PlayerPrefs.SetString("MainWeaponUpgradeNumber9" + PlayerPrefs.GetInt("CurrentMainWeaponUpgrade9").ToString(), "Yes");
        PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") - PlayerPrefs.GetInt("MainWeapon9" + PlayerPrefs.GetInt("CurrentMainWeaponUpgrade9").ToString() + "UpgradeAmount"));
        SetAllTotalCoinTextsOfPanels();
        if (PlayerPrefs.GetInt("CurrentMainWeaponUpgrade9") < 10) //Eger level 10 degilse
        {
            // The counter is written before the next lines read it back, so the activation and
            // button text below use the new step.
            PlayerPrefs.SetInt("CurrentMainWeaponUpgrade9", (PlayerPrefs.GetInt("CurrentMainWeaponUpgrade9") + 1)); //1 artir
            MainWeaponUpgrade9[PlayerPrefs.GetInt("CurrentMainWeaponUpgrade9") - 1].SetActive(true);
            MainWeaponUpgradeBtnText9.text = PlayerPrefs.GetInt("MainWeapon9" + PlayerPrefs.GetInt("CurrentMainWeaponUpgrade9").ToString() + "UpgradeAmount").ToString();
            PlayerPrefs.SetFloat("MainWeaponLevel9", PlayerPrefs.GetFloat("MainWeaponLevel9") + 0.1f);
        }
        else if (PlayerPrefs.GetInt("CurrentMainWeaponUpgrade9") == 10) //max lvl ->
        {
            // Progress is set to full only on this branch; on the other branch it rises by 0.1.
            PlayerPrefs.SetFloat("MainWeaponLevel9", 1);
            PlayerPrefs.SetInt("CurrentMainWeaponUpgrade9", 11); //MAX LVL
            BackFromSubMenu("SubMenuMainWeapon");
        }
        MainWeaponLevelFillImage9.fillAmount = PlayerPrefs.GetFloat("MainWeaponLevel9");
        SubMainWeaponLevelFillImage9.fillAmount = PlayerPrefs.GetFloat("MainWeaponLevel9");
    }

    /// <summary>
    /// Slot 8 version; every field it uses ends in 8.
    /// </summary>
    private void AdjustMainWeaponUpgrade8()
    {
        GameManager.CurrentWeapon = PlayerPrefs.GetInt("CurrentMainWeaponUpgrade8");
        // Element index is step minus one: step 1 hides element 0, step 10 hides element 9.
        MainWeaponUpgrade8[PlayerPrefs.GetInt("CurrentMainWeaponUpgrade8") - 1].SetActive(false);
        PlayerPrefs.SetString("MainWeaponUpgradeNumber8" + PlayerPrefs.GetInt("CurrentMainWeaponUpgrade8").ToString(), "Yes");
        PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") - PlayerPrefs.GetInt("MainWeapon8" + PlayerPrefs.GetInt("CurrentMainWeaponUpgrade8").ToString() + "UpgradeAmount"));
        SetAllTotalCoinTextsOfPanels();
        if (PlayerPrefs.GetInt("CurrentMainWeaponUpgrade8") < 10) //Eger level 10 degilse
        {
            // Step 6 becomes 7 here; element 6 is shown and the button reads
            // "MainWeapon87UpgradeAmount".
            PlayerPrefs.SetInt("CurrentMainWeaponUpgrade8", (PlayerPrefs.GetInt("CurrentMainWeaponUpgrade8") + 1)); //1 artir
            MainWeaponUpgrade8[PlayerPrefs.GetInt("CurrentMainWeaponUpgrade8") - 1].SetActive(true);
            MainWeaponUpgradeBtnText8.text = PlayerPrefs.GetInt("MainWeapon8" + PlayerPrefs.GetInt("CurrentMainWeaponUpgrade8").ToString() + "UpgradeAmount").ToString();
            PlayerPrefs.SetFloat("MainWeaponLevel8", PlayerPrefs.GetFloat("MainWeaponLevel8") + 0.1f);
        }
        else if (PlayerPrefs.GetInt("CurrentMainWeaponUpgrade8") == 10) //max lvl ->
        {
            PlayerPrefs.SetFloat("MainWeaponLevel8", 1);
            PlayerPrefs.SetInt("CurrentMainWeaponUpgrade8", 11); //MAX LVL
            // The sub menu name is the same for every slot.
            BackFromSubMenu("SubMenuMainWeapon");
        }
        MainWeaponLevelFillImage8.fillAmount = PlayerPrefs.GetFloat("MainWeaponLevel8");
        SubMainWeaponLevelFillImage8.fillAmount = PlayerPrefs.GetFloat("MainWeaponLevel8");
    }

    /// <summary>
    /// Slot 7 version; same preconditions on the stored step as the other slots.
    /// </summary>
    private void AdjustMainWeaponUpgrade7()
    {
        GameManager.CurrentWeapon = PlayerPrefs.GetInt("CurrentMainWeaponUpgrade7");
        MainWeaponUpgrade7[PlayerPrefs.GetInt("CurrentMainWeaponUpgrade7") - 1].SetActive(false);
        PlayerPrefs.SetString("MainWeaponUpgradeNumber7" + PlayerPrefs.GetInt("CurrentMainWeaponUpgrade7").ToString(), "Yes");
        // The cost key is "MainWeapon7" plus the step plus "UpgradeAmount", so step 10 reads
        // "MainWeapon710UpgradeAmount".
        PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") - PlayerPrefs.GetInt("MainWeapon7" + PlayerPrefs.GetInt("CurrentMainWeaponUpgrade7").ToString() + "UpgradeAmount"));
        SetAllTotalCoinTextsOfPanels();
        if (PlayerPrefs.GetInt("CurrentMainWeaponUpgrade7") < 10) //Eger level 10 degilse
        {
            PlayerPrefs.SetInt("CurrentMainWeaponUpgrade7", (PlayerPrefs.GetInt("CurrentMainWeaponUpgrade7") + 1)); //1 artir
            MainWeaponUpgrade7[PlayerPrefs.GetInt("CurrentMainWeaponUpgrade7") - 1].SetActive(true);
            MainWeaponUpgradeBtnText7.text = PlayerPrefs.GetInt("MainWeapon7" + PlayerPrefs.GetInt("CurrentMainWeaponUpgrade7").ToString() + "UpgradeAmount").ToString();
            PlayerPrefs.SetFloat("MainWeaponLevel7", PlayerPrefs.GetFloat("MainWeaponLevel7") + 0.1f);
        }
        else if (PlayerPrefs.GetInt("CurrentMainWeaponUpgrade7") == 10) //max lvl ->
        {
            // Float 1 is the full value of an Image fillAmount.
            PlayerPrefs.SetFloat("MainWeaponLevel7", 1);
            PlayerPrefs.SetInt("CurrentMainWeaponUpgrade7", 11); //MAX LVL
            BackFromSubMenu("SubMenuMainWeapon");
        }
        MainWeaponLevelFillImage7.fillAmount = PlayerPrefs.GetFloat("MainWeaponLevel7");
        SubMainWeaponLevelFillImage7.fillAmount = PlayerPrefs.GetFloat("MainWeaponLevel7");
    }


    /// <summary>
    /// Slot 6 version.
    /// </summary>
    private void AdjustMainWeaponUpgrade6()
    {
        GameManager.CurrentWeapon = PlayerPrefs.GetInt("CurrentMainWeaponUpgrade6");
        MainWeaponUpgrade6[PlayerPrefs.GetInt("CurrentMainWeaponUpgrade6") - 1].SetActive(false);
        PlayerPrefs.SetString("MainWeaponUpgradeNumber6" + PlayerPrefs.GetInt("CurrentMainWeaponUpgrade6").ToString(), "Yes");
        PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") - PlayerPrefs.GetInt("MainWeapon6" + PlayerPrefs.GetInt("CurrentMainWeaponUpgrade6").ToString() + "UpgradeAmount"));
        SetAllTotalCoinTextsOfPanels();
        // Steps 1 to 9 advance; step 10 finishes the slot.
        if (PlayerPrefs.GetInt("CurrentMainWeaponUpgrade6") < 10) //Eger level 10 degilse
        {
            PlayerPrefs.SetInt("CurrentMainWeaponUpgrade6", (PlayerPrefs.GetInt("CurrentMainWeaponUpgrade6") + 1)); //1 artir
            MainWeaponUpgrade6[PlayerPrefs.GetInt("CurrentMainWeaponUpgrade6") - 1].SetActive(true);
            MainWeaponUpgradeBtnText6.text = PlayerPrefs.GetInt("MainWeapon6" + PlayerPrefs.GetInt("CurrentMainWeaponUpgrade6").ToString() + "UpgradeAmount").ToString();
            PlayerPrefs.SetFloat("MainWeaponLevel6", PlayerPrefs.GetFloat("MainWeaponLevel6") + 0.1f);
        }
        else if (PlayerPrefs.GetInt("CurrentMainWeaponUpgrade6") == 10) //max lvl ->
        {
            // Snaps progress to full, then marks the counter as past the last step.
            PlayerPrefs.SetFloat("MainWeaponLevel6", 1);
            PlayerPrefs.SetInt("CurrentMainWeaponUpgrade6", 11); //MAX LVL
            BackFromSubMenu("SubMenuMainWeapon");
        }
        // Both fill images are refreshed after either branch, so they match the stored progress.
        MainWeaponLevelFillImage6.fillAmount = PlayerPrefs.GetFloat("MainWeaponLevel6");
        SubMainWeaponLevelFillImage6.fillAmount = PlayerPrefs.GetFloat("MainWeaponLevel6");
    }

    /// <summary>
    /// Slot 5 version.
    /// </summary>
    private void AdjustMainWeaponUpgrade5()
    {
        GameManager.CurrentWeapon = PlayerPrefs.GetInt("CurrentMainWeaponUpgrade5");
        MainWeaponUpgrade5[PlayerPrefs.GetInt("CurrentMainWeaponUpgrade5") - 1].SetActive(false);
        PlayerPrefs.SetString("MainWeaponUpgradeNumber5" + PlayerPrefs.GetInt("CurrentMainWeaponUpgrade5").ToString(), "Yes");
        // Reads the price with the old step, so the amount charged belongs to the step being
        // bought, not the one shown next.
        PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") - PlayerPrefs.GetInt("MainWeapon5" + PlayerPrefs.GetInt("CurrentMainWeaponUpgrade5").ToString() + "UpgradeAmount"));
        SetAllTotalCoinTextsOfPanels();
        if (PlayerPrefs.GetInt("CurrentMainWeaponUpgrade5") < 10) //Eger level 10 degilse
        {
            PlayerPrefs.SetInt("CurrentMainWeaponUpgrade5", (PlayerPrefs.GetInt("CurrentMainWeaponUpgrade5") + 1)); //1 artir
            MainWeaponUpgrade5[PlayerPrefs.GetInt("CurrentMainWeaponUpgrade5") - 1].SetActive(true);
            MainWeaponUpgradeBtnText5.text = PlayerPrefs.GetInt("MainWeapon5" + PlayerPrefs.GetInt("CurrentMainWeaponUpgrade5").ToString() + "UpgradeAmount").ToString();
            // Adds to the stored value instead of deriving it from the step, so progress depends
            // on where the key started.
            PlayerPrefs.SetFloat("MainWeaponLevel5", PlayerPrefs.GetFloat("MainWeaponLevel5") + 0.1f);
        }
        else if (PlayerPrefs.GetInt("CurrentMainWeaponUpgrade5") == 10) //max lvl ->
        {
            PlayerPrefs.SetFloat("MainWeaponLevel5", 1);
            PlayerPrefs.SetInt("CurrentMainWeaponUpgrade5", 11); //MAX LVL
            BackFromSubMenu("SubMenuMainWeapon");
        }
        MainWeaponLevelFillImage5.fillAmount = PlayerPrefs.GetFloat("MainWeaponLevel5");
        SubMainWeaponLevelFillImage5.fillAmount = PlayerPrefs.GetFloat("MainWeaponLevel5");
    }


    /// <summary>
    /// Slot 4 version.
    /// </summary>
    private void AdjustMainWeaponUpgrade4()
    {
        GameManager.CurrentWeapon = PlayerPrefs.GetInt("CurrentMainWeaponUpgrade4");
        MainWeaponUpgrade4[PlayerPrefs.GetInt("CurrentMainWeaponUpgrade4") - 1].SetActive(false);
        // Marks the step before the counter moves on, so the flag names the step just paid for.
        PlayerPrefs.SetString("MainWeaponUpgradeNumber4" + PlayerPrefs.GetInt("CurrentMainWeaponUpgrade4").ToString(), "Yes");
        PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") - PlayerPrefs.GetInt("MainWeapon4" + PlayerPrefs.GetInt("CurrentMainWeaponUpgrade4").ToString() + "UpgradeAmount"));
        SetAllTotalCoinTextsOfPanels();
        if (PlayerPrefs.GetInt("CurrentMainWeaponUpgrade4") < 10) //Eger level 10 degilse
        {
            PlayerPrefs.SetInt("CurrentMainWeaponUpgrade4", (PlayerPrefs.GetInt("CurrentMainWeaponUpgrade4") + 1)); //1 artir
            MainWeaponUpgrade4[PlayerPrefs.GetInt("CurrentMainWeaponUpgrade4") - 1].SetActive(true);
            // Shows the price of the next step, read after the counter was raised.
            MainWeaponUpgradeBtnText4.text = PlayerPrefs.GetInt("MainWeapon4" + PlayerPrefs.GetInt("CurrentMainWeaponUpgrade4").ToString() + "UpgradeAmount").ToString();
            PlayerPrefs.SetFloat("MainWeaponLevel4", PlayerPrefs.GetFloat("MainWeaponLevel4") + 0.1f);
        }
        else if (PlayerPrefs.GetInt("CurrentMainWeaponUpgrade4") == 10) //max lvl ->
        {
            PlayerPrefs.SetFloat("MainWeaponLevel4", 1);
            PlayerPrefs.SetInt("CurrentMainWeaponUpgrade4", 11); //MAX LVL
            // Once the stored step is 11, neither branch runs on later calls.
            BackFromSubMenu("SubMenuMainWeapon");
        }
        MainWeaponLevelFillImage4.fillAmount = PlayerPrefs.GetFloat("MainWeaponLevel4");
        SubMainWeaponLevelFillImage4.fillAmount = PlayerPrefs.GetFloat("MainWeaponLevel4");
    }


    /// <summary>
    /// Slot 3 version, the last copy of the same sequence.
    /// </summary>
    private void AdjustMainWeaponUpgrade3()
    {
        GameManager.CurrentWeapon = PlayerPrefs.GetInt("CurrentMainWeaponUpgrade3");
        MainWeaponUpgrade3[PlayerPrefs.GetInt("CurrentMainWeaponUpgrade3") - 1].SetActive(false);
        // Worked case: stored step 10 writes "MainWeaponUpgradeNumber310" here, then the max
        // branch sets the step to 11.
        PlayerPrefs.SetString("MainWeaponUpgradeNumber3" + PlayerPrefs.GetInt("CurrentMainWeaponUpgrade3").ToString(), "Yes");
        PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") - PlayerPrefs.GetInt("MainWeapon3" + PlayerPrefs.GetInt("CurrentMainWeaponUpgrade3").ToString() + "UpgradeAmount"));
        SetAllTotalCoinTextsOfPanels();
        if (PlayerPrefs.GetInt("CurrentMainWeaponUpgrade3") < 10) //Eger level 10 degilse
        {
            PlayerPrefs.SetInt("CurrentMainWeaponUpgrade3", (PlayerPrefs.GetInt("CurrentMainWeaponUpgrade3") + 1)); //1 artir
            MainWeaponUpgrade3[PlayerPrefs.GetInt("CurrentMainWeaponUpgrade3") - 1].SetActive(true);
            MainWeaponUpgradeBtnText3.text = PlayerPrefs.GetInt("MainWeapon3" + PlayerPrefs.GetInt("CurrentMainWeaponUpgrade3").ToString() + "UpgradeAmount").ToString();
            // After step 9 the bar shows about 0.9; buying step 10 sets it to 1 in the next
            // branch.
            PlayerPrefs.SetFloat("MainWeaponLevel3", PlayerPrefs.GetFloat("MainWeaponLevel3") + 0.1f);
        }
        else if (PlayerPrefs.GetInt("CurrentMainWeaponUpgrade3") == 10) //max lvl ->
        {
            PlayerPrefs.SetFloat("MainWeaponLevel3", 1);
            PlayerPrefs.SetInt("CurrentMainWeaponUpgrade3", 11); //MAX LVL
            BackFromSubMenu("SubMenuMainWeapon");
        }
        // Both slot 3 bars are set last, so they read the progress left by whichever branch ran.
        MainWeaponLevelFillImage3.fillAmount = PlayerPrefs.GetFloat("MainWeaponLevel3");
        SubMainWeaponLevelFillImage3.fillAmount = PlayerPrefs.GetFloat("MainWeaponLevel3");
    }
}
