/*
 * Runs the garage menu's shop actions: selecting or buying car paints, granting coins from
 * rewarded ads, closing sub-menus, and buying main-weapon upgrade levels. The coin balance, owned
 * paints, current paint and numbered weapon levels persist in PlayerPrefs under string keys. Each
 * purchase compares against "TotalCoins" before it marks an item owned or raises a level.
 * Main-weapon upgrades come in two styles: index-based ones that change carsData entries and the
 * mainWeaponUpgradesDictionary menus, and numbered ones that keep each set's level and prices in
 * PlayerPrefs keys. Both styles call BackFromSubMenu when level 10 is bought, which closes the
 * sub-menu and restores car navigation.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Analytics;

public partial class MainUi : MonoBehaviour
{
    /// <summary>
    /// Unmarks the paint that "CurrentPaint" names: its button becomes clickable again and its Tick
    /// image is hidden, and for Paint2 to Paint4 its text object is also hidden. It must run before
    /// "CurrentPaint" is overwritten, because it reads the old value. If the key holds none of the
    /// four names, nothing changes.
    /// </summary>
    private void handlepaintupgrade()
    {
        if (PlayerPrefs.GetString("CurrentPaint").Equals("Paint1"))
        {
            Paint1.GetComponent<Button>().interactable = true;
            Paint1.transform.Find("Tick").gameObject.GetComponent<Image>().enabled = false;
        }
        else if (PlayerPrefs.GetString("CurrentPaint").Equals("Paint2"))
        {
            Paint2.GetComponent<Button>().interactable = true;
            Paint2.transform.Find("Tick").gameObject.GetComponent<Image>().enabled = false;
            PaintText2.SetActive(false);
        }
        else if (PlayerPrefs.GetString("CurrentPaint").Equals("Paint3"))
        {
            Paint3.GetComponent<Button>().interactable = true;
            Paint3.transform.Find("Tick").gameObject.GetComponent<Image>().enabled = false;
            PaintText3.SetActive(false);
        }
        else if (PlayerPrefs.GetString("CurrentPaint").Equals("Paint4"))
        {
            Paint4.GetComponent<Button>().interactable = true;
            Paint4.transform.Find("Tick").gameObject.GetComponent<Image>().enabled = false;
            PaintText4.SetActive(false);
        }
    }

    /// <summary>
    /// Selects an owned paint, or buys and selects it in one step. The chosen paint's button is
    /// disabled and its tick shown so it cannot be picked again, and CarImage shows its sprite.
    /// Paint1 has no purchase branch, so if "IsPaint1Buy" is not "Yes" the call does nothing.
    /// Paint2, Paint3 and Paint4 cost 150, 200 and 250 coins. Any other argument is ignored.
    /// </summary>
    public void UpgradeOrSelectPaint(string buypaint)
    {
        if (buypaint.Equals("Paint1"))
        {
            if (PlayerPrefs.GetString("IsPaint1Buy").Equals("Yes"))
            {
                handlepaintupgrade();
                PlayerPrefs.SetString("CurrentPaint", "Paint1");
                Paint1.GetComponent<Button>().interactable = false;
                Paint1.transform.Find("Tick").gameObject.GetComponent<Image>().enabled = true;

                CarImage.sprite = Paint1Sprite;
            }
        }
        else if (buypaint.Equals("Paint2"))
        {
            if (PlayerPrefs.GetString("IsPaint2Buy").Equals("Yes"))
            {
                handlepaintupgrade();
                PlayerPrefs.SetString("CurrentPaint", "Paint2");
                Paint2.GetComponent<Button>().interactable = false;
                Paint2.transform.Find("Tick").gameObject.GetComponent<Image>().enabled = true;
                PaintText2.SetActive(false);

                CarImage.sprite = Paint2Sprite;
            }
            else
            {
                // The check uses >=, so exactly 150 coins succeeds. With 180 coins the balance
                // drops to 30 and "IsPaint2Buy" becomes "Yes", so later clicks take the owned
                // branch above without charging.
                if (PlayerPrefs.GetInt("TotalCoins") >= 150)
                {
                    handlepaintupgrade();

                    PlayerPrefs.SetString("CurrentPaint", "Paint2");
                    Paint2.GetComponent<Button>().interactable = false;
                    Paint2.transform.Find("Tick").gameObject.GetComponent<Image>().enabled = true;
                    PaintText2.SetActive(false);

                    CarImage.sprite = Paint2Sprite;

                    PlayerPrefs.SetString("IsPaint2Buy", "Yes");
                    PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") - 150);
                    SetAllTotalCoinTextsOfPanels();
                }
                else
                {
                    Debug.Log("Not Enough Cash");
                    NotEnoughCash();
                }
            }

        }
        else if (buypaint.Equals("Paint3"))
        {
            if (PlayerPrefs.GetString("IsPaint3Buy").Equals("Yes"))
            {
                handlepaintupgrade();
                PlayerPrefs.SetString("CurrentPaint", "Paint3");
                Paint3.GetComponent<Button>().interactable = false;
                Paint3.transform.Find("Tick").gameObject.GetComponent<Image>().enabled = true;
                PaintText3.SetActive(false);
                CarImage.sprite = Paint3Sprite;
            }
            else
            {
                // This is the same flow as Paint2 with a price of 200. For example, 230 coins
                // leaves 30. With 199 coins the not-enough panel opens, and because
                // handlepaintupgrade is not called, the current paint stays marked.
                if (PlayerPrefs.GetInt("TotalCoins") >= 200)
                {
                    handlepaintupgrade();
                    PlayerPrefs.SetString("CurrentPaint", "Paint3");
                    Paint3.GetComponent<Button>().interactable = false;
                    Paint3.transform.Find("Tick").gameObject.GetComponent<Image>().enabled = true;
                    PaintText3.SetActive(false);
                    CarImage.sprite = Paint3Sprite;

                    PlayerPrefs.SetString("IsPaint3Buy", "Yes");
                    PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") - 200);
                    SetAllTotalCoinTextsOfPanels();
                }
                else
                {
                    Debug.Log("Not Enough Cash");
                    NotEnoughCash();
                }
            }

        }
        else if (buypaint.Equals("Paint4"))
        {
            if (PlayerPrefs.GetString("IsPaint4Buy").Equals("Yes"))
            {
                handlepaintupgrade();
                PlayerPrefs.SetString("CurrentPaint", "Paint4");
                Paint4.GetComponent<Button>().interactable = false;
                Paint4.transform.Find("Tick").gameObject.GetComponent<Image>().enabled = true;
                PaintText4.SetActive(false);

                CarImage.sprite = Paint4Sprite;
            }
            else
            {
                // The price is 250. The check and the subtraction read the same "TotalCoins"
                // value, so this path never leaves the balance below zero.
                if (PlayerPrefs.GetInt("TotalCoins") >= 250)
                {
                    handlepaintupgrade();
                    PlayerPrefs.SetString("CurrentPaint", "Paint4");
                    Paint4.GetComponent<Button>().interactable = false;
                    Paint4.transform.Find("Tick").gameObject.GetComponent<Image>().enabled = true;
                    PaintText4.SetActive(false);
                    CarImage.sprite = Paint4Sprite;

                    PlayerPrefs.SetString("IsPaint4Buy", "Yes");
                    PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") - 250);
                    SetAllTotalCoinTextsOfPanels();
                }
                else
                {
                    Debug.Log("Not Enough Cash");
                    NotEnoughCash();
                }
            }

        }
    }

    public void NotEnoughCash()
    {
        NotEnoughCoinsPanel.SetActive(true);
    }

    /// <summary>
    /// Hides both the not-enough-coins panel and the coins-rewarded panel, so one close button
    /// dismisses either of them.
    /// </summary>
    public void CloseNotEnoughCoinsPanel()
    {
        NotEnoughCoinsPanel.SetActive(false);
        coinsRewardedPanel.SetActive(false);
    }

    /// <summary>
    /// Stores the request type and coin amount in GameManager's static fields before the ad plays.
    /// The completion callback reads GameManager.AdCoins only when it runs, so it credits whatever
    /// amount was stored last. When no rewarded video is available, nothing is shown and no coins
    /// are granted, but the analytics event is still sent.
    /// </summary>
    public void ShowRewardedAdForCoins(int coinsamounttoreward)
    {
        GameManager.AdRequestFor = "Coins";
        GameManager.AdCoins = coinsamounttoreward;
        if (AdManager.Instance.RewardedAvailable)
        {
            AdManager.Instance.ShowRewardedVideo(() => StartCoroutine(CoinsRewardedByAdOrNot("Rewarded")));
        }
        Analytics.CustomEvent("ShowRewardedAdForCoins");
    }

    /// <summary>
    /// Shows the outcome of a rewarded-ad request for three seconds. Only the exact string
    /// "Rewarded" credits coins; any other value shows the not-available message.
    /// WaitForSecondsRealtime keeps the delay independent of Time.timeScale, so the panel still
    /// closes when the scale is 0.
    /// </summary>
    public IEnumerator CoinsRewardedByAdOrNot(string rewardedornot)
    {
        if (rewardedornot.Equals("Rewarded"))
        {
            // For example, 500 coins with an AdCoins of 100 becomes 600. "TotalVideosWatch" is
            // stored as a float and grows by 1 per reward.
            PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") + GameManager.AdCoins);
            PlayerPrefs.SetFloat("TotalVideosWatch", PlayerPrefs.GetFloat("TotalVideosWatch") + 1);
            SetAllTotalCoinTextsOfPanels();
            RewardedByAdOrNotText.text = "coins " + GameManager.AdCoins.ToString() + " rewarded";

            MainEarnCoins.SetActive(false);
            EarnCoinsPanel.SetActive(false);
        }
        else
        {
            RewardedByAdOrNotText.text = "video is not\navailable";
        }
        NotEnoughCoinsPanel.SetActive(false);

        RewardedByAdOrNotPanel.SetActive(true);
        yield return new WaitForSecondsRealtime(3f);
        RewardedByAdOrNotPanel.SetActive(false);
    }
    public void OpenEarnCoinPanel()
    {
        EarnCoinsPanel.SetActive(true);
    }

    public void DoneEarnCoinsPanel()
    {
        EarnCoinsPanel.SetActive(false);
    }
    
    public void DoneUpgradePopUpPanel()
    {
        UpgradePopUpPanel.SetActive(false);
    }
    /// <summary>
    /// Closes the shared sub-menu and the per-car panel named by from, then restores the car
    /// navigation. Car numbers are 1-based, so a CurrentCarShowing of 3 uses element 2 of each
    /// array. An unknown from string only skips the per-car panel.
    /// </summary>
    public void BackFromSubMenu(string from)
    {
        subMenu.gameObject.SetActive(false);
        if (from.Equals("SubMenuMainWeapon"))
        {
            SubMenuMainWeaponUpgrade[CurrentCarShowing - 1].SetActive(false);
        }
        else if (from.Equals("SubMenuPaint"))
        {
            SubMenuPaint[CurrentCarShowing - 1].SetActive(false);
        }
        else if (from.Equals("SubMenuArmor"))
        {
            SubMenuArmorUpgrade[CurrentCarShowing - 1].SetActive(false);
        }
        else if (from.Equals("SubMenuSideWeapon"))
        {
            SubSideWeaponUpgrade[CurrentCarShowing - 1].SetActive(false);
        }
        else if (from.Equals("SubMenuTopGun"))
        {
            SubTopGunUpgrade[CurrentCarShowing - 1].SetActive(false);
        }

        UpCarButton.SetActive(true);
        DownCarButton.SetActive(true);

        // The test-drive button stays hidden for car 1 and for any car whose "TestDriveCarN" key
        // is "Yes" (for example "TestDriveCar3" for car 3); otherwise it is shown.
        if (CurrentCarShowing == 1)
        {
            testDriveButton.SetActive(false);
        }
        else if (PlayerPrefs.GetString("TestDriveCar" + CurrentCarShowing.ToString()).Equals("Yes"))
        {
            testDriveButton.SetActive(false);
        }
        else
        {
            testDriveButton.SetActive(true);
        }
        carButton.SetActive(true);
        CarSwipeScript.SetActive(true);

    }

    /// <summary>
    /// Advances a car's main weapon by one level after the caller has handled payment; it deducts
    /// nothing itself. Indexes 0 and 1 both map to carsData[0], while the menu list is looked up
    /// with the raw index. The indicator for the old level is hidden first, and the one for the new
    /// level is shown afterwards.
    /// </summary>
    private void AdjustMainWeaponUpgrade(int index)
    {
        print("Index: " + index);
        var car = carsData[index > 0 ? index - 1 : index];
        var menu = mainWeaponUpgradesDictionary[index];
        menu[car.MainWeapon.UpgradeLevel - 1].SetActive(false);
        // Example: level 3 with fill 0.3 becomes level 4 with fill 0.4, hiding menu[2] and showing
        // menu[3]. Buying at level 10 sets level 11 and fill 1, closes the sub-menu, and then
        // activates menu[10].
        if (car.MainWeapon.UpgradeLevel < 10)
        {
            car.MainWeapon.UpgradeLevel += 1;
            car.MainWeapon.LevelForFill += 0.1f;
        }
        else if (car.MainWeapon.UpgradeLevel == 10)
        {
            car.MainWeapon.UpgradeLevel = 11;
            car.MainWeapon.LevelForFill = 1f;
            BackFromSubMenu("SubMenuMainWeapon");
        }
        menu[car.MainWeapon.UpgradeLevel - 1].SetActive(true);
        SetAllTotalCoinTextsOfPanels();
        // Pushes the new price, icon, fill and level to the sub-menu. This happens even after
        // BackFromSubMenu has hidden it at level 10. upgradeMenu's fill is kept equal to the car's
        // fill.
        subMenu.SetData("", car.MainWeapon.UpgradeAmount.ToString(), car.MainWeapon.UpgradeIcon, car.MainWeapon.LevelForFill, car.MainWeapon.UpgradeLevel, null);
        upgradeMenu.MainWeaponFill = car.MainWeapon.LevelForFill;
    }


    
    /// <summary>
    /// Opens the main-weapon sub-menu when the car shown is the selected one, or when index is 0 or
    /// less. The selection key uses CurrentCarShowing, not index, so "CarNumber2Selected" is read
    /// when car 2 is shown. While the sub-menu is open, the navigation, swipe and test-drive
    /// controls are hidden until BackFromSubMenu restores them. Levels above 10 count as maxed: the
    /// sub-menu closes and the refusal sound plays.
    /// </summary>
    public void OnWeaponClick(int index)
    {
        var car = carsData[index > 0 ? index - 1 : index];
        if (PlayerPrefs.GetString("CarNumber" + CurrentCarShowing.ToString() + "Selected").Equals("Yes") || index <= 0)
        {
            if (car.MainWeapon.UpgradeLevel <= 10)
            {
                subMenu.gameObject.SetActive(true);
                // The upgrade action captures index, so every press of the sub-menu's button goes
                // to UpgradeMainWeapon for the car the menu was opened with.
                subMenu.SetData("", car.MainWeapon.UpgradeAmount.ToString(), car.MainWeapon.UpgradeIcon, car.MainWeapon.LevelForFill, car.MainWeapon.UpgradeLevel,
                () => { UpgradeMainWeapon(index); });

                testDriveButton.SetActive(false);
                carButton.SetActive(false);

                UpCarButton.SetActive(false);
                CarSwipeScript.SetActive(false);
                DownCarButton.SetActive(false);
            }
            else
            {
                print("Already upgraded to maximum");
                subMenu.gameObject.SetActive(false);
                BuyOrNOtAudioSource.clip = NotBuyClip;
                BuyOrNOtAudioSource.Play();
            }
        }
        else
        {
            print("Not Selected");
            CarBuyPanel.SetActive(true);
            BuyOrNOtAudioSource.clip = NotBuyClip;
            BuyOrNOtAudioSource.Play();
        }

        // Sent on every click, with the index in the event name, for example "OnWeaponClick3".
        Analytics.CustomEvent("OnWeaponClick" + index.ToString());
    }
    
    /// <summary>
    /// Compares the PlayerPrefs balance with the car's UpgradeAmount. If it is enough, the price is
    /// taken through GameManager.Instance.Coins before AdjustMainWeaponUpgrade raises the level, so
    /// UpgradeAmount is read before the level changes.
    /// </summary>
    public void UpgradeMainWeapon(int index)
    {
        var car = carsData[index > 0 ? index - 1 : index];
        if (PlayerPrefs.GetInt("TotalCoins") >= car.MainWeapon.UpgradeAmount)
        {
            GameManager.Instance.Coins -= car.MainWeapon.UpgradeAmount;
            BuyOrNOtAudioSource.clip = BuyClip;
            BuyOrNOtAudioSource.Play();
            AdjustMainWeaponUpgrade(index);
        }
        else
        {
            BuyOrNOtAudioSource.clip = NotBuyClip;
            BuyOrNOtAudioSource.Play();
            NotEnoughCash();
        }

        Analytics.CustomEvent("UpgradeMainWeapon" + index.ToString());
    }


    /// <summary>
    /// Numbered upgrade check with no set number in its keys. The price key joins "MainWeapon", the
    /// current level and "UpgradeAmount", so level 3 reads "MainWeapon3UpgradeAmount". This method
    /// only compares and plays a sound and leaves "TotalCoins" unchanged. A missing price key reads
    /// as 0 through PlayerPrefs.GetInt, so the check passes.
    /// </summary>
    public void UpgradeMainWeapon()
    {
        if (PlayerPrefs.GetInt("TotalCoins") >= PlayerPrefs.GetInt("MainWeapon" + PlayerPrefs.GetInt("CurrentMainWeaponUpgrade").ToString() + "UpgradeAmount"))
        {
            BuyOrNOtAudioSource.clip = BuyClip;
            BuyOrNOtAudioSource.Play();
            Debug.Log("Bullet Upgraded");

            AdjustMainWeaponUpgrade();
        }
        else
        {
            BuyOrNOtAudioSource.clip = NotBuyClip;
            BuyOrNOtAudioSource.Play();
            Debug.Log("Not Enough");
            NotEnoughCash();
        }
        Analytics.CustomEvent("UpgradeMainWeapon");
    }

    /// <summary>
    /// This is the same check for set 2. The set number comes before the level in the key, so level
    /// 3 reads "MainWeapon23UpgradeAmount" and level 10 reads "MainWeapon210UpgradeAmount".
    /// </summary>
    public void UpgradeMainWeapon2()
    {
        if (PlayerPrefs.GetInt("TotalCoins") >= PlayerPrefs.GetInt("MainWeapon2" + PlayerPrefs.GetInt("CurrentMainWeaponUpgrade2").ToString() + "UpgradeAmount"))
        {
            BuyOrNOtAudioSource.clip = BuyClip;
            BuyOrNOtAudioSource.Play();
            Debug.Log("Bullet Upgraded");
            
            AdjustMainWeaponUpgrade2();
        }
        else
        {
            BuyOrNOtAudioSource.clip = NotBuyClip;
            BuyOrNOtAudioSource.Play();
            Debug.Log("Not Enough");
            NotEnoughCash();
        }
        Analytics.CustomEvent("UpgradeMainWeapon2");
    }

    /// <summary>
    /// Set 3, so level 5 reads "MainWeapon35UpgradeAmount". Like the others, this method itself
    /// subtracts nothing.
    /// </summary>
    public void UpgradeMainWeapon3()
    {
        if (PlayerPrefs.GetInt("TotalCoins") >= PlayerPrefs.GetInt("MainWeapon3" + PlayerPrefs.GetInt("CurrentMainWeaponUpgrade3").ToString() + "UpgradeAmount"))
        {
            BuyOrNOtAudioSource.clip = BuyClip;
            BuyOrNOtAudioSource.Play();
            Debug.Log("Bullet Upgraded");
            AdjustMainWeaponUpgrade3();
        }
        else
        {
            BuyOrNOtAudioSource.clip = NotBuyClip;
            BuyOrNOtAudioSource.Play();
            Debug.Log("Not Enough");
            NotEnoughCash();
        }
        Analytics.CustomEvent("UpgradeMainWeapon3");
    }

    public void UpgradeMainWeapon4()
    {
        if (PlayerPrefs.GetInt("TotalCoins") >= PlayerPrefs.GetInt("MainWeapon4" + PlayerPrefs.GetInt("CurrentMainWeaponUpgrade4").ToString() + "UpgradeAmount"))
        {
            BuyOrNOtAudioSource.clip = BuyClip;
            BuyOrNOtAudioSource.Play();
            Debug.Log("Bullet Upgraded");
            AdjustMainWeaponUpgrade4();
        }
        else
        {
            BuyOrNOtAudioSource.clip = NotBuyClip;
            BuyOrNOtAudioSource.Play();
            Debug.Log("Not Enough");
            NotEnoughCash();
        }
        Analytics.CustomEvent("UpgradeMainWeapon4");
    }

    public void UpgradeMainWeapon5()
    {
        if (PlayerPrefs.GetInt("TotalCoins") >= PlayerPrefs.GetInt("MainWeapon5" + PlayerPrefs.GetInt("CurrentMainWeaponUpgrade5").ToString() + "UpgradeAmount"))
        {
            BuyOrNOtAudioSource.clip = BuyClip;
            BuyOrNOtAudioSource.Play();
            Debug.Log("Bullet Upgraded");
            AdjustMainWeaponUpgrade5();
        }
        else
        {
            BuyOrNOtAudioSource.clip = NotBuyClip;
            BuyOrNOtAudioSource.Play();
            Debug.Log("Not Enough");
            NotEnoughCash();
        }
        Analytics.CustomEvent("UpgradeMainWeapon5");
    }

    public void UpgradeMainWeapon6()
    {
        if (PlayerPrefs.GetInt("TotalCoins") >= PlayerPrefs.GetInt("MainWeapon6" + PlayerPrefs.GetInt("CurrentMainWeaponUpgrade6").ToString() + "UpgradeAmount"))
        {
            BuyOrNOtAudioSource.clip = BuyClip;
            BuyOrNOtAudioSource.Play();
            Debug.Log("Bullet Upgraded");
            AdjustMainWeaponUpgrade6();
        }
        else
        {
            BuyOrNOtAudioSource.clip = NotBuyClip;
            BuyOrNOtAudioSource.Play();
            Debug.Log("Not Enough");
            NotEnoughCash();
        }
        Analytics.CustomEvent("UpgradeMainWeapon6");
    }

    public void UpgradeMainWeapon7()
    {
        if (PlayerPrefs.GetInt("TotalCoins") >= PlayerPrefs.GetInt("MainWeapon7" + PlayerPrefs.GetInt("CurrentMainWeaponUpgrade7").ToString() + "UpgradeAmount"))
        {
            BuyOrNOtAudioSource.clip = BuyClip;
            BuyOrNOtAudioSource.Play();
            Debug.Log("Bullet Upgraded");
            AdjustMainWeaponUpgrade7();
        }
        else
        {
            BuyOrNOtAudioSource.clip = NotBuyClip;
            BuyOrNOtAudioSource.Play();
            Debug.Log("Not Enough");
            NotEnoughCash();
        }
        Analytics.CustomEvent("UpgradeMainWeapon7");
    }

    public void UpgradeMainWeapon8()
    {
        if (PlayerPrefs.GetInt("TotalCoins") >= PlayerPrefs.GetInt("MainWeapon8" + PlayerPrefs.GetInt("CurrentMainWeaponUpgrade8").ToString() + "UpgradeAmount"))
        {
            BuyOrNOtAudioSource.clip = BuyClip;
            BuyOrNOtAudioSource.Play();
            Debug.Log("Bullet Upgraded");
            AdjustMainWeaponUpgrade8();
        }
        else
        {
            BuyOrNOtAudioSource.clip = NotBuyClip;
            BuyOrNOtAudioSource.Play();
            Debug.Log("Not Enough");
            NotEnoughCash();
        }
        Analytics.CustomEvent("UpgradeMainWeapon8");
    }

    public void UpgradeMainWeapon9()
    {
        if (PlayerPrefs.GetInt("TotalCoins") >= PlayerPrefs.GetInt("MainWeapon9" + PlayerPrefs.GetInt("CurrentMainWeaponUpgrade9").ToString() + "UpgradeAmount"))
        {
            BuyOrNOtAudioSource.clip = BuyClip;
            BuyOrNOtAudioSource.Play();
            Debug.Log("Bullet Upgraded");
            AdjustMainWeaponUpgrade9();
        }
        else
        {
            BuyOrNOtAudioSource.clip = NotBuyClip;
            BuyOrNOtAudioSource.Play();
            Debug.Log("Not Enough");
            NotEnoughCash();
        }
        Analytics.CustomEvent("UpgradeMainWeapon9");
    }

    public void UpgradeMainWeapon10()
    {
        if (PlayerPrefs.GetInt("TotalCoins") >= PlayerPrefs.GetInt("MainWeapon10" + PlayerPrefs.GetInt("CurrentMainWeaponUpgrade10").ToString() + "UpgradeAmount"))
        {
            BuyOrNOtAudioSource.clip = BuyClip;
            BuyOrNOtAudioSource.Play();
            Debug.Log("Bullet Upgraded");
            AdjustMainWeaponUpgrade10();
        }
        else
        {
            BuyOrNOtAudioSource.clip = NotBuyClip;
            BuyOrNOtAudioSource.Play();
            Debug.Log("Not Enough");
            NotEnoughCash();
        }
        Analytics.CustomEvent("UpgradeMainWeapon10");
    }

    public void UpgradeMainWeapon11()
    {
        if (PlayerPrefs.GetInt("TotalCoins") >= PlayerPrefs.GetInt("MainWeapon11" + PlayerPrefs.GetInt("CurrentMainWeaponUpgrade11").ToString() + "UpgradeAmount"))
        {
            BuyOrNOtAudioSource.clip = BuyClip;
            BuyOrNOtAudioSource.Play();
            Debug.Log("Bullet Upgraded");
            AdjustMainWeaponUpgrade11();
        }
        else
        {
            BuyOrNOtAudioSource.clip = NotBuyClip;
            BuyOrNOtAudioSource.Play();
            Debug.Log("Not Enough");
            NotEnoughCash();
        }
        Analytics.CustomEvent("UpgradeMainWeapon11");
    }

    public void UpgradeMainWeapon12()
    {
        if (PlayerPrefs.GetInt("TotalCoins") >= PlayerPrefs.GetInt("MainWeapon12" + PlayerPrefs.GetInt("CurrentMainWeaponUpgrade12").ToString() + "UpgradeAmount"))
        {
            BuyOrNOtAudioSource.clip = BuyClip;
            BuyOrNOtAudioSource.Play();
            Debug.Log("Bullet Upgraded");
            AdjustMainWeaponUpgrade12();
        }
        else
        {
            BuyOrNOtAudioSource.clip = NotBuyClip;
            BuyOrNOtAudioSource.Play();
            Debug.Log("Not Enough");
            NotEnoughCash();
        }
        Analytics.CustomEvent("UpgradeMainWeapon12");
    }

    public void UpgradeMainWeapon13()
    {
        if (PlayerPrefs.GetInt("TotalCoins") >= PlayerPrefs.GetInt("MainWeapon13" + PlayerPrefs.GetInt("CurrentMainWeaponUpgrade13").ToString() + "UpgradeAmount"))
        {
            BuyOrNOtAudioSource.clip = BuyClip;
            BuyOrNOtAudioSource.Play();
            Debug.Log("Bullet Upgraded");
            AdjustMainWeaponUpgrade13();
        }
        else
        {
            BuyOrNOtAudioSource.clip = NotBuyClip;
            BuyOrNOtAudioSource.Play();
            Debug.Log("Not Enough");
            NotEnoughCash();
        }
        Analytics.CustomEvent("UpgradeMainWeapon13");
    }

    /// <summary>
    /// Set 14, so level 7 reads "MainWeapon147UpgradeAmount". AdjustMainWeaponUpgrade14 below
    /// performs the deduction and the level change.
    /// </summary>
    public void UpgradeMainWeapon14()
    {
        if (PlayerPrefs.GetInt("TotalCoins") >= PlayerPrefs.GetInt("MainWeapon14" + PlayerPrefs.GetInt("CurrentMainWeaponUpgrade14").ToString() + "UpgradeAmount"))
        {
            BuyOrNOtAudioSource.clip = BuyClip;
            BuyOrNOtAudioSource.Play();
            Debug.Log("Bullet Upgraded");
            AdjustMainWeaponUpgrade14();
        }
        else
        {
            BuyOrNOtAudioSource.clip = NotBuyClip;
            BuyOrNOtAudioSource.Play();
            Debug.Log("Not Enough");
            NotEnoughCash();
        }
        Analytics.CustomEvent("UpgradeMainWeapon14");
    }

    /// <summary>
    /// Completes a paid upgrade of set 14. Everything keyed by the current level is handled before
    /// the level is incremented: GameManager.CurrentWeapon, the indicator to hide, the
    /// "MainWeaponUpgradeNumber14"+level owned flag and the price to subtract. Because of that
    /// order, the charge is the price of the level being bought.
    /// </summary>
    private void AdjustMainWeaponUpgrade14()
    {
        GameManager.CurrentWeapon = PlayerPrefs.GetInt("CurrentMainWeaponUpgrade14");
        MainWeaponUpgrade14[PlayerPrefs.GetInt("CurrentMainWeaponUpgrade14") - 1].SetActive(false);
        PlayerPrefs.SetString("MainWeaponUpgradeNumber14" + PlayerPrefs.GetInt("CurrentMainWeaponUpgrade14").ToString(), "Yes");

        // Example: at level 4 this subtracts "MainWeapon144UpgradeAmount". The level then becomes
        // 5, MainWeaponUpgrade14[4] is shown, and the button text shows
        // "MainWeapon145UpgradeAmount", the next price.
        PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") - PlayerPrefs.GetInt("MainWeapon14" + PlayerPrefs.GetInt("CurrentMainWeaponUpgrade14").ToString() + "UpgradeAmount"));
        SetAllTotalCoinTextsOfPanels();
        if (PlayerPrefs.GetInt("CurrentMainWeaponUpgrade14") < 10)
        {
            PlayerPrefs.SetInt("CurrentMainWeaponUpgrade14", PlayerPrefs.GetInt("CurrentMainWeaponUpgrade14") + 1);
            MainWeaponUpgrade14[PlayerPrefs.GetInt("CurrentMainWeaponUpgrade14") - 1].SetActive(true);
            MainWeaponUpgradeBtnText14.text = PlayerPrefs.GetInt("MainWeapon14" + PlayerPrefs.GetInt("CurrentMainWeaponUpgrade14").ToString() + "UpgradeAmount").ToString();

            // The fill grows by 0.1 per level bought; buying level 10 sets it to exactly 1 below.
            PlayerPrefs.SetFloat("MainWeaponLevel14", PlayerPrefs.GetFloat("MainWeaponLevel14") + 0.1f);

        }
        else if (PlayerPrefs.GetInt("CurrentMainWeaponUpgrade14") == 10)
        {
            // Buying level 10 hides its indicator without showing another, stores 11 as the maxed
            // level and closes the sub-menu.
            PlayerPrefs.SetFloat("MainWeaponLevel14", 1);
            PlayerPrefs.SetInt("CurrentMainWeaponUpgrade14", 11);

            BackFromSubMenu("SubMenuMainWeapon");
        }

        // Both fill images read the same stored value, so the main screen and the sub-menu show
        // the same progress.
        MainWeaponLevelFillImage14.fillAmount = PlayerPrefs.GetFloat("MainWeaponLevel14");
        SubMainWeaponLevelFillImage14.fillAmount = PlayerPrefs.GetFloat("MainWeaponLevel14");
        
    }
}
