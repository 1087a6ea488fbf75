/*
 * Plays matches end to end from the menu and checks the economy and combat rules that settle their
 * results. Match, Die, Car and Active come from PlayTests through a static import, so each match
 * starts with the same seeded prefs and is ended by a dropped missile. Assertions read saved
 * prefs, shown texts, health bars and, in one test, the audio mixer's private parameter table
 * through reflection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.Audio;
using UnityEngine.UI;
using Xunit;
using static PlayTests;

/// <summary>A whole match as a player plays it, and the rules a match rests on.</summary>
public class PlayRulesTests
{
    [Fact]
    public void AMinuteLongMatchFromTheMenusPlayEndsInSavedResults_RestartAndHomeGoOn()
    {
        using var game = new Session();
        // The 13.2-second wait carries the fresh save past its first-match tutorial before the
        // finger goes down.
        game.Tap("wait 1", "MainUi.OnPlayPressed", "wait 13.2", "PlayerSliderMovement.OnDown");
        var slider = game.Object("PlayerMovementSliderObj").GetComponent<Slider>();
        int Distance() => int.Parse(game.Text("DistanceCoverText"));
        // The player keeps the finger down, slides aside when a missile comes down on the car
        // and continues by ad when the car is lost, until a minute of road is behind.
        while (Distance() < 3000 || !game.Object("GameOverAdpanel").activeSelf)
        {
            if (game.Object("GameOverAdpanel").activeSelf)
            {
                game.Tap("PlayUi.OnTimerAdClick", "wait 2.1", "PlayerSliderMovement.OnDown");
            }
            else if (Distance() < 3000 && Car(game) != null && Engine.Find<Collider2D>().Any(c => c.CompareTag("Missile") && Math.Abs(c.transform.position.x - Car(game).transform.position.x) < 1f))
            {
                // The car toggles between the lane positions 0 and 2.14 to leave the missile's x.
                slider.value = slider.value == 0f ? 2.14f : 0f;
            }
            game.Tap("wait 0.1");
        }
        Assert.True(int.Parse(game.Text("PlayCoinsText")) > 0);
        game.Tap("AdTimer.OnAdTimeOver", "wait 3");
        int total = int.Parse(game.Text("ResultTotalScoreText")), coins = int.Parse(game.Text("ResultCoinsText"));
        Assert.True(int.Parse(game.Text("ResultKillScoreText")) > 0);
        Assert.True(PlayerPrefs.GetFloat("SVDestroy") + PlayerPrefs.GetFloat("HVDestroy") > 0);
        // Coins are the fresh 100, plus the match's coins, plus the 10 level bonus. The level
        // score resets to 0 because the level rose to 2.
        Assert.Equal((total, 100 + coins + 10, 0, 2), (PlayerPrefs.GetInt("HighScore"), PlayerPrefs.GetInt("TotalCoins"), PlayerPrefs.GetInt("CurrentLevelScore"), PlayerPrefs.GetInt("Level")));
        // The level rise adds 4 diamonds (5 → 9). Keys are 5: one was spent on Play and one was
        // given back with the level.
        Assert.Equal(("+10", 9, 5), (game.Text("ResultLevelCompleteBonusText"), PlayerPrefs.GetInt("TotalDiamonds"), PlayerPrefs.GetInt("TotalKeys")));

        game.Tap("PlayUi.Restart", "wait 1.1");
        // Restart spends a key (5 → 4) and the new match shows level 2.
        Assert.Equal(("Play", "2", 4), (Engine.ActiveScene, game.Text("CurrentLevelText"), PlayerPrefs.GetInt("TotalKeys")));
        game.Tap("PlayUi.Home", "wait 1");
        // The menu shows the saved total of 100 + 10 + the match's coins.
        Assert.Equal(("Main", (110 + coins).ToString()), (Engine.ActiveScene, game.Text("MainTotalCoins")));
    }

    [Fact]
    public void EachWeaponHitsByItsOwnDamage()
    {
        // Main weapon upgrade 4, left drone 3, right drone 9 and a bought top gun, so every bullet
        // kind has a damage to show.
        using var game = Match(() =>
        {
            PlayerPrefs.SetInt("CurrentMainWeaponUpgrade", 4);
            PlayerPrefs.SetInt("CurrentDrone", 3);
            PlayerPrefs.SetInt("CurrentRDrone", 9);
            PlayerPrefs.SetString("IsTopGunUpgraded", "Yes");
        });
        void Shoot(GameObject bullet, Transform target)
        {
            bullet.transform.position = target.position;
            bullet.SetActive(true);
            game.Tap("wait 0.04");
        }
        var pool = BulletPooling.instance;
        var boss = game.Object("BigEnemyTank1");
        boss.SetActive(true);
        game.Tap("wait 0.04");
        var health = boss.GetComponentInChildren<Slider>();
        Assert.Equal(100f, health.value);
        // Against the boss's 100 health, a regular bullet takes 1, a machine-gun bullet 10 and a
        // drone bullet 9.
        Shoot(pool.GetRegulerBulletToPooled(), boss.transform);
        Assert.Equal(99f, health.value);
        Shoot(pool.GetMachineGunBulletToPooled(), boss.transform);
        Assert.Equal(89f, health.value);
        Shoot(pool.GetDroneBulletToPooled(), boss.transform);
        Assert.Equal(80f, health.value);

        // On traffic a regular bullet's damage grows with the main weapon: 2 at upgrade 4.
        game.Tap("wait 0.5");
        var car = Engine.Find<EnemyVehicle>().First();
        var bar = car.GetComponentInChildren<Image>();
        // The first shot only sets a starting point. The second shot's drop in the bar is then one
        // hit: 2 ÷ DestroyMeAfterBullets.
        Shoot(pool.GetRegulerBulletToPooled(), car.transform);
        float before = bar.fillAmount;
        Shoot(pool.GetRegulerBulletToPooled(), car.transform);
        Assert.Equal(2f / car.DestroyMeAfterBullets, before - bar.fillAmount, 4);
    }

    [Fact]
    public void ReachingTheLevelsScoreRaisesTheLevelWithItsBonuses()
    {
        using var game = Match(() =>
        {
            // The 990 saved score plus this match's points reaches level 1's target. The level
            // goes to 2, the score resets to 0, coins go 100 + 10, diamonds 5 + 4, and keys 7 − 1
            // (Play) + 1 (level).
            PlayerPrefs.SetInt("CurrentLevelScore", 990);
            PlayerPrefs.SetInt("TotalKeys", 7);
        });
        Die(game);
        game.Tap("AdTimer.OnAdTimeOver", "wait 2");
        Assert.Equal((2, 0, 110, 9, 7), (PlayerPrefs.GetInt("Level"), PlayerPrefs.GetInt("CurrentLevelScore"), PlayerPrefs.GetInt("TotalCoins"), PlayerPrefs.GetInt("TotalDiamonds"), PlayerPrefs.GetInt("TotalKeys")));
        Assert.Equal("+10", game.Text("ResultLevelCompleteBonusText"));
        Assert.True(game.Object("LevelCompleted").activeSelf);
        // ShowUpgradePanel is compared as the string "True", not as a bool.
        Assert.Equal("True", GameManager.ShowUpgradePanel);
    }

    [Fact]
    public void ContinuingByCoinsCostsAHundred_WithoutThemTheResultsFollow()
    {
        using var game = Match();
        Die(game);
        // Continuing by coins takes the fresh 100 down to 0 and records RewardedForCoin as "Yes".
        game.Tap("PlayUi.OnCoinsClick", "wait 2.1");
        Assert.Equal((0, "Yes"), (PlayerPrefs.GetInt("TotalCoins"), GameManager.RewardedForCoin));
        Assert.True(game.Object("Car1").activeSelf);
        Assert.Equal(1f, Time.timeScale);
        game.Tap("wait 5");

        Die(game);
        // With 0 coins the coin button is not interactable. Calling its handler anyway reports the
        // shortfall, leaves the car gone and lets the results take over 2.5 seconds later.
        Assert.False(game.Object("GameOverCoinBtn").GetComponent<Button>().interactable);
        game.Tap("PlayUi.OnCoinsClick");
        Assert.Equal("not enough coins", game.Text("RewardedOrNotResultText"));
        Assert.False(game.Object("Car1").activeSelf);
        game.Tap("wait 2.5");
        Assert.True(game.Object("GameOverPanelInner").activeSelf && game.Object("GameOverHomeBtn").activeSelf);
    }

    [Fact]
    public void AnAdReviveWithoutAVideoSaysSoAndLeavesTheSoundOn()
    {
        using var game = Match();
        Die(game);
        AdManager.Instance.RewardedAvailable = false;
        game.Tap("PlayUi.OnTimerAdClick");
        Assert.Equal("video not available", game.Text("RewardedOrNotResultText"));
        // The mixer keeps its values in a private dictionary, read here through reflection. Sfx 0
        // and Music −25 are expected after a revive that found no video.
        var mixer = (Dictionary<string, float>)typeof(AudioMixer).GetField("parameters", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(game.Find<PlayUi>().audiomixer);
        Assert.Equal((0f, -25f), (mixer["Sfx"], mixer["Music"]));
        game.Tap("wait 2.5");
        Assert.True(game.Object("GameOverPanelInner").activeSelf);
    }

    [Fact]
    public void ATopGunBoughtForAnotherCarFires()
    {
        // Mend 1: the top gun's bullets are built whichever car's top gun was bought.
        using var game = Match(() =>
        {
            // Only car 2's own key, IsTopGunUpgraded2, marks the top gun bought. One MBullet after
            // 1.1 seconds of holding shows it fires.
            PlayerPrefs.SetInt("CurrentCar", 2);
            PlayerPrefs.SetString("IsTopGunUpgraded2", "Yes");
        });
        game.Tap("PlayerSliderMovement.OnDown", "wait 1.1");
        Assert.Equal(1, Active("MBullet"));
    }
}
