/*
 * Handles main-menu button taps. These cover six packs that trade diamonds for coins, opening and
 * closing the settings and car-upgrade screens, and taps on the side-weapon and top-gun slots of
 * the car on display. Persistent state lives in PlayerPrefs keys: TotalCoins, TotalDiamonds, a
 * per-car "Selected" flag, and per-slot unlock flags and levels. The rest is panel, button and
 * audio references on this partial class. Each weapon tap handler checks three gates in order: the
 * car is owned, the slot is unlocked, and the level is at most 10. Only when all three pass does
 * it hide the car browsing controls and open the upgrade submenu indexed by CurrentCarShowing.
 * Every pack and weapon handler sends an Analytics custom event named after the method, whichever
 * branch ran.
 */
using UnityEngine;
using UnityEngine.Analytics;
using UnityEngine.UI;

public partial class MainUi : MonoBehaviour
{
    /// <summary>
    /// Trades 25 diamonds for 3000 coins. With 40 diamonds and 1200 coins, the result is 15
    /// diamonds and 4200 coins. With 24 diamonds, no stored value changes and the not-enough panel
    /// appears instead.
    /// </summary>
    public void buyThreeCoinsForTwentyFiveDiamonds()
    {
        // The test is >= 25, so a balance of exactly 25 passes and ends at 0 diamonds.
        if (PlayerPrefs.GetInt("TotalDiamonds") >= 25)
        {
            // Coins are saved and every coin label is refreshed before diamonds are deducted. The
            // diamond label is then read back from PlayerPrefs, so it shows the stored balance
            // rather than a locally computed one.
            PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") + 3000);
            SetAllTotalCoinTextsOfPanels();
            PlayerPrefs.SetInt("TotalDiamonds", PlayerPrefs.GetInt("TotalDiamonds") - 25);
            diamondtext.text = PlayerPrefs.GetInt("TotalDiamonds").ToString();
            BuyOrNOtAudioSource.clip = BuyClip;
            BuyOrNOtAudioSource.Play();
            // The buy-coins panel is closed on both branches, so the player ends up on either the
            // reward panel or the not-enough panel.
            closeBuycoinsPanel();
            // The message is a literal kept in step by hand with the 3000 added above; changing
            // the amount means changing this text too.
            CoinsRewardedTextNew.text = "You Got 3000 Coins";
            coinsRewardedPanel.SetActive(true);
        }
        else
        {
            // The failure path writes nothing to PlayerPrefs; it only swaps panels and plays the
            // refusal clip.
            closeBuycoinsPanel();
            NotEnoughCoinsPanel.SetActive(true);
            BuyOrNOtAudioSource.clip = NotBuyClip;
            BuyOrNOtAudioSource.Play();
        }
        // The event fires after either branch and carries no parameters, so its count includes
        // refused attempts as well as completed ones.
        Analytics.CustomEvent("buyThreeCoinsForTwentyFiveDiamonds");
    }
    /// <summary>
    /// Same flow as the 25-diamond pack, at 30 diamonds for 4000 coins. A balance of exactly 30
    /// passes and leaves 0.
    /// </summary>
    public void buyFourCOinsForThirtyDiamonds()
    {
        if (PlayerPrefs.GetInt("TotalDiamonds") >= 30)
        {
            PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") + 4000);
            SetAllTotalCoinTextsOfPanels();
            PlayerPrefs.SetInt("TotalDiamonds", PlayerPrefs.GetInt("TotalDiamonds") - 30);
            // The diamond label is refreshed from PlayerPrefs after the deduction, as in the other
            // packs.
            diamondtext.text = PlayerPrefs.GetInt("TotalDiamonds").ToString();
            BuyOrNOtAudioSource.clip = BuyClip;
            BuyOrNOtAudioSource.Play();
            closeBuycoinsPanel();
            CoinsRewardedTextNew.text = "You Got 4000 Coins";
            coinsRewardedPanel.SetActive(true);
        }
        else
        {
            closeBuycoinsPanel();
            NotEnoughCoinsPanel.SetActive(true);
            BuyOrNOtAudioSource.clip = NotBuyClip;
            BuyOrNOtAudioSource.Play();
        }
        // Reported for successful and refused attempts alike.
        Analytics.CustomEvent("buyFourCOinsForThirtyDiamonds");
    }
    /// <summary>
    /// Same flow at 35 diamonds for 4000 coins' bigger sibling of 5000 coins. For example, 50
    /// diamonds and 0 coins become 15 diamonds and 5000 coins.
    /// </summary>
    public void buyFiveCOinsForthirtyFiveDiamonds()
    {
        if (PlayerPrefs.GetInt("TotalDiamonds") >= 35)
        {
            PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") + 5000);
            SetAllTotalCoinTextsOfPanels();
            PlayerPrefs.SetInt("TotalDiamonds", PlayerPrefs.GetInt("TotalDiamonds") - 35);
            diamondtext.text = PlayerPrefs.GetInt("TotalDiamonds").ToString();
            BuyOrNOtAudioSource.clip = BuyClip;
            BuyOrNOtAudioSource.Play();
            closeBuycoinsPanel();
            // The literal must match the 5000 added above.
            CoinsRewardedTextNew.text = "You Got 5000 Coins";
            coinsRewardedPanel.SetActive(true);
        }
        else
        {
            closeBuycoinsPanel();
            NotEnoughCoinsPanel.SetActive(true);
            BuyOrNOtAudioSource.clip = NotBuyClip;
            BuyOrNOtAudioSource.Play();
        }
        Analytics.CustomEvent("buyFiveCOinsForthirtyFiveDiamonds");
    }
    /// <summary>
    /// Same flow at 50 diamonds for 7000 coins. A balance of 49 is refused and nothing is stored.
    /// </summary>
    public void buySevenCoinsForFiftyDiamonds()
    {
        if (PlayerPrefs.GetInt("TotalDiamonds") >= 50)
        {
            PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") + 7000);
            SetAllTotalCoinTextsOfPanels();
            PlayerPrefs.SetInt("TotalDiamonds", PlayerPrefs.GetInt("TotalDiamonds") - 50);
            diamondtext.text = PlayerPrefs.GetInt("TotalDiamonds").ToString();
            BuyOrNOtAudioSource.clip = BuyClip;
            BuyOrNOtAudioSource.Play();
            closeBuycoinsPanel();
            CoinsRewardedTextNew.text = "You Got 7000 Coins";
            coinsRewardedPanel.SetActive(true);
        }
        else
        {
            closeBuycoinsPanel();
            NotEnoughCoinsPanel.SetActive(true);
            BuyOrNOtAudioSource.clip = NotBuyClip;
            BuyOrNOtAudioSource.Play();
        }
        Analytics.CustomEvent("buySevenCoinsForFiftyDiamonds");
    }
    /// <summary>
    /// Same flow at 60 diamonds for 8000 coins. For example, 75 diamonds become 15 diamonds, and
    /// the coin total rises by 8000.
    /// </summary>
    public void buyEightCoinsForSixtyDiamonds()
    {
        if (PlayerPrefs.GetInt("TotalDiamonds") >= 60)
        {
            PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") + 8000);
            SetAllTotalCoinTextsOfPanels();
            PlayerPrefs.SetInt("TotalDiamonds", PlayerPrefs.GetInt("TotalDiamonds") - 60);
            diamondtext.text = PlayerPrefs.GetInt("TotalDiamonds").ToString();
            BuyOrNOtAudioSource.clip = BuyClip;
            BuyOrNOtAudioSource.Play();
            closeBuycoinsPanel();
            CoinsRewardedTextNew.text = "You Got 8000 Coins";
            coinsRewardedPanel.SetActive(true);
        }
        else
        {
            closeBuycoinsPanel();
            NotEnoughCoinsPanel.SetActive(true);
            BuyOrNOtAudioSource.clip = NotBuyClip;
            BuyOrNOtAudioSource.Play();
        }
        Analytics.CustomEvent("buyEightCoinsForSixtyDiamonds");
    }
    /// <summary>
    /// Same flow at 80 diamonds for 10000 coins. For example, 100 diamonds and 500 coins become 20
    /// diamonds and 10500 coins.
    /// </summary>
    public void buyOneHKForEightyDiamonds()
    {
        if (PlayerPrefs.GetInt("TotalDiamonds") >= 80)
        {
            PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") + 10000);
            SetAllTotalCoinTextsOfPanels();
            PlayerPrefs.SetInt("TotalDiamonds", PlayerPrefs.GetInt("TotalDiamonds") - 80);
            diamondtext.text = PlayerPrefs.GetInt("TotalDiamonds").ToString();
            BuyOrNOtAudioSource.clip = BuyClip;
            BuyOrNOtAudioSource.Play();
            closeBuycoinsPanel();
            // The literal must match the 10000 added above.
            CoinsRewardedTextNew.text = "You Got 10000 Coins";
            coinsRewardedPanel.SetActive(true);
            coinsRewardedPanel.SetActive(true);
        }
        else
        {
            closeBuycoinsPanel();
            NotEnoughCoinsPanel.SetActive(true);
            BuyOrNOtAudioSource.clip = NotBuyClip;
            BuyOrNOtAudioSource.Play();
        }
        Analytics.CustomEvent("buyOneHKForEightyDiamonds");
    }

    /// <summary>
    /// Swaps the main panel for the settings panel; DoneSettings swaps them back.
    /// </summary>
    public void OnSettingsPressed()
    {
        SettingsPanel.SetActive(true);
        MainPanel.SetActive(false);
        Analytics.CustomEvent("OnSettingsPressed");
    }
    /// <summary>
    /// Hides the upgrade pop-up and the main panel and shows the car-upgrade screen; DoneUpgrade
    /// restores the main panel and hides the upgrade screen.
    /// </summary>
    public void OnUpgradeCarPressed()
    {
        UpgradePopUpPanel.SetActive(false);
        UpgradeCarPanel.SetActive(true);
        MainPanel.SetActive(false);
        Analytics.CustomEvent("OnUpgradeCarPressed");
    }

    /// <summary>
    /// Reads AdManager.Instance.RewardedAvailable each time the main panel returns, so both video
    /// buttons are visible only if a rewarded ad is reported available at that moment.
    /// AdManager.Instance must exist when this runs.
    /// </summary>
    public void DoneSettings()
    {
        leftVideoButton.SetActive(AdManager.Instance.RewardedAvailable);
        rightVideoButton.SetActive(AdManager.Instance.RewardedAvailable);
        MainPanel.SetActive(true);
        SettingsPanel.SetActive(false);
    }

    /// <summary>
    /// Returns from the upgrade screen with the same video-button refresh as DoneSettings, and also
    /// closes the paint submenu of the car on display.
    /// </summary>
    public void DoneUpgrade()
    {
        leftVideoButton.SetActive(AdManager.Instance.RewardedAvailable);
        rightVideoButton.SetActive(AdManager.Instance.RewardedAvailable);
        MainPanel.SetActive(true);
        UpgradeCarPanel.SetActive(false);
        // Only the element for CurrentCarShowing is hidden; car 1 maps to element 0. A paint
        // submenu left open under another index stays active. CurrentCarShowing must lie between 1
        // and the array length, or indexing throws IndexOutOfRangeException.
        SubMenuPaint[(CurrentCarShowing - 1)].SetActive(false);
    }


    #region UpgradeSideWeapon
    //side
    public void   OnSideWeaponClick()
    {
        // Gate 1 builds the ownership key from the displayed car number, so car 4 reads
        // "CarNumber4Selected". Only the exact string "Yes" passes, since string.Equals is ordinal
        // and case-sensitive. Any other stored value falls to the car-buy branch.
        if (PlayerPrefs.GetString("CarNumber"+CurrentCarShowing.ToString() +"Selected").Equals("Yes"))
        {
            // Gate 2 reads "IsSideWeaponUpgraded", a key with no car number in it. The unlocked
            // state therefore does not vary with CurrentCarShowing.
            if (PlayerPrefs.GetString("IsSideWeaponUpgraded").Equals("Yes"))
            {
                // Gate 3 reads the level from "MainSideWeaponUpgrade". An absent int key reads as
                // 0 under PlayerPrefs.GetInt, so a never-upgraded slot passes and opens the
                // submenu.
                if (PlayerPrefs.GetInt("MainSideWeaponUpgrade") <= 10)
                {
                    // The current car's upgrades object and the browsing controls (test drive, car
                    // button, up/down arrows, swipe object) are hidden before the submenu opens.
                    // Nothing in this method turns them back on.
                    Upgrades[CurrentCarShowing - 1].SetActive(false);
                    testDriveButton.SetActive(false);
                    carButton.SetActive(false);
                    UpCarButton.SetActive(false);
                    DownCarButton.SetActive(false);
                    CarSwipeScript.SetActive(false);
                    // The submenu is picked by CurrentCarShowing - 1: car 3 opens element 2. The
                    // same range rule as the paint submenu applies.
                    SubSideWeaponUpgrade[CurrentCarShowing-1].SetActive(true);
                }
                else
                {
                    // A level of 11 or more only plays the buy clip; no panel changes and the
                    // submenu stays closed.
                    BuyOrNOtAudioSource.clip = BuyClip;
                    BuyOrNOtAudioSource.Play();
                }
            }
            else
            {
                // When the slot is not unlocked, only the unlock panel is shown. No sound plays
                // and the browsing controls stay visible.
                SideWeaponUnlockPanel.SetActive(true);
            }
        }
        else
        {
            // For a car that is not owned, the car-buy panel opens with the refusal clip, and
            // neither weapon key is read.
            CarBuyPanel.SetActive(true);
            BuyOrNOtAudioSource.clip = NotBuyClip;
            BuyOrNOtAudioSource.Play();
        }
        // The event is sent on every path: not owned, locked, at cap, or opened.
        Analytics.CustomEvent("OnSideWeaponClick");
    }

    public void OnSideWeaponClick2()
    {
        // Same three gates as OnSideWeaponClick, but gates 2 and 3 read "IsSideWeaponUpgraded2"
        // and "MainSideWeaponUpgrade2". The ownership key, panels and sounds are the same.
        if (PlayerPrefs.GetString("CarNumber" + CurrentCarShowing.ToString() + "Selected").Equals("Yes"))
        {
            if (PlayerPrefs.GetString("IsSideWeaponUpgraded2").Equals("Yes"))
            {
                if (PlayerPrefs.GetInt("MainSideWeaponUpgrade2") <= 10)
                {
                    Upgrades[CurrentCarShowing - 1].SetActive(false);
                    testDriveButton.SetActive(false);
                    carButton.SetActive(false);
                    UpCarButton.SetActive(false);
                    DownCarButton.SetActive(false);
                    CarSwipeScript.SetActive(false);
                    // The submenu element depends on CurrentCarShowing alone. The numeric suffix
                    // of this handler changes only which PlayerPrefs keys are checked.
                    SubSideWeaponUpgrade[CurrentCarShowing - 1].SetActive(true);
                }
                else
                {
                    BuyOrNOtAudioSource.clip = BuyClip;
                    BuyOrNOtAudioSource.Play();
                }
            }
            else
            {
                // SideWeaponUnlockPanel is one panel shared by every side-weapon handler, whatever
                // key was checked.
                SideWeaponUnlockPanel.SetActive(true);
            }
        }
        else
        {
            CarBuyPanel.SetActive(true);
            BuyOrNOtAudioSource.clip = NotBuyClip;
            BuyOrNOtAudioSource.Play();
        }
        // The event name carries the suffix, which is the only way analytics tells the side-weapon
        // handlers apart.
        Analytics.CustomEvent("OnSideWeaponClick2");
    }
    public void OnSideWeaponClick3()
    {
        // Variant using "IsSideWeaponUpgraded3" and "MainSideWeaponUpgrade3"; a level of 10 still
        // opens the submenu, while 11 only plays the clip.
        if (PlayerPrefs.GetString("CarNumber" + CurrentCarShowing.ToString() + "Selected").Equals("Yes"))
        {
            if (PlayerPrefs.GetString("IsSideWeaponUpgraded3").Equals("Yes"))
            {
                if (PlayerPrefs.GetInt("MainSideWeaponUpgrade3") <= 10)
                {
                    Upgrades[CurrentCarShowing - 1].SetActive(false);
                    testDriveButton.SetActive(false);
                    carButton.SetActive(false);
                    UpCarButton.SetActive(false);
                    DownCarButton.SetActive(false);
                    CarSwipeScript.SetActive(false);
                    SubSideWeaponUpgrade[CurrentCarShowing - 1].SetActive(true);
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
            CarBuyPanel.SetActive(true);
            BuyOrNOtAudioSource.clip = NotBuyClip;
            BuyOrNOtAudioSource.Play();
        }
        Analytics.CustomEvent("OnSideWeaponClick3");
    }
    public void OnSideWeaponClick4()
    {
        // Variant using "IsSideWeaponUpgraded4" and "MainSideWeaponUpgrade4"; otherwise identical
        // to the first side-weapon handler.
        if (PlayerPrefs.GetString("CarNumber" + CurrentCarShowing.ToString() + "Selected").Equals("Yes"))
        {
            if (PlayerPrefs.GetString("IsSideWeaponUpgraded4").Equals("Yes"))
            {
                if (PlayerPrefs.GetInt("MainSideWeaponUpgrade4") <= 10)
                {
                    Upgrades[CurrentCarShowing - 1].SetActive(false);
                    testDriveButton.SetActive(false);
                    carButton.SetActive(false);
                    UpCarButton.SetActive(false);
                    DownCarButton.SetActive(false);
                    CarSwipeScript.SetActive(false);
                    SubSideWeaponUpgrade[CurrentCarShowing - 1].SetActive(true);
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
            CarBuyPanel.SetActive(true);
            BuyOrNOtAudioSource.clip = NotBuyClip;
            BuyOrNOtAudioSource.Play();
        }
        Analytics.CustomEvent("OnSideWeaponClick4");
    }

    public void OnSideWeaponClick5()
    {
        // Variant using "IsSideWeaponUpgraded5" and "MainSideWeaponUpgrade5".
        if (PlayerPrefs.GetString("CarNumber" + CurrentCarShowing.ToString() + "Selected").Equals("Yes"))
        {
            if (PlayerPrefs.GetString("IsSideWeaponUpgraded5").Equals("Yes"))
            {
                if (PlayerPrefs.GetInt("MainSideWeaponUpgrade5") <= 10)
                {
                    Upgrades[CurrentCarShowing - 1].SetActive(false);
                    testDriveButton.SetActive(false);
                    carButton.SetActive(false);
                    UpCarButton.SetActive(false);
                    DownCarButton.SetActive(false);
                    CarSwipeScript.SetActive(false);
                    SubSideWeaponUpgrade[CurrentCarShowing - 1].SetActive(true);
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
            CarBuyPanel.SetActive(true);
            BuyOrNOtAudioSource.clip = NotBuyClip;
            BuyOrNOtAudioSource.Play();
        }
        Analytics.CustomEvent("OnSideWeaponClick5");
    }

    public void OnSideWeaponClick6()
    {
        // Variant using "IsSideWeaponUpgraded6" and "MainSideWeaponUpgrade6".
        if (PlayerPrefs.GetString("CarNumber" + CurrentCarShowing.ToString() + "Selected").Equals("Yes"))
        {
            if (PlayerPrefs.GetString("IsSideWeaponUpgraded6").Equals("Yes"))
            {
                if (PlayerPrefs.GetInt("MainSideWeaponUpgrade6") <= 10)
                {
                    Upgrades[CurrentCarShowing - 1].SetActive(false);
                    testDriveButton.SetActive(false);
                    carButton.SetActive(false);
                    UpCarButton.SetActive(false);
                    DownCarButton.SetActive(false);
                    CarSwipeScript.SetActive(false);
                    SubSideWeaponUpgrade[CurrentCarShowing - 1].SetActive(true);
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
            CarBuyPanel.SetActive(true);
            BuyOrNOtAudioSource.clip = NotBuyClip;
            BuyOrNOtAudioSource.Play();
        }
        Analytics.CustomEvent("OnSideWeaponClick6");
    }

    public void OnSideWeaponClick7()
    {
        // Variant using "IsSideWeaponUpgraded7" and "MainSideWeaponUpgrade7".
        if (PlayerPrefs.GetString("CarNumber" + CurrentCarShowing.ToString() + "Selected").Equals("Yes"))
        {
            if (PlayerPrefs.GetString("IsSideWeaponUpgraded7").Equals("Yes"))
            {
                if (PlayerPrefs.GetInt("MainSideWeaponUpgrade7") <= 10)
                {
                    Upgrades[CurrentCarShowing - 1].SetActive(false);
                    testDriveButton.SetActive(false);
                    carButton.SetActive(false);
                    UpCarButton.SetActive(false);
                    DownCarButton.SetActive(false);
                    CarSwipeScript.SetActive(false);
                    SubSideWeaponUpgrade[CurrentCarShowing - 1].SetActive(true);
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
            CarBuyPanel.SetActive(true);
            BuyOrNOtAudioSource.clip = NotBuyClip;
            BuyOrNOtAudioSource.Play();
        }
        Analytics.CustomEvent("OnSideWeaponClick7");
    }
    public void OnSideWeaponClick8()
    {
        // Variant using "IsSideWeaponUpgraded8" and "MainSideWeaponUpgrade8".
        if (PlayerPrefs.GetString("CarNumber" + CurrentCarShowing.ToString() + "Selected").Equals("Yes"))
        {
            if (PlayerPrefs.GetString("IsSideWeaponUpgraded8").Equals("Yes"))
            {
                if (PlayerPrefs.GetInt("MainSideWeaponUpgrade8") <= 10)
                {
                    Upgrades[CurrentCarShowing - 1].SetActive(false);
                    testDriveButton.SetActive(false);
                    carButton.SetActive(false);
                    UpCarButton.SetActive(false);
                    DownCarButton.SetActive(false);
                    CarSwipeScript.SetActive(false);
                    SubSideWeaponUpgrade[CurrentCarShowing - 1].SetActive(true);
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
            CarBuyPanel.SetActive(true);
            BuyOrNOtAudioSource.clip = NotBuyClip;
            BuyOrNOtAudioSource.Play();
        }
        Analytics.CustomEvent("OnSideWeaponClick8");
    }
    public void OnSideWeaponClick9()
    {
        // Variant using "IsSideWeaponUpgraded9" and "MainSideWeaponUpgrade9".
        if (PlayerPrefs.GetString("CarNumber" + CurrentCarShowing.ToString() + "Selected").Equals("Yes"))
        {
            if (PlayerPrefs.GetString("IsSideWeaponUpgraded9").Equals("Yes"))
            {
                if (PlayerPrefs.GetInt("MainSideWeaponUpgrade9") <= 10)
                {
                    Upgrades[CurrentCarShowing - 1].SetActive(false);
                    testDriveButton.SetActive(false);
                    carButton.SetActive(false);
                    UpCarButton.SetActive(false);
                    DownCarButton.SetActive(false);
                    CarSwipeScript.SetActive(false);
                    SubSideWeaponUpgrade[CurrentCarShowing - 1].SetActive(true);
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
            CarBuyPanel.SetActive(true);
            BuyOrNOtAudioSource.clip = NotBuyClip;
            BuyOrNOtAudioSource.Play();
        }
        Analytics.CustomEvent("OnSideWeaponClick9");
    }
    public void OnSideWeaponClick10()
    {
        // Variant using "IsSideWeaponUpgraded10" and "MainSideWeaponUpgrade10". The 10 in the key
        // names is unrelated to the level cap of 10 in the comparison.
        if (PlayerPrefs.GetString("CarNumber" + CurrentCarShowing.ToString() + "Selected").Equals("Yes"))
        {
            if (PlayerPrefs.GetString("IsSideWeaponUpgraded10").Equals("Yes"))
            {
                if (PlayerPrefs.GetInt("MainSideWeaponUpgrade10") <= 10)
                {
                    Upgrades[CurrentCarShowing - 1].SetActive(false);
                    testDriveButton.SetActive(false);
                    carButton.SetActive(false);
                    UpCarButton.SetActive(false);
                    DownCarButton.SetActive(false);
                    CarSwipeScript.SetActive(false);
                    SubSideWeaponUpgrade[CurrentCarShowing - 1].SetActive(true);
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
            CarBuyPanel.SetActive(true);
            BuyOrNOtAudioSource.clip = NotBuyClip;
            BuyOrNOtAudioSource.Play();
        }
        Analytics.CustomEvent("OnSideWeaponClick10");
    }

    public void OnSideWeaponClick11()
    {
        // Variant using "IsSideWeaponUpgraded11" and "MainSideWeaponUpgrade11".
        if (PlayerPrefs.GetString("CarNumber" + CurrentCarShowing.ToString() + "Selected").Equals("Yes"))
        {
            if (PlayerPrefs.GetString("IsSideWeaponUpgraded11").Equals("Yes"))
            {
                if (PlayerPrefs.GetInt("MainSideWeaponUpgrade11") <= 10)
                {
                    Upgrades[CurrentCarShowing - 1].SetActive(false);
                    testDriveButton.SetActive(false);
                    carButton.SetActive(false);
                    UpCarButton.SetActive(false);
                    DownCarButton.SetActive(false);
                    CarSwipeScript.SetActive(false);
                    SubSideWeaponUpgrade[CurrentCarShowing - 1].SetActive(true);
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
            CarBuyPanel.SetActive(true);
            BuyOrNOtAudioSource.clip = NotBuyClip;
            BuyOrNOtAudioSource.Play();
        }
        Analytics.CustomEvent("OnSideWeaponClick11");
    }

    public void OnSideWeaponClick12()
    {
        // Variant using "IsSideWeaponUpgraded12" and "MainSideWeaponUpgrade12".
        if (PlayerPrefs.GetString("CarNumber" + CurrentCarShowing.ToString() + "Selected").Equals("Yes"))
        {
            if (PlayerPrefs.GetString("IsSideWeaponUpgraded12").Equals("Yes"))
            {
                if (PlayerPrefs.GetInt("MainSideWeaponUpgrade12") <= 10)
                {
                    Upgrades[CurrentCarShowing - 1].SetActive(false);
                    testDriveButton.SetActive(false);
                    carButton.SetActive(false);
                    UpCarButton.SetActive(false);
                    DownCarButton.SetActive(false);
                    CarSwipeScript.SetActive(false);
                    SubSideWeaponUpgrade[CurrentCarShowing - 1].SetActive(true);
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
            CarBuyPanel.SetActive(true);
            BuyOrNOtAudioSource.clip = NotBuyClip;
            BuyOrNOtAudioSource.Play();
        }
        Analytics.CustomEvent("OnSideWeaponClick12");
    }
    public void OnSideWeaponClick13()
    {
        // Variant using "IsSideWeaponUpgraded13" and "MainSideWeaponUpgrade13".
        if (PlayerPrefs.GetString("CarNumber" + CurrentCarShowing.ToString() + "Selected").Equals("Yes"))
        {
            if (PlayerPrefs.GetString("IsSideWeaponUpgraded13").Equals("Yes"))
            {
                if (PlayerPrefs.GetInt("MainSideWeaponUpgrade13") <= 10)
                {
                    Upgrades[CurrentCarShowing - 1].SetActive(false);
                    testDriveButton.SetActive(false);
                    carButton.SetActive(false);
                    UpCarButton.SetActive(false);
                    DownCarButton.SetActive(false);
                    CarSwipeScript.SetActive(false);
                    SubSideWeaponUpgrade[CurrentCarShowing - 1].SetActive(true);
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
            CarBuyPanel.SetActive(true);
            BuyOrNOtAudioSource.clip = NotBuyClip;
            BuyOrNOtAudioSource.Play();
        }
        Analytics.CustomEvent("OnSideWeaponClick13");
    }
    public void OnSideWeaponClick14()
    {
        // Variant using "IsSideWeaponUpgraded14" and "MainSideWeaponUpgrade14", the last
        // side-weapon handler here. A new one would copy this shape with new key suffixes and a
        // new event name.
        if (PlayerPrefs.GetString("CarNumber" + CurrentCarShowing.ToString() + "Selected").Equals("Yes"))
        {
            if (PlayerPrefs.GetString("IsSideWeaponUpgraded14").Equals("Yes"))
            {
                if (PlayerPrefs.GetInt("MainSideWeaponUpgrade14") <= 10)
                {
                    Upgrades[CurrentCarShowing - 1].SetActive(false);
                    testDriveButton.SetActive(false);
                    carButton.SetActive(false);
                    UpCarButton.SetActive(false);
                    DownCarButton.SetActive(false);
                    CarSwipeScript.SetActive(false);
                    SubSideWeaponUpgrade[CurrentCarShowing - 1].SetActive(true);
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
            CarBuyPanel.SetActive(true);
            BuyOrNOtAudioSource.clip = NotBuyClip;
            BuyOrNOtAudioSource.Play();
        }
        Analytics.CustomEvent("OnSideWeaponClick14");
    }
    #endregion

    #region Upgrade TopGun
    //top
    public void OnTopGunClick()
    {
        // The ownership gate is the same as for side weapons, keyed by the displayed car number
        // and passing only on exact "Yes".
        if (PlayerPrefs.GetString("CarNumber"+CurrentCarShowing.ToString() +"Selected").Equals("Yes"))
        {
            // When this flag is not exactly "Yes", topGunUnlockPanel is shown rather than the
            // side-weapon unlock panel.
            if (PlayerPrefs.GetString("IsTopGunUpgraded").Equals("Yes"))
            {
                // The level key is "TopGunUpgrade", which is distinct from the "IsTopGunUpgraded"
                // flag above. Levels 0 to 10 open the submenu.
                if (PlayerPrefs.GetInt("TopGunUpgrade") <= 10)
                {
                    // The browsing controls are hidden exactly as in the side-weapon handlers, but
                    // the submenu comes from SubTopGunUpgrade, indexed by CurrentCarShowing - 1.
                    Upgrades[CurrentCarShowing - 1].SetActive(false);
                    testDriveButton.SetActive(false);
                    carButton.SetActive(false);
                    UpCarButton.SetActive(false);
                    DownCarButton.SetActive(false);
                    CarSwipeScript.SetActive(false);
                    SubTopGunUpgrade[CurrentCarShowing - 1].SetActive(true);
                }
                else
                {
                    // At a level above 10, only the buy clip plays and the screen is left as it
                    // was.
                    BuyOrNOtAudioSource.clip = BuyClip;
                    BuyOrNOtAudioSource.Play();
                }
            }
            else
            {
                // The unlock panel opens with no sound, and the car controls remain visible.
                topGunUnlockPanel.SetActive(true);
            }
        }
        else
        {
            // The car is not owned: the buy panel opens with the refusal clip, and neither top-gun
            // key is read.
            CarBuyPanel.SetActive(true);
            BuyOrNOtAudioSource.clip = NotBuyClip;
            BuyOrNOtAudioSource.Play();
        }
        // Sent for every outcome of the tap.
        Analytics.CustomEvent("OnTopGunClick");
    }
    public void OnTopGunClick2()
    {
        // Same gates as OnTopGunClick, reading "IsTopGunUpgraded2" and "TopGunUpgrade2";
        // ownership, panels and sounds are shared.
        if (PlayerPrefs.GetString("CarNumber" + CurrentCarShowing.ToString() + "Selected").Equals("Yes"))
        {
            if (PlayerPrefs.GetString("IsTopGunUpgraded2").Equals("Yes"))
            {
                if (PlayerPrefs.GetInt("TopGunUpgrade2") <= 10)
                {
                    Upgrades[CurrentCarShowing - 1].SetActive(false);
                    testDriveButton.SetActive(false);
                    carButton.SetActive(false);
                    UpCarButton.SetActive(false);
                    DownCarButton.SetActive(false);
                    CarSwipeScript.SetActive(false);
                    // The element is chosen by CurrentCarShowing only, the same one OnTopGunClick
                    // would open.
                    SubTopGunUpgrade[CurrentCarShowing - 1].SetActive(true);
                }
                else
                {
                    BuyOrNOtAudioSource.clip = BuyClip;
                    BuyOrNOtAudioSource.Play();
                }
            }
            else
            {
                topGunUnlockPanel.SetActive(true);
            }
        }
        else
        {
            CarBuyPanel.SetActive(true);
            BuyOrNOtAudioSource.clip = NotBuyClip;
            BuyOrNOtAudioSource.Play();
        }
        Analytics.CustomEvent("OnTopGunClick2");
    }
    public void OnTopGunClick3()
    {
        // Variant using "IsTopGunUpgraded3" and "TopGunUpgrade3". An absent level key reads as 0
        // and opens the submenu.
        if (PlayerPrefs.GetString("CarNumber" + CurrentCarShowing.ToString() + "Selected").Equals("Yes"))
        {
            if (PlayerPrefs.GetString("IsTopGunUpgraded3").Equals("Yes"))
            {
                if (PlayerPrefs.GetInt("TopGunUpgrade3") <= 10)
                {
                    Upgrades[CurrentCarShowing - 1].SetActive(false);
                    testDriveButton.SetActive(false);
                    carButton.SetActive(false);
                    UpCarButton.SetActive(false);
                    DownCarButton.SetActive(false);
                    CarSwipeScript.SetActive(false);
                    SubTopGunUpgrade[CurrentCarShowing - 1].SetActive(true);
                }
                else
                {
                    BuyOrNOtAudioSource.clip = BuyClip;
                    BuyOrNOtAudioSource.Play();
                }
            }
            else
            {
                topGunUnlockPanel.SetActive(true);
            }
        }
        else
        {
            CarBuyPanel.SetActive(true);
            BuyOrNOtAudioSource.clip = NotBuyClip;
            BuyOrNOtAudioSource.Play();
        }
        // The event name's suffix identifies which top-gun handler ran.
        Analytics.CustomEvent("OnTopGunClick3");
    }
    #endregion
}
