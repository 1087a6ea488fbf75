/*
 * Runs part of the main menu: a lucky draw paid for by a rewarded ad, achievement claims that pay
 * diamonds, and per-slot drone upgrade bars bought with coins. All progress lives in PlayerPrefs:
 * coins, diamonds, upgrade levels, fill values and counters are read, changed and written back on
 * each action, and labels are refreshed from the stored values afterwards. A lucky draw runs as
 * ProcessLuckyDraw, which picks and stores the prize first and only then animates the grid, so the
 * reward does not depend on the animation finishing. Achievement handlers compare a stored float
 * counter with a threshold before paying out. Drone handlers charge 500 coins per tenth of a bar,
 * and only when the shown drone's key holds "Yes".
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Analytics;
using UnityEngine.Purchasing;
public partial class MainUi : MonoBehaviour
{
    /// <summary>
    /// Entry point for an ad-paid draw. The draw coroutine and the video counter update run only
    /// inside the reward callback, so a video that never reports its reward grants nothing.
    /// GameManager.AdRequestFor is set before any ad call is made.
    /// </summary>
    public void LukyDrawByAd()
    {
        GameManager.AdRequestFor = "LuckyDraw";

        if (AdManager.Instance.RewardedAvailable)
        {
            AdManager.Instance.ShowRewardedVideo(
                () =>
                {
                    // The flag is read at the end of ProcessLuckyDraw to keep the ad button
                    // hidden. TotalVideosWatch is stored as a float and feeds the VideoWatch
                    // achievement, which needs 500.
                    GameManager.IsLuckyDrawAd = true;
                    PlayerPrefs.SetFloat("TotalVideosWatch", PlayerPrefs.GetFloat("TotalVideosWatch") + 1);
                    // Started by name, so this string must match the coroutine method exactly.
                    StartCoroutine("ProcessLuckyDraw");
                }
            );
        }
        else
        {
            // With the flag cleared, a later ProcessLuckyDraw will show the ad button again.
            GameManager.IsLuckyDrawAd = false;
            StartCoroutine("LuckyDrawAdNotAvailable");
        }

        // Logged on every tap, whether or not an ad was available.
        Analytics.CustomEvent("LukyDrawByAd", null);
    }

    /// <summary>
    /// Shows the message for three seconds of real time, so it still closes while Time.timeScale is
    /// zero. The coins panel is hidden first so the two messages don't show together.
    /// </summary>
    public IEnumerator LuckyDrawAdNotAvailable()
    {
        RewardedByAdOrNotText.text = "video is not\navailable";
        NotEnoughCoinsPanel.SetActive(false);
        RewardedByAdOrNotPanel.SetActive(true);
        yield return new WaitForSecondsRealtime(3);
        RewardedByAdOrNotPanel.SetActive(false);
    }
    /// <summary>
    /// Runs one draw: hides both pay buttons, rolls a prize, writes it to PlayerPrefs, then plays a
    /// highlight animation and marks the prize cell. PickedNumber is a 1-based position in
    /// LuckyDrawItems, LuckyDrawHighLightedImages and LuckyDrawIsAwarded, so those arrays need at
    /// least nine entries.
    /// </summary>
    public IEnumerator ProcessLuckyDraw()
    {
        // Hiding both buttons first means no second draw can be tapped while this one animates.
        LuckyDrawByCoinsBtn.SetActive(false);
        LuckyDrawByAdBtn.SetActive(false);
        // Random.value is in 0..1 inclusive and the bands below are cumulative. 70% gives 250
        // coins on cell 4. Then 4% each goes to 250 coins (cell 8), 2x pickup (7), double bullets
        // (5) and magnet (3), and 2% to boost (1). Then 4% each goes to 500 coins (2) and the
        // drone (9), and all above 0.96 to the side weapon (6). For example 0.85 is past 0.82 but
        // within 0.86, so the magnet branch runs.
        float _Chance = UnityEngine.Random.value;
        int PickedNumber;

        if (_Chance <= .7f)
        {
            // A missing TotalCoins key reads as 0, so a first-time prize leaves exactly 250.
            PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") + 250);
            PickedNumber = 4;
        }
        else if (_Chance <= .74f)
        {
            PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") + 250);
            PickedNumber = 8;
        }
        else if (_Chance <= .78f)
        {
            // Upgrade levels run 0 to 11. Below 10 the level goes up one and the button shows the
            // price stored under TwoXPickup{level}UpgradeAmount. At 10 the button is hidden and
            // the level is pushed to 11 as the maxed state. At 11 nothing changes, but the prize
            // is still shown as cell 7.
            if (PlayerPrefs.GetInt("CurrentTwoXPickupUpgrade") < 10)
            {
                PlayerPrefs.SetInt("CurrentTwoXPickupUpgrade", PlayerPrefs.GetInt("CurrentTwoXPickupUpgrade") + 1);
                TwoXPickupUpgradeBtnText.text = PlayerPrefs.GetInt("TwoXPickup" + PlayerPrefs.GetInt("CurrentTwoXPickupUpgrade") + "UpgradeAmount").ToString();
            }
            else if (PlayerPrefs.GetInt("CurrentTwoXPickupUpgrade") == 10)
            {
                TwoXPickupUpgradeBtn.SetActive(false);
                PlayerPrefs.SetInt("CurrentTwoXPickupUpgrade", 11);
            }
            // Stored level n shows as a fill of n/10 - 0.1 and "Level n-1": stored 4 gives 0.3 and
            // "Level 3", stored 11 gives a full bar and "Level 10".
            TwoXPickupLevelFillImage.fillAmount = ((float)PlayerPrefs.GetInt("CurrentTwoXPickupUpgrade") / 10) - .1f;
            TwoXPickupUpgradeLevelText.text = "Level " + (PlayerPrefs.GetInt("CurrentTwoXPickupUpgrade") - 1);
            PickedNumber = 7;
        }
        else if (_Chance <= .82f)
        {
            // Same level rule as the 2x pickup branch, applied to the double bullets keys and
            // labels.
            if (PlayerPrefs.GetInt("CurrentDoubleBulletsPickupUpgrade") < 10)
            {
                PlayerPrefs.SetInt("CurrentDoubleBulletsPickupUpgrade", PlayerPrefs.GetInt("CurrentDoubleBulletsPickupUpgrade") + 1);
                DoubleBulletsPickupUpgradeBtnText.text = PlayerPrefs.GetInt("DoubleBulletsPickup" + PlayerPrefs.GetInt("CurrentDoubleBulletsPickupUpgrade") + "UpgradeAmount").ToString();
            }
            else if (PlayerPrefs.GetInt("CurrentDoubleBulletsPickupUpgrade") == 10)
            {
                DoubleBulletsPickupUpgradeBtn.SetActive(false);
                PlayerPrefs.SetInt("CurrentDoubleBulletsPickupUpgrade", 11);
            }
            DoubleBulletsPickupLevelFillImage.fillAmount = ((float)PlayerPrefs.GetInt("CurrentDoubleBulletsPickupUpgrade") / 10) - .1f;
            DoubleBulletsPickupUpgradeLevelText.text = "Level " + (PlayerPrefs.GetInt("CurrentDoubleBulletsPickupUpgrade") - 1);
            PickedNumber = 5;
        }

        else if (_Chance <= .86f)
        {
            // Same level rule, applied to the magnet keys and labels; the prize is shown on cell
            // 3.
            if (PlayerPrefs.GetInt("CurrentMagnetPickupUpgrade") < 10)
            {
                PlayerPrefs.SetInt("CurrentMagnetPickupUpgrade", PlayerPrefs.GetInt("CurrentMagnetPickupUpgrade") + 1);
                MagnetPickupUpgradeBtnText.text = PlayerPrefs.GetInt("MagnetPickup" + PlayerPrefs.GetInt("CurrentMagnetPickupUpgrade") + "UpgradeAmount").ToString();
            }
            else if (PlayerPrefs.GetInt("CurrentMagnetPickupUpgrade") == 10)
            {
                MagnetPickupUpgradeBtn.SetActive(false);
                PlayerPrefs.SetInt("CurrentMagnetPickupUpgrade", 11);
            }
            MagnetPickupLevelFillImage.fillAmount = ((float)PlayerPrefs.GetInt("CurrentMagnetPickupUpgrade") / 10) - .1f;
            MagnetPickupUpgradeLevelText.text = "Level " + (PlayerPrefs.GetInt("CurrentMagnetPickupUpgrade") - 1);
            PickedNumber = 3;
        }

        else if (_Chance <= .88f)
        {
            // Same level rule for the boost keys; this is the narrowest band, 0.86 to 0.88, a 2%
            // chance.
            if (PlayerPrefs.GetInt("CurrentBoostPickupUpgrade") < 10)
            {
                PlayerPrefs.SetInt("CurrentBoostPickupUpgrade", PlayerPrefs.GetInt("CurrentBoostPickupUpgrade") + 1);
                BoostPickupUpgradeBtnText.text = PlayerPrefs.GetInt("BoostPickup" + PlayerPrefs.GetInt("CurrentBoostPickupUpgrade") + "UpgradeAmount").ToString();
            }
            else if (PlayerPrefs.GetInt("CurrentBoostPickupUpgrade") == 10)
            {
                BoostPickupUpgradeBtn.SetActive(false);
                PlayerPrefs.SetInt("CurrentBoostPickupUpgrade", 11);
            }
            BoostPickupLevelFillImage.fillAmount = ((float)PlayerPrefs.GetInt("CurrentBoostPickupUpgrade") / 10) - .1f;
            BoostPickupUpgradeLevelText.text = "Level " + (PlayerPrefs.GetInt("CurrentBoostPickupUpgrade") - 1);
            PickedNumber = 1;
        }

        else if (_Chance <= .92f)
        {
            PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") + 500);
            PickedNumber = 2;
        }

        else if (_Chance <= .96f)
        {
            // Marks drone 1 as upgraded with the exact string "Yes", which is what every
            // upgradeDrone handler compares against when CurrentDroneShowing is 1. It also selects
            // drone 1 as current before DroneUpDown(0) is called.
            PlayerPrefs.SetString("DroneNumber1Upgraded", "Yes");
            PlayerPrefs.SetInt("CurrentDrone", 1);
            DroneUpDown(0);
            PickedNumber = 9;
        }

        else
        {
            // Sets the side weapon flag to "Yes" and fills both side weapon bars fully at once.
            PlayerPrefs.SetString("IsSideWeaponUpgraded", "Yes");
            SideWeaponLevelFillImage.fillAmount = 1;
            SubSideWeaponLevelFillImage.fillAmount = 1;
            // The prize is car 1's side weapon, so car 1's pistols are shown.
            SidePistolsObj[0].SetActive(true);
            PickedNumber = 6;
        }
        // The shuffle is cosmetic and lights random cells with no link to the prize. Each of the
        // 10 steps waits 0.1 s, enlarges one cell to 1.3 with a sound, waits 0.1 s and restores
        // it, about 2 s in all. These waits use scaled time, so they pause while Time.timeScale is
        // 0.
        int currentpos = 0;
        LuckDrawHighLightedImagesHolder.SetActive(true);
        for (int i = 0; i < 10; i++)
        {
            yield return new WaitForSeconds(.1f);
            currentpos = UnityEngine.Random.Range(0, LuckyDrawHighLightedImages.Length);

            LuckyDrawHighLightedImages[currentpos].enabled = true;
            LuckyDrawItems[currentpos].transform.localScale = new Vector2(1.3f, 1.3f);
            LuckyDrawHighLightedImages[currentpos].transform.localScale = new Vector2(1.3f, 1.3f);
            LuckyDrawAudioSource.Play();
            yield return new WaitForSeconds(.1f);
            LuckyDrawHighLightedImages[currentpos].enabled = false;
            LuckyDrawItems[currentpos].transform.localScale = new Vector2(1f, 1f);
            LuckyDrawHighLightedImages[currentpos].transform.localScale = new Vector2(1f, 1f);

        }
        LuckDrawHighLightedImagesHolder.SetActive(false);
        // The prize cell is tinted yellow and pulsed five times between 1.2 and 1.3 scale, 0.1 s
        // per pulse, ending at 1.3.
        LuckyDrawItems[PickedNumber - 1].GetComponent<Image>().color = Color.yellow;
        for (int i = 0; i < 5; i++)
        {
            yield return new WaitForSeconds(0.05f);
            LuckyDrawItems[PickedNumber - 1].transform.localScale = new Vector2(1.2f, 1.2f);
            yield return new WaitForSeconds(.05f);
            LuckyDrawItems[PickedNumber - 1].transform.localScale = new Vector2(1.3f, 1.3f);
        }
        // Labels are refreshed only here, after the animation, although TotalCoins was changed
        // before it started.
        SetAllTotalCoinTextsOfPanels();

        BuyOrNOtAudioSource.clip = BuyClip;
        BuyOrNOtAudioSource.Play();
        yield return new WaitForSeconds(1);

        // After a one-second pause the prize cell goes back to normal size and colour and its
        // awarded marker appears, together with the continue button.
        LuckyDrawHighLightedImages[PickedNumber - 1].enabled = false;
        LuckyDrawItems[PickedNumber - 1].transform.localScale = new Vector2(1f, 1f);
        LuckyDrawHighLightedImages[PickedNumber - 1].transform.localScale = new Vector2(1f, 1f);
        LuckyDrawTapToContinueBtn.SetActive(true);
        LuckyDrawItems[PickedNumber - 1].GetComponent<Image>().color = Color.white;
        LuckyDrawIsAwarded[PickedNumber - 1].SetActive(true);
        // Pay buttons come back according to the GameManager flags: a button stays hidden if its
        // kind of draw was used. The dice button is hidden once both the ad and the coin draw are
        // used.
        if (GameManager.IsLuckyDrawAd)
        {
            LuckyDrawByAdBtn.SetActive(false);
        }
        else
        {
            LuckyDrawByAdBtn.SetActive(true);
        }
        if (GameManager.IsLuckyDrawCoins)
        {
            LuckyDrawByCoinsBtn.SetActive(false);
        }
        else
        {
            LuckyDrawByCoinsBtn.SetActive(true);
        }
        if (GameManager.IsLuckyDrawAd && GameManager.IsLuckyDrawCoins)
        {
            DiceBtn.SetActive(false);
        }
    }
    /// <summary>
    /// LuckyDrawClose and LuckyDrawDiceClick swap the same two panels in opposite directions.
    /// </summary>
    public void LuckyDrawClose()
    {
        MainPanel.SetActive(true);
        LuckyDrawPanel.SetActive(false);
    }
    public void LuckyDrawDiceClick()
    {
        MainPanel.SetActive(false);
        LuckyDrawPanel.SetActive(true);
    }
    /// <summary>
    /// Leaves the draw panel open and only removes the continue button shown at the end of
    /// ProcessLuckyDraw.
    /// </summary>
    public void LuckyDrawTapToContinue()
    {
        LuckyDrawPanel.SetActive(true);
        LuckyDrawTapToContinueBtn.SetActive(false);
    }
    /// <summary>
    /// TotalCoins is read once and the resulting string copied to the upgrade and lucky draw
    /// labels, so all three panels show the same value.
    /// </summary>
    private void SetAllTotalCoinTextsOfPanels()
    {
        MainTotalCoins.text = PlayerPrefs.GetInt("TotalCoins").ToString();
        UpgradeTotalCoins.text = MainTotalCoins.text;
        LuckyDrawTotalCoins.text = MainTotalCoins.text;
    }
    /// <summary>
    /// Opens the store page, then logs the tap as an analytics event.
    /// </summary>
    public void RateUs()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.gang.war.car.shooter.game");
        Analytics.CustomEvent("RateUs", null);
    }

    /// <summary>
    /// Refreshes one label from PlayerPrefs; a missing key shows as 0.
    /// </summary>
    public void diamondsUpdate()
    {
        diamondtext.text = PlayerPrefs.GetInt("TotalDiamonds").ToString();
    }
    public void keysUpdate()
    {
        mainTotalKeys.text = PlayerPrefs.GetInt("TotalKeys").ToString();
    }

    /// <summary>
    /// Sets the same keys label, from the same key, as keysUpdate.
    /// </summary>
    public void restartUpdatetext()
    {
        mainTotalKeys.text = PlayerPrefs.GetInt("TotalKeys").ToString();
    }
    public void videoPanelOnInPlay()
    {
        watchVideoPanel.SetActive(true);
    }
    // achievement portion 

    public void AchievementClose()
    {
        // The panel is hidden first; an interstitial follows only when the ad manager reports one
        // ready.
        achievementPanel.SetActive(false);
        if (AdManager.Instance.InterstitialAvailable)
        {
            AdManager.Instance.ShowInterstitial();
        }

    }
    /// <summary>
    /// Each achievement handler follows one pattern. If the stored float counter has reached its
    /// target, the label reads COMPLETED, 50 diamonds are added and shown, the buy sound plays and
    /// the button is made non-interactable. Otherwise only the refusal sound plays. The claim is
    /// not written to PlayerPrefs here; disabling the button is what stops a repeat tap. This one
    /// needs SVDestroy of at least 10000.
    /// </summary>
    public void SmallVButton()
    {
        if(PlayerPrefs.GetFloat("SVDestroy") >= 10000)
        {
            smallVehicleDestroyText.text = "COMPLETED";
            PlayerPrefs.SetInt("TotalDiamonds", PlayerPrefs.GetInt("TotalDiamonds") + 50);
            // number update 
            diamondtext.text = PlayerPrefs.GetInt("TotalDiamonds").ToString();

            BuyOrNOtAudioSource.clip = BuyClip;
            BuyOrNOtAudioSource.Play();

            smallVehicleDestroyButton.interactable = false;

        }
        else
        {
            BuyOrNOtAudioSource.clip = NotBuyClip;
            BuyOrNOtAudioSource.Play();
        }
    }
    /// <summary>
    /// Same claim pattern; needs HVDestroy of at least 10000.
    /// </summary>
    public void HEAVYVButton()
    {
        if (PlayerPrefs.GetFloat("HVDestroy") >= 10000)
        {
            heavyVehicleDestroyText.text = "COMPLETED";
            PlayerPrefs.SetInt("TotalDiamonds", PlayerPrefs.GetInt("TotalDiamonds") + 50);
            // number update 
            diamondtext.text = PlayerPrefs.GetInt("TotalDiamonds").ToString();

            BuyOrNOtAudioSource.clip = BuyClip; BuyOrNOtAudioSource.Play();

            heavyCehivleDestroyButton.interactable = false;

        }
        else
        {
            BuyOrNOtAudioSource.clip = NotBuyClip;
            BuyOrNOtAudioSource.Play();
        }
               
    }
    /// <summary>
    /// Same claim pattern; needs AvoidHurdles of at least 10000.
    /// </summary>
    public void HurdlesAvoid()
    {
        if (PlayerPrefs.GetFloat("AvoidHurdles") >= 10000)
        {
            avoidHurdlesText.text = "COMPLETED";
            PlayerPrefs.SetInt("TotalDiamonds", PlayerPrefs.GetInt("TotalDiamonds") + 50);
            // number update 
            diamondtext.text = PlayerPrefs.GetInt("TotalDiamonds").ToString();

            BuyOrNOtAudioSource.clip = BuyClip; BuyOrNOtAudioSource.Play();

            avoidHurdlesButton.interactable = false;


        }
        else
        {
            BuyOrNOtAudioSource.clip = NotBuyClip;
            BuyOrNOtAudioSource.Play();
        }
        
    }
    /// <summary>
    /// Same claim pattern with a larger target: TotalDistanceCover must reach 500000.
    /// </summary>
    public void DistanceCover()
    {
        if(PlayerPrefs.GetFloat("TotalDistanceCover") >= 500000)
        {

            totalDistanceCoverText.text = "COMPLETED";
            PlayerPrefs.SetInt("TotalDiamonds", PlayerPrefs.GetInt("TotalDiamonds") + 50);
            // number update 
            diamondtext.text = PlayerPrefs.GetInt("TotalDiamonds").ToString();

            BuyOrNOtAudioSource.clip = BuyClip; BuyOrNOtAudioSource.Play();

            totalDistanceCoverButton.interactable = false;

        }
        else
        {
            BuyOrNOtAudioSource.clip = NotBuyClip;
            BuyOrNOtAudioSource.Play();
        }
    }
    /// <summary>
    /// Same claim pattern; TotalCoinsCollect must reach 20000. It is a float counter kept apart
    /// from the int TotalCoins balance.
    /// </summary>
    public void CoinsCollect()
    {
        if(PlayerPrefs.GetFloat("TotalCoinsCollect") >= 20000)
        {
            totalCoinsCollecttext.text = "COMPLETED";
            PlayerPrefs.SetInt("TotalDiamonds", PlayerPrefs.GetInt("TotalDiamonds") + 50);
            // number update 
            diamondtext.text = PlayerPrefs.GetInt("TotalDiamonds").ToString();

            BuyOrNOtAudioSource.clip = BuyClip; BuyOrNOtAudioSource.Play();

            totalCoinsCollectButton.interactable = false;
        }
        else
        {
            BuyOrNOtAudioSource.clip = NotBuyClip;
            BuyOrNOtAudioSource.Play();
        }
    }
    /// <summary>
    /// Same claim pattern; TotalVideosWatch, which LukyDrawByAd raises by 1 per rewarded video,
    /// must reach 500.
    /// </summary>
    public void VideoWatch()
    {
        if(PlayerPrefs.GetFloat("TotalVideosWatch") >= 500)
        {
            videoWatchText.text = "COMPLETED";
            PlayerPrefs.SetInt("TotalDiamonds", PlayerPrefs.GetInt("TotalDiamonds") + 50);
            // number update 
            diamondtext.text = PlayerPrefs.GetInt("TotalDiamonds").ToString();

            BuyOrNOtAudioSource.clip = BuyClip; BuyOrNOtAudioSource.Play();

            videoWatchButton.interactable = false;
        }
               
        else
        {
            BuyOrNOtAudioSource.clip = NotBuyClip;
            BuyOrNOtAudioSource.Play();
        }
    }


    public void AchievementOpen()
    {
        // Only opens the panel; closing goes through AchievementClose, which may also show an
        // interstitial.
        achievementPanel.SetActive(true);
    }


    // Dron fill bar 

    public void upgradeDrone1()
    {
        // Each of the ten slot handlers checks the upgraded flag of the drone being shown
        // (CurrentDroneShowing), not its own slot number. So every slot stays locked until that
        // drone's key holds exactly "Yes". A purchase costs 500 coins and adds 0.1 to the slot's
        // stored fill, here FirstFill: 0.3 becomes 0.4 and is copied into d1's fill amount. With
        // fewer than 500 coins only NotEnoughCoinsPanel opens and nothing is charged.
        if (PlayerPrefs.GetString("DroneNumber" + CurrentDroneShowing.ToString() + "Upgraded").Equals("Yes"))
        {
            if (d1.fillAmount <= 1)
            {
                if (PlayerPrefs.GetInt("TotalCoins") >= 500)
                {
                    PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") - 500);
                    SetAllTotalCoinTextsOfPanels();

                    // The stored float is the one that counts: the bar is reset from it after each
                    // purchase, and a missing key starts at 0.
                    PlayerPrefs.SetFloat("FirstFill", PlayerPrefs.GetFloat("FirstFill") + .1f);
                    d1.fillAmount = PlayerPrefs.GetFloat("FirstFill");
                    // b1 is made non-interactable only when the fill reads exactly 1 right after a
                    // purchase.
                    if(d1.fillAmount == 1)
                    {
                        b1.interactable = false;
                    }
                }
                else
                {
                    NotEnoughCoinsPanel.SetActive(true);
                }
            }
        }
        // The event is sent on every tap, including locked and refused ones.
        Analytics.CustomEvent("upgradeDrone1", null);

    }
    public void upgradeDrone2()
    {
        // Same rule as upgradeDrone1, writing SecondFill into d2 and locking b2 at a full bar.
        if (PlayerPrefs.GetString("DroneNumber" + CurrentDroneShowing.ToString() + "Upgraded").Equals("Yes"))
        {
            if (d2.fillAmount <= 1)
            {
                if (PlayerPrefs.GetInt("TotalCoins") >= 500)
                {
                    PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") - 500);
                    SetAllTotalCoinTextsOfPanels();

                    PlayerPrefs.SetFloat("SecondFill", PlayerPrefs.GetFloat("SecondFill") + .1f);
                    d2.fillAmount = PlayerPrefs.GetFloat("SecondFill");

                    if (d2.fillAmount == 1)
                    {
                        b2.interactable = false;
                    }
                }
                else
                {
                    NotEnoughCoinsPanel.SetActive(true);
                }
            }
        }
        Analytics.CustomEvent("upgradeDrone2", null);

    }
    public void upgradeDrone3()
    {
        // Same rule as upgradeDrone1, writing ThirdFill into d3 and locking b3 at a full bar.
        if (PlayerPrefs.GetString("DroneNumber" + CurrentDroneShowing.ToString() + "Upgraded").Equals("Yes"))
        {
            if (d3.fillAmount <= 1)
            {
                if (PlayerPrefs.GetInt("TotalCoins") >= 500)
                {
                    PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") - 500);
                    SetAllTotalCoinTextsOfPanels();

                    PlayerPrefs.SetFloat("ThirdFill", PlayerPrefs.GetFloat("ThirdFill") + .1f);
                    d3.fillAmount = PlayerPrefs.GetFloat("ThirdFill");

                    if (d3.fillAmount == 1)
                    {
                        b3.interactable = false;
                    }
                }
                else
                {
                    NotEnoughCoinsPanel.SetActive(true);
                }
            }
        }
        Analytics.CustomEvent("upgradeDrone3", null);

    }
    public void upgradeDrone4()
    {
        // Same rule as upgradeDrone1, writing FourthFill into d4 and locking b4 at a full bar.
        if (PlayerPrefs.GetString("DroneNumber" + CurrentDroneShowing.ToString() + "Upgraded").Equals("Yes"))
        {
            if (d4.fillAmount <= 1)
            {
                if (PlayerPrefs.GetInt("TotalCoins") >= 500)
                {
                    PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") - 500);
                    SetAllTotalCoinTextsOfPanels();

                    PlayerPrefs.SetFloat("FourthFill", PlayerPrefs.GetFloat("FourthFill") + .1f);
                    d4.fillAmount = PlayerPrefs.GetFloat("FourthFill");

                    if (d4.fillAmount == 1)
                    {
                        b4.interactable = false;
                    }
                }
                else
                {
                    NotEnoughCoinsPanel.SetActive(true);
                }
            }
        }
        Analytics.CustomEvent("upgradeDrone4", null);

    }
    public void upgradeDrone5()
    {
        // Same rule as upgradeDrone1, writing FifthFill into d5 and locking b5 at a full bar.
        if (PlayerPrefs.GetString("DroneNumber" + CurrentDroneShowing.ToString() + "Upgraded").Equals("Yes"))
        {
            if (d5.fillAmount <= 1)
            {
                if (PlayerPrefs.GetInt("TotalCoins") >= 500)
                {
                    PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") - 500);
                    SetAllTotalCoinTextsOfPanels();

                    PlayerPrefs.SetFloat("FifthFill", PlayerPrefs.GetFloat("FifthFill") + .1f);
                    d5.fillAmount = PlayerPrefs.GetFloat("FifthFill");

                    if (d5.fillAmount == 1)
                    {
                        b5.interactable = false;
                    }
                }
                else
                {
                    NotEnoughCoinsPanel.SetActive(true);
                }
            }
        }
        Analytics.CustomEvent("upgradeDrone5", null);

    }
    public void upgradeDrone6()
    {
        // Same rule as upgradeDrone1, writing SixthFill into d6 and locking b6 at a full bar.
        if (PlayerPrefs.GetString("DroneNumber" + CurrentDroneShowing.ToString() + "Upgraded").Equals("Yes"))
        {
            if (d6.fillAmount <= 1)
            {
                if (PlayerPrefs.GetInt("TotalCoins") >= 500)
                {
                    PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") - 500);
                    SetAllTotalCoinTextsOfPanels();

                    PlayerPrefs.SetFloat("SixthFill", PlayerPrefs.GetFloat("SixthFill") + .1f);
                    d6.fillAmount = PlayerPrefs.GetFloat("SixthFill");

                    if (d6.fillAmount == 1)
                    {
                        b6.interactable = false;
                    }
                }
                else
                {
                    NotEnoughCoinsPanel.SetActive(true);
                }
            }
        }
        Analytics.CustomEvent("upgradeDrone6", null);
    }
    public void upgradeDrone7()
    {
        // Same rule as upgradeDrone1, writing SeventhFill into d7 and locking b7 at a full bar.
        if (PlayerPrefs.GetString("DroneNumber" + CurrentDroneShowing.ToString() + "Upgraded").Equals("Yes"))
        {
            if (d7.fillAmount <= 1)
            {
                if (PlayerPrefs.GetInt("TotalCoins") >= 500)
                {
                    PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") - 500);
                    SetAllTotalCoinTextsOfPanels();

                    PlayerPrefs.SetFloat("SeventhFill", PlayerPrefs.GetFloat("SeventhFill") + .1f);
                    d7.fillAmount = PlayerPrefs.GetFloat("SeventhFill");

                    if (d7.fillAmount == 1)
                    {
                        b7.interactable = false;
                    }
                }
                else
                {
                    NotEnoughCoinsPanel.SetActive(true);
                }
            }
        }
        Analytics.CustomEvent("upgradeDrone7", null);
    }
    public void upgradeDrone8()
    {
        // Same rule as upgradeDrone1; the fill key is spelled EightFill, and any code reading this
        // slot must use that exact key.
        if (PlayerPrefs.GetString("DroneNumber" + CurrentDroneShowing.ToString() + "Upgraded").Equals("Yes"))
        {
            if (d8.fillAmount <= 1)
            {
                if (PlayerPrefs.GetInt("TotalCoins") >= 500)
                {
                    PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") - 500);
                    SetAllTotalCoinTextsOfPanels();

                    PlayerPrefs.SetFloat("EightFill", PlayerPrefs.GetFloat("EightFill") + .1f);
                    d8.fillAmount = PlayerPrefs.GetFloat("EightFill");

                    if (d8.fillAmount == 1)
                    {
                        b8.interactable = false;
                    }
                }
                else
                {
                    NotEnoughCoinsPanel.SetActive(true);
                }
            }
        }
        Analytics.CustomEvent("upgradeDrone8", null);

    }
    public void upgradeDrone9()
    {
        // Same rule as upgradeDrone1; the fill key is spelled NineFill, written into d9, with b9
        // locked at a full bar.
        if (PlayerPrefs.GetString("DroneNumber" + CurrentDroneShowing.ToString() + "Upgraded").Equals("Yes"))
        {
            if (d9.fillAmount <= 1)
            {
                if (PlayerPrefs.GetInt("TotalCoins") >= 500)
                {
                    PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") - 500);
                    SetAllTotalCoinTextsOfPanels();

                    PlayerPrefs.SetFloat("NineFill", PlayerPrefs.GetFloat("NineFill") + .1f);
                    d9.fillAmount = PlayerPrefs.GetFloat("NineFill");

                    if (d9.fillAmount == 1)
                    {
                        b9.interactable = false;
                    }
                }
                else
                {
                    NotEnoughCoinsPanel.SetActive(true);
                }
            }
        }
        Analytics.CustomEvent("upgradeDrone9", null);
    }
    public void upgradeDrone10()
    {
        // Same rule as upgradeDrone1, writing TenthFill into d10 and locking b10 at a full bar.
        if (PlayerPrefs.GetString("DroneNumber" + CurrentDroneShowing.ToString() + "Upgraded").Equals("Yes"))
        {
            if (d10.fillAmount <= 1)
            {
                if (PlayerPrefs.GetInt("TotalCoins") >= 500)
                {
                    PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") - 500);
                    SetAllTotalCoinTextsOfPanels();

                    PlayerPrefs.SetFloat("TenthFill", PlayerPrefs.GetFloat("TenthFill") + .1f);
                    d10.fillAmount = PlayerPrefs.GetFloat("TenthFill");

                    if(d10.fillAmount == 1)
                    {
                        b10.interactable = false;
                    }
                }
                else
                {
                    NotEnoughCoinsPanel.SetActive(true);
                }
            }
        }
        Analytics.CustomEvent("upgradeDrone10", null);
    }

    public void upgradeDrone1R()
    {
        // This variant follows the same rule on separate state. The gate key is
        // DroneRNumber{CurrentDroneShowingR}Upgraded and the fill key is FirstFillR, so it shares
        // no stored progress with upgradeDrone1, though it spends the same TotalCoins balance.
        if (PlayerPrefs.GetString("DroneRNumber" + CurrentDroneShowingR.ToString() + "Upgraded").Equals("Yes"))
        {
            if (d1R.fillAmount <= 1)
            {
                if (PlayerPrefs.GetInt("TotalCoins") >= 500)
                {
                    PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") - 500);
                    SetAllTotalCoinTextsOfPanels();

                    PlayerPrefs.SetFloat("FirstFillR", PlayerPrefs.GetFloat("FirstFillR") + .1f);
                    d1R.fillAmount = PlayerPrefs.GetFloat("FirstFillR");
                    if (d1R.fillAmount == 1)
                    {
                        b1R.interactable = false;
                    }
                }
                else
                {
                    NotEnoughCoinsPanel.SetActive(true);
                }
            }
        }
        Analytics.CustomEvent("upgradeDrone1R", null);

    }

}
