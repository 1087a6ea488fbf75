/*
 * Drives the menu's shop and reward features end to end through a Session: each test starts a host
 * on a fresh data path, taps handlers by name (optionally followed by an argument, a "wait" in
 * seconds, or a "click" on a named object), then reads back PlayerPrefs, label texts and
 * visibility. Restart with key/value pairs writes those values into the save before the next
 * start, so several tests first prove a refusal on the default save and then restart with enough
 * currency for the rest. Random outcomes are pinned by NextRandomValueIn, and date-based features
 * by timestamps written a set number of days back.
 */
using System;
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.UI;
using Xunit;

/// <summary>The menu's shop and rewards: settings, packs, purchases, ads, lucky draw, daily reward, achievements, rating, first launch.</summary>
public class ShopTests
{
    /// <summary>Seeds UnityEngine.Random so that the next value it gives lies in (low, high].</summary>
    private static void NextRandomValueIn(float low, float high)
    {
        // Seeds are tried from 0 upward with no limit, so the method returns only once some seed's
        // first value lands in the band.
        for (int seed = 0; ; seed++)
        {
            Engine.Seed(seed);
            // Reading the value advances the generator, so that draw is spent and cannot be the
            // one the game sees.
            float value = UnityEngine.Random.value;
            // The band is open below and closed above, so adjacent bands such as (0.7, 0.74] and
            // (0.74, 0.78] never share a value.
            if (value > low && value <= high)
            {
                // Reseeding with the winning seed rewinds the generator, so the game's next
                // UnityEngine.Random.value is the one just checked.
                Engine.Seed(seed);
                return;
            }
        }
    }

    /// <summary>
    /// Local time is shifted back, so DaysAgo(1.5) is 36 hours before now; the custom format's "/"
    /// and ":" take the current culture's separators.
    /// </summary>
    private static string DaysAgo(double days) => DateTime.Now.AddDays(-days).ToString("yyyy/MM/dd HH:mm:ss");

    [Fact]
    public void MenuPanelsOpenAndClose()
    {
        using var game = new Session();
        // Each tuple is an opening handler, a closing handler and the panel object; the handler
        // name is passed as the assertion message to show which step failed.
        foreach (var (open, close, panel) in new[]
        {
            ("MainUi.OnSettingsPressed", "MainUi.DoneSettings", "SettingsPanel"),
            ("MainUi.ShopOpen", "MainUi.ShopClosed", "shopPanel"),
            ("MainUi.openBuyKeysPanel", "MainUi.closeBuyKeyPanel", "buyKeysPanel"),
            ("MainUi.openBuyCoinsPanel", "MainUi.closeBuycoinsPanel", "buyCoinsPanel"),
            ("MainUi.AchievementOpen", "MainUi.AchievementClose", "achievementPanel"),
            ("MainUi.OpenEarnCoinPanel", "MainUi.DoneEarnCoinsPanel", "EarnCoinsPanel"),
            ("MainUi.LuckyDrawDiceClick", "MainUi.LuckyDrawClose", "LuckyDrawPanel"),
            ("DailyRewardHandler.OnDailyCoinsReward", "DailyRewardHandler.BackToMain", "DailyRewardPanel"),
        })
        {
            game.Tap(open);
            Assert.True(game.Shown(panel), open);
            game.Tap(close);
            Assert.False(game.Shown(panel), close);
            Assert.True(game.Shown("MainPanel"), close);
        }
        Assert.Equal(1 + 3, PlayerPrefs.GetInt("IntNo"));
    }

    [Fact]
    public void SettingsAreKeptForTheNextStart()
    {
        using var game = new Session();
        // The text after each handler name is its argument; the negative and fractional values are
        // the ones the slider checks below expect back.
        game.Tap("MainUi.Sfx -12", "MainUi.Music -40", "MainUi.PlayerControlSensitivity 7.5");
        // A restart with no pairs still saves PlayerPrefs and resets every script static, so the
        // slider values can only come from the save.
        game.Restart();
        Assert.Equal(-12f, game.Find<MainUi>().SFXSlider.value);
        Assert.Equal(-40f, game.Find<MainUi>().MusicSlider.value);
        Assert.Equal(7.5f, game.Find<MainUi>().PlayerControlSensitivitySlider.value);
    }

    [Fact]
    public void KeyPacksTradeDiamondsForKeys()
    {
        using var game = new Session();
        // The default save holds 5 keys and 5 diamonds, too few for this pack, so the refusal
        // panel shows and keys stay at 5.
        game.Tap("MainUi.buyTenkeysOnTwelveDiamonds");
        Assert.True(game.Shown("notRewardedForKeyPanel"));
        Assert.Equal(5, PlayerPrefs.GetInt("TotalKeys"));

        // The costs in the table sum to 310 and the keys to 417, so 1000 diamonds cover all nine
        // packs and the run ends at 422 keys and 690 diamonds.
        game.Restart(("TotalDiamonds", 1000));
        int keys = 5, diamonds = 1000;
        // The table, not the pack names, defines the trade: cost is subtracted from diamonds and
        // got added to keys.
        foreach (var (pack, cost, got) in new[]
        {
            ("buyFivekeysOnTenDiamonds", 5, 5), ("buyTenkeysOnTwelveDiamonds", 10, 12), ("buyfifteenkeysOnTwentyDiamonds", 15, 20),
            ("buytwentykeysOnTwentyfiveDiamonds", 25, 35), ("buytwentyfivekeysOnThirtyfiveDiamonds", 30, 45),
            ("buythirtykeysOnfourtyDiamonds", 35, 50), ("buyfourtykeysOnsixtyDiamonds", 50, 70),
            ("buysixtykeysOneightyDiamonds", 60, 80), ("buyEightykeysOnOneTwentyDiamonds", 80, 100),
        })
        {
            game.Tap("MainUi." + pack);
            keys += got;
            diamonds -= cost;
            Assert.Equal(keys.ToString(), game.Text("mainTotalKeys"));
            Assert.Equal(diamonds.ToString(), game.Text("diamondtext"));
            Assert.Equal($"You Got {got} Keys", game.Text("KeyRewardedTextNew"));
        }
        // The reward panel stays open after the last pack; the restart then rereads the saved
        // totals, 422 and 690.
        Assert.True(game.Shown("keyRewardedPanel"));
        game.Restart();
        Assert.Equal(keys, PlayerPrefs.GetInt("TotalKeys"));
        Assert.Equal(diamonds, PlayerPrefs.GetInt("TotalDiamonds"));
    }

    [Fact]
    public void CoinPacksTradeDiamondsForCoins()
    {
        using var game = new Session();
        // With 5 diamonds this 10-diamond pack is refused; the coin refusal panel shows and coins
        // stay at the default 100.
        game.Tap("MainUi.buyOneCoinsFOrTenDiamonds");
        Assert.True(game.Shown("NotEnoughCoinsPanel"));
        Assert.Equal(100, PlayerPrefs.GetInt("TotalCoins"));

        // The nine packs cost 310 diamonds and give 40500 coins, so the run ends at 40600 coins
        // and 690 diamonds.
        game.Restart(("TotalDiamonds", 1000));
        int coins = 100, diamonds = 1000;
        foreach (var (pack, cost, got) in new[]
        {
            ("buyFiveCoinsForFiveDiamonds", 5, 500), ("buyOneCoinsFOrTenDiamonds", 10, 1000), ("buy2CoinsForFifteenDiamonds", 15, 2000),
            ("buyThreeCoinsForTwentyFiveDiamonds", 25, 3000), ("buyFourCOinsForThirtyDiamonds", 30, 4000),
            ("buyFiveCOinsForthirtyFiveDiamonds", 35, 5000), ("buySevenCoinsForFiftyDiamonds", 50, 7000),
            ("buyEightCoinsForSixtyDiamonds", 60, 8000), ("buyOneHKForEightyDiamonds", 80, 10000),
        })
        {
            game.Tap("MainUi." + pack);
            coins += got;
            diamonds -= cost;
            // All three coin labels are checked after every pack, so each must be refreshed by the
            // purchase.
            foreach (var label in new[] { "MainTotalCoins", "UpgradeTotalCoins", "LuckyDrawTotalCoins" }) Assert.Equal(coins.ToString(), game.Text(label));
            Assert.Equal(diamonds.ToString(), game.Text("diamondtext"));
        }
        Assert.True(game.Shown("coinsRewardedPanel"));
        Assert.Equal(coins, PlayerPrefs.GetInt("TotalCoins"));
    }

    [Fact]
    public void DiamondPurchasesAreUnpaidUntilTheStorePays()
    {
        using var game = new Session();
        // Tapping the buy handler with no payment from the store reports failure and leaves
        // diamonds at 5.
        game.Tap("MainUi.ShopOpen", "PurchaseManagerShop.Buy200Diamonds");
        Assert.Equal("Purchase failed, Try again.", game.Text("failedText"));
        Assert.Equal(5, PlayerPrefs.GetInt("TotalDiamonds"));

        int diamonds = 5;
        foreach (var (product, got) in new[] { ("gang.war.1.dollars", 20), ("gang.war.2.dollars", 50), ("gang.war.5.dollars", 200), ("gang.war.10.dollars", 500), ("gang.war.20.dollars", 1000), ("gang.war.50.dollars", 5000) })
        {
            // Each payment must be reported Complete and raise the label at once; the amounts sum
            // to 6770, giving 6775 with the starting 5.
            Assert.Equal(PurchaseProcessingResult.Complete, UnityPurchasing.Store.Pay(product));
            diamonds += got;
            Assert.Equal(diamonds.ToString(), game.Text("diamondtext"));
        }
        // The same failedText label carries the success message after payments.
        Assert.Equal("Purchase Completed", game.Text("failedText"));
        // The restart proves the 6775 diamonds were saved, not only shown.
        game.Restart();
        Assert.Equal(diamonds.ToString(), game.Text("diamondtext"));
    }

    [Fact]
    public void RewardedAdsPayTheirRewards()
    {
        using var game = new Session();
        // Together these ads raise diamonds from 5 to 6, coins from 100 to 170 and keys from 5 to
        // 6; the short wait lets the rewards land.
        game.Tap("MainUi.EarnGemsVideo", "MainUi.EarnCoinsVideo", "MainUi.EarnKeyVideo", "MainUi.ShowAdOnAdAvailable", "wait 0.1");
        Assert.Equal(6, PlayerPrefs.GetInt("TotalDiamonds"));
        Assert.Equal(170, PlayerPrefs.GetInt("TotalCoins"));
        Assert.Equal("170", game.Text("UpgradeTotalCoins"));
        Assert.Equal(6, PlayerPrefs.GetInt("TotalKeys"));
        Assert.True(game.Shown("RewardedByAdOrNotPanel"));
        // The result panel is up after 0.1 s and gone after a further 2.1 s.
        game.Tap("wait 2.1");
        Assert.False(game.Shown("RewardedByAdOrNotPanel"));

        // The earn-coins ad pays the amount it was offered for.
        game.Tap("MainUi.OpenEarnCoinPanel", "MainUi.ShowRewardedAdForCoins 120", "wait 0.1");
        // 170 plus the offered 120 gives 290, and both coin-earning panels close.
        Assert.Equal(290, PlayerPrefs.GetInt("TotalCoins"));
        Assert.Equal("coins 120 rewarded", game.Text("RewardedByAdOrNotText"));
        Assert.False(game.Shown("EarnCoinsPanel"));
        Assert.False(game.Shown("MainEarnCoins"));

        // This handler shows the key refusal panel and keeps keys at 6.
        game.Tap("MainUi.watchVideoForKey");
        Assert.True(game.Shown("notRewardedForKeyPanel"));
        Assert.Equal(6, PlayerPrefs.GetInt("TotalKeys"));

        // With no rewarded ad available the gem video shows the unavailable panel, pays nothing,
        // and the panel clears after 2 s.
        AdManager.Instance.RewardedAvailable = false;
        game.Tap("MainUi.EarnGemsVideo", "wait 0.1");
        Assert.True(game.Shown("VideoNotAvailablePanel"));
        Assert.Equal(6, PlayerPrefs.GetInt("TotalDiamonds"));
        game.Tap("wait 2");
        Assert.False(game.Shown("VideoNotAvailablePanel"));
    }

    [Fact]
    public void EachRewardedVideoWatchedCountsTowardsItsAchievement()
    {
        using var game = new Session();
        // Six rewarded ads are counted before the restart, so the persisted count must survive it.
        game.Tap("MainUi.EarnGemsVideo", "MainUi.EarnCoinsVideo", "MainUi.EarnKeyVideo", "MainUi.ShowAdOnAdAvailable", "MainUi.ShowRewardedAdForCoins 50", "MainUi.LukyDrawByAd", "wait 0.1");
        game.Restart();
        // After the restart the achievement label reads 1%.
        Assert.Equal("1%", game.Text("videoWatchText"));
        game.Tap("MainUi.AdForTestDrive", "wait 0.1");
        // One more ad brings the saved float count to 7, continuing from the six before the
        // restart.
        Assert.Equal(7f, PlayerPrefs.GetFloat("TotalVideosWatch"));
    }

    [Fact]
    public void LuckyDrawsArePaidByCoinsOrAnAdOnceEach()
    {
        using var game = new Session();
        // The default 100 coins are not enough for a coin draw, so the refusal panel shows and
        // coins stay at 100.
        game.Tap("MainUi.LuckyDrawDiceClick", "MainUi.LuckyDrawByCoins");
        Assert.True(game.Shown("NotEnoughCoinsPanel"));
        Assert.Equal(100, PlayerPrefs.GetInt("TotalCoins"));

        game.Restart(("TotalCoins", 300));
        game.Tap("wait 3", "MainUi.LuckyDrawDiceClick");
        // The band (0, 0.7] awards slot 4, shown by index 3 below.
        NextRandomValueIn(0f, 0.7f);
        game.Tap("MainUi.LuckyDrawByCoins", "wait 4");
        // From 300 coins the coin draw with this prize ends at 350.
        Assert.Equal("350", game.Text("LuckyDrawTotalCoins"));
        Assert.True(game.Shown("LuckyDrawIsAwarded[3]"));
        // After the coin draw its button hides while the ad draw and dice stay available.
        Assert.False(game.Shown("LuckyDrawByCoinsBtn"));
        Assert.True(game.Shown("LuckyDrawByAdBtn"));
        Assert.True(game.Shown("DiceBtn"));

        game.Tap("MainUi.LuckyDrawTapToContinue");
        NextRandomValueIn(0f, 0.7f);
        game.Tap("MainUi.LukyDrawByAd", "wait 4");
        // The ad draw in the same band lifts coins from 350 to 600, 250 more, and afterwards both
        // the ad button and the dice hide.
        Assert.Equal(600, PlayerPrefs.GetInt("TotalCoins"));
        Assert.False(game.Shown("LuckyDrawByAdBtn"));
        Assert.False(game.Shown("DiceBtn"));
    }

    [Fact]
    public void EveryLuckyDrawPrize()
    {
        using var game = new Session();
        game.Tap("wait 3");
        // The nine bands tile (0, 1] without gaps; slot is counted from 1, so its award object is
        // indexed slot - 1.
        foreach (var (low, high, slot) in new[] { (0f, .7f, 4), (.7f, .74f, 8), (.74f, .78f, 7), (.78f, .82f, 5), (.82f, .86f, 3), (.86f, .88f, 1), (.88f, .92f, 2), (.92f, .96f, 9), (.96f, 1f, 6) })
        {
            NextRandomValueIn(low, high);
            game.Tap("MainUi.LukyDrawByAd", "wait 4");
            Assert.True(game.Shown($"LuckyDrawIsAwarded[{slot - 1}]"), slot.ToString());
        }
        // Starting from 100, the draws must add 250, 250 and 500 coins, 1100 in all.
        Assert.Equal(100 + 250 + 250 + 500, PlayerPrefs.GetInt("TotalCoins"));
        Assert.Equal(3, PlayerPrefs.GetInt("CurrentTwoXPickupUpgrade"));
        Assert.Equal(3, PlayerPrefs.GetInt("CurrentDoubleBulletsPickupUpgrade"));
        Assert.Equal(3, PlayerPrefs.GetInt("CurrentMagnetPickupUpgrade"));
        Assert.Equal(3, PlayerPrefs.GetInt("CurrentBoostPickupUpgrade"));
        // The boost upgrade label reads Level 2 while its saved counter reads 3.
        Assert.Equal("Level 2", game.Text("BoostPickupUpgradeLevelText"));
        Assert.Equal("Yes", PlayerPrefs.GetString("DroneNumber1Upgraded"));
        Assert.Equal(1, PlayerPrefs.GetInt("CurrentDrone"));
        Assert.Equal("Yes", PlayerPrefs.GetString("IsSideWeaponUpgraded"));
        Assert.True(game.Shown("SidePistolsObj[0]"));
    }

    [Fact]
    public void DailyRewardStepsThroughFiveDays()
    {
        using var game = new Session();
        // A fresh save shows Day1 with nothing yet to collect.
        Assert.False(game.Shown("CollectDailyRewardObj"));
        Assert.True(game.Shown("Day1"));

        int coins = 100;
        // Each pair is the coins paid and the saved Day after collecting; Day stays at 5 and the
        // reward at 2000 from the fifth claim on, ending at 6100 coins.
        foreach (var (reward, dayAfter) in new[] { (200, 2), (400, 3), (600, 4), (800, 5), (2000, 5), (2000, 5) })
        {
            // Each claim restarts with a play date 36 hours back, so a day has passed.
            game.Restart(("PlayDate", DaysAgo(1.5)));
            Assert.True(game.Shown("CollectDailyRewardObj"));
            game.Tap("DailyRewardHandler.OnDailyCoinsReward", "DailyRewardHandler.CollectDailyReward");
            coins += reward;
            Assert.Equal(coins.ToString(), game.Text("MainTotalCoins"));
            Assert.Equal($"{reward} Coins Rewarded", game.Text("CoinsRewardedText"));
            Assert.Equal(dayAfter, PlayerPrefs.GetInt("Day"));
            Assert.True(game.Shown("Day" + dayAfter));
            Assert.False(game.Shown("CollectDailyRewardObj"));
            // The reward panel clears after 2.1 s.
            game.Tap("wait 2.1");
            Assert.False(game.Shown("CoinsRewardedPanel"));
        }
    }

    [Fact]
    public void DailyRewardWaitsADayNotAnHour()
    {
        using var game = new Session();
        // 1/24 + 1/8640 of a day is 1 hour and 10 seconds, so after the 2-second wait about 22
        // hours 59 minutes remain and the label starts "time left 22 : ".
        game.Restart(("PlayDate", DaysAgo(1.0 / 24 + 1.0 / 8640)));
        game.Tap("wait 2");
        Assert.False(game.Shown("CollectDailyRewardObj"));
        Assert.StartsWith("time left 22 : ", game.Text("RewardInNext"));
    }

    [Fact]
    public void MenuAchievementClaimsPayFiftyDiamondsAtTheirTarget()
    {
        using var game = new Session();
        // On the default save this claim pays nothing and diamonds stay at 5.
        game.Tap("MainUi.SmallVButton");
        Assert.Equal(5, PlayerPrefs.GetInt("TotalDiamonds"));

        // 10000 reaches the small-vehicle and hurdle targets, while 2500 heavy vehicles shows 25%.
        game.Restart(("SVDestroy", 10000f), ("AvoidHurdles", 10000f), ("HVDestroy", 2500f));
        Assert.Equal("25%", game.Text("heavyVehicleDestroyText"));
        Assert.Equal("100%", game.Text("avoidHurdlesText"));
        game.Tap("MainUi.SmallVButton", "MainUi.HurdlesAvoid");
        // Two claims of 50 each lift the 5 diamonds to 105; the unreached heavy vehicle
        // achievement is left at 25%.
        Assert.Equal("105", game.Text("diamondtext"));
        Assert.Equal("COMPLETED", game.Text("smallVehicleDestroyText"));
        Assert.Equal("COMPLETED", game.Text("avoidHurdlesText"));
        Assert.Equal("25%", game.Text("heavyVehicleDestroyText"));
        // The claimed achievement's button is disabled.
        Assert.False(game.Find<MainUi>().smallVehicleDestroyButton.interactable);
    }

    [Fact]
    public void ComponentAchievementsAreCollectedOnceReached()
    {
        using var game = new Session();
        // On the default save the reward button of Achievement5 is disabled.
        Assert.False(game.Object("Achievement5.rewardButton").GetComponent<Button>().interactable);

        // 20000 coins collected fills Achievement5 to 100%, while 125000 distance fills
        // Achievement4 only to 25% and keeps its button off.
        game.Restart(("TotalCoinsCollect", 20000f), ("TotalDistanceCover", 125000f));
        Assert.Equal("100%", game.Text("Achievement5.fillText"));
        Assert.Equal("25%", game.Text("Achievement4.fillText"));
        Assert.False(game.Object("Achievement4.rewardButton").GetComponent<Button>().interactable);
        game.Tap("click Achievement5.rewardButton");
        // One claim adds 50 to the default 5 diamonds, and the redeemed flag is saved as 1.
        Assert.Equal(55, PlayerPrefs.GetInt("TotalDiamonds"));
        Assert.Equal("55", game.Text("diamondtext"));
        Assert.Equal(1, PlayerPrefs.GetInt("ach-redeem-5"));
    }

    [Fact]
    public void ACollectedAchievementPaysNoMore()
    {
        using var game = new Session();
        game.Restart(("TotalCoinsCollect", 20000f));
        // Two clicks, a restart and a third click still leave 55 diamonds, so the saved flag
        // blocks every later claim.
        game.Tap("click Achievement5.rewardButton", "click Achievement5.rewardButton");
        game.Restart();
        game.Tap("click Achievement5.rewardButton");
        Assert.Equal(55, PlayerPrefs.GetInt("TotalDiamonds"));
    }

    [Fact]
    public void AnAchievementThatUnlocksShowsItsBannerOnce()
    {
        using var game = new Session();
        // Object returns null when no object has the name; "(Clone)" is the suffix Unity gives
        // instantiated copies.
        Assert.Null(game.Object("AchievementBanner(Clone)"));

        game.Restart(("SVDestroy", 12000f));
        Assert.Equal("Destroy 10000 small vehicles", game.Text("descriptionText"));
        // After 4 s no banner copy remains, and none appears after the next restart either.
        game.Tap("wait 4");
        Assert.Null(game.Object("AchievementBanner(Clone)"));

        game.Restart();
        Assert.Null(game.Object("AchievementBanner(Clone)"));
    }

    [Fact]
    public void RatingDialogOpensWhenTheCountdownEnds()
    {
        using var game = new Session();
        // On the first run the dialog is hidden at 9 s and shown by 11 s.
        game.Tap("wait 9");
        Assert.False(game.Shown("mUIDialogBox"));
        game.Tap("wait 2");
        Assert.True(game.Shown("mUIDialogBox"));
        Assert.Equal("No", PlayerPrefs.GetString("IsActiveDialogBox"));
        game.Tap("MainUi.Dislike");
        Assert.False(game.Shown("mUIDialogBox"));

        // The cross starts a new, longer countdown.
        game.Restart(("DialogBoxTime", 0));
        // With the countdown at 0 the dialog opens within 1.1 s; the cross saves a countdown just
        // under 900 after the 5-second wait.
        game.Tap("wait 1.1", "MainUi.DialogBoxCross", "wait 5");
        Assert.False(game.Shown("mUIDialogBox"));
        Assert.InRange(PlayerPrefs.GetInt("DialogBoxTime"), 890, 899);

        game.Restart(("DialogBoxTime", 0));
        // Rating from the dialog closes it.
        game.Tap("wait 1.1", "MainUi.RateUsThroughDialogBox", "wait 1");
        Assert.False(game.Shown("mUIDialogBox"));
    }

    [Fact]
    public void ARatingGivenInTheMenuIsKept()
    {
        using var game = new Session();
        game.Restart(("DialogBoxTime", 0));
        // The restart keeps the saved countdown at 0, yet no dialog opens, so the rating itself is
        // remembered.
        game.Tap("wait 1.1", "MainUi.RateUsThroughDialogBox");
        game.Restart();
        game.Tap("wait 2");
        Assert.False(game.Shown("mUIDialogBox"));
    }

    [Fact]
    public void FirstLaunchShowsAPromoThenTheTutorial()
    {
        using var game = new Session();
        // After 2.5 s one of the two promos is shown.
        game.Tap("wait 2.5");
        Assert.False(game.Shown("RefreshPanel"));
        Assert.True(game.Shown("GlaxyWarAd") || game.Shown("PromoAd2"));
        // The saved word is one of these seven, and the first letter slot holds its first
        // character.
        Assert.Contains(PlayerPrefs.GetString("CW"), new[] { "ROAD", "TANK", "DRONE", "MAGNET", "BOOST", "TURBO", "ARMOUR" });
        Assert.Equal(PlayerPrefs.GetString("CW").Substring(0, 1), PlayerPrefs.GetString("WordCharacters0"));

        // Opening the first promo marks only that promo as shown and brings up the tutorial.
        game.Tap("HandleAds.GlaxyWar");
        Assert.Equal("Yes", PlayerPrefs.GetString("Ad1Shown"));
        Assert.Equal("No", PlayerPrefs.GetString("Ad2Shown"));
        Assert.False(game.Shown("GlaxyWarAd"));
        Assert.True(game.Shown("InstructionsPanel"));
        game.Tap("HandleAds.LetsGo");
        Assert.False(game.Shown("InstructionsPanel"));
        // Closing the tutorial saves it as done.
        Assert.Equal("No", PlayerPrefs.GetString("IsMainTutorial"));

        // The promo already opened is not offered again.
        game.Restart();
        // After the restart only the second promo appears.
        game.Tap("wait 2.5");
        Assert.False(game.Shown("GlaxyWarAd"));
        Assert.True(game.Shown("PromoAd2"));
        // Closing and opening the second promo marks it shown without reopening the tutorial.
        game.Tap("HandleAds.CloseAd GlaxyWar", "HandleAds.OpenAdURL https://example.org/promo");
        Assert.Equal("Yes", PlayerPrefs.GetString("Ad2Shown"));
        Assert.False(game.Shown("InstructionsPanel"));
    }
}
