/*
 * Checks the Play scene's behaviour by starting matches from the menu, stepping game time with
 * waits, and then reading scene objects, component values and saved prefs. Six helpers are shared
 * with PlayRulesTests through a static import. Match seeds prefs before the Play tap and waits out
 * the scene change. Drop instantiates a Resources prefab at a point, Active counts colliders by
 * tag, and Die drops a missile on the car to reach game over. Tests that need a quiet road turn
 * off the car's collider or stop the missile coroutines.
 */
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>The Play scene's jobs, each through the host's scene table from the menu's Play.</summary>
public class PlayTests
{
    /// <summary>A match from the menu's Play on car 1, tutorial seen; the prefs are set before Play.</summary>
    internal static Session Match(Action prefs = null)
    {
        // Car 1 and the tutorial flag are set before the callback runs, so the callback can
        // override either. They are all in place before Play reads them.
        var game = new Session();
        PlayerPrefs.SetInt("CurrentCar", 1);
        PlayerPrefs.SetString("IsPlayTutorial", "No");
        prefs?.Invoke();
        // The scene change lands between 0.5 and 1.1 seconds after Play, so 1.1 seconds is enough
        // to be in Play.
        game.Tap("wait 1", "MainUi.OnPlayPressed", "wait 1.1");
        Assert.Equal("Play", Engine.ActiveScene);
        return game;
    }

    internal static Slider Health(Session game) => game.Object("HealthSlider").GetComponent<Slider>();

    /// <summary>
    /// Returns null once the car's PlayerManager is gone, as after its last hit.
    /// </summary>
    internal static GameObject Car(Session game) => Engine.Find<PlayerManager>().FirstOrDefault()?.gameObject;

    /// <summary>
    /// Loads the prefab by its Resources name and places it at (x, y) with no rotation.
    /// </summary>
    internal static GameObject Drop(string prefab, float x, float y) =>
        (GameObject)UnityEngine.Object.Instantiate(Resources.Load(prefab), new Vector3(x, y), Quaternion.identity);

    /// <summary>
    /// Counts found colliders whose tag matches; used for bullets, missiles and pickups.
    /// </summary>
    internal static int Active(string tag) => Engine.Find<Collider2D>().Count(c => c.CompareTag(tag));

    /// <summary>Ends the run the quickest way the road has: a missile on the car.</summary>
    internal static void Die(Session game)
    {
        // The missile lands at y 0 on the car's x. The 1.5 seconds cover the hit plus the
        // game-over panel's delay, which shows up by 1.1 seconds after the car is lost.
        Drop("Missile", Car(game).transform.position.x, 0f);
        game.Tap("wait 1.5");
        Assert.True(game.Object("GameOverPanel").activeSelf);
    }

    [Fact]
    public void PlaySpendsAKeyAndStartsOnCarOne_WithoutKeysTheKeyPanelOpens()
    {
        using var game = new Session();
        // Play spends one of the fresh five keys, but the scene is still Main half a second after
        // the tap.
        game.Tap("wait 1", "MainUi.OnPlayPressed", "wait 0.5");
        Assert.Equal("Main", Engine.ActiveScene);
        game.Tap("wait 0.6");
        Assert.Equal("Play", Engine.ActiveScene);
        Assert.Equal(4, PlayerPrefs.GetInt("TotalKeys"));
        Assert.Equal(1, PlayerPrefs.GetInt("CurrentCar"));
        Assert.True(game.Object("Car1").activeSelf);

        game.Tap("PlayUi.Home", "wait 1");
        // With no keys Play stays on the menu and opens the key-buying panel instead.
        PlayerPrefs.SetInt("TotalKeys", 0);
        game.Tap("MainUi.OnPlayPressed", "wait 2");
        Assert.Equal("Main", Engine.ActiveScene);
        Assert.True(game.Object("keyBuysWhenPlayUnable").activeSelf);

        // A test drive without keys, by diamonds or by a video, takes nothing and leaves no test
        // drive for the next match, which spends its key.
        game.Tap("MainUi.DiamondsForTestDrive", "MainUi.AdForTestDrive", "wait 2");
        // Both test-drive routes leave diamonds at 5 and TestDriveOn at "No" while there are no
        // keys.
        Assert.Equal(("Main", 5, "No"), (Engine.ActiveScene, PlayerPrefs.GetInt("TotalDiamonds"), PlayerPrefs.GetString("TestDriveOn")));
        PlayerPrefs.SetInt("TotalKeys", 1);
        // The single key is spent, 1 → 0.
        game.Tap("MainUi.OnPlayPressed", "wait 1.1");
        Assert.Equal(("Play", 0), (Engine.ActiveScene, PlayerPrefs.GetInt("TotalKeys")));
    }

    [Fact]
    public void TestDriveRunsTheTriedCarWithEveryGunAndSavesNothing()
    {
        using var game = new Session();
        // Car 2 is tried, paid with diamonds (5 → 0), and keys stay at 5. CurrentTestCar records
        // car 2.
        game.Tap("wait 1", "MainUi.CarUpDown 1", "MainUi.OnTestDrivePressed", "MainUi.DiamondsForTestDrive", "wait 1.1");
        Assert.Equal("Play", Engine.ActiveScene);
        Assert.Equal((0, 5, 2), (PlayerPrefs.GetInt("TotalDiamonds"), PlayerPrefs.GetInt("TotalKeys"), PlayerPrefs.GetInt("CurrentTestCar")));
        // The last left drone and the first right drone show alongside the tried car.
        Assert.All(new[] { "Car2", "Drone[9]", "DroneR[0]" }, n => Assert.True(game.Object(n).activeSelf));
        Assert.Equal("No", PlayerPrefs.GetString("IsPlayTutorial"));

        game.Tap("PlayerSliderMovement.OnDown", "wait 1.1");
        // Each gun is scheduled once: one top-gun shot and two per drone in the first second.
        Assert.True(Active("RBullet") >= 3);
        // One top-gun bullet and four drone bullets: two drones firing twice each.
        Assert.Equal((1, 4), (Active("MBullet"), Active("DBullet")));
        Die(game);
        game.Tap("AdTimer.OnAdTimeOver", "wait 3");
        Assert.True(game.Object("GameOverRestartBtn").activeSelf);
        // Nothing from the run is kept: coins stay at the fresh 100, both scores at 0 and the
        // level at 1.
        Assert.Equal((100, 0, 0, 1), (PlayerPrefs.GetInt("TotalCoins"), PlayerPrefs.GetInt("HighScore"), PlayerPrefs.GetInt("CurrentLevelScore"), PlayerPrefs.GetInt("Level")));
        Assert.Equal("No", PlayerPrefs.GetString("TestDriveOn"));

        // A video starts a test drive without diamonds, marking TestDriveOn "Yes" while diamonds
        // stay 0.
        game.Tap("PlayUi.Home", "wait 1", "MainUi.AdForTestDrive", "wait 1.2");
        Assert.Equal(("Play", "Yes", 0), (Engine.ActiveScene, PlayerPrefs.GetString("TestDriveOn"), PlayerPrefs.GetInt("TotalDiamonds")));
    }

    [Fact]
    public void MatchSetsUpTheSavedCarAndLoadoutWithAFullHealthBar()
    {
        using var game = Match(() =>
        {
            PlayerPrefs.SetInt("CurrentCar", 3);
            PlayerPrefs.SetInt("CurrentDrone", 2);
            PlayerPrefs.SetInt("CurrentRDrone", 1);
            PlayerPrefs.SetString("IsSideWeaponUpgraded3", "Yes");
            PlayerPrefs.SetInt("CurrentArmorUpgrade", 3);
            PlayerPrefs.SetInt("PlayerMaxArmor", 5);
            PlayerPrefs.SetInt("Level", 2);
            PlayerPrefs.SetInt("CurrentLevelScore", 700);
        });
        // Exactly one of the fourteen car objects is active, the saved car 3.
        Assert.Equal(new[] { "Car3" }, Enumerable.Range(1, 14).Select(i => "Car" + i).Where(n => game.Object(n).activeSelf));
        Assert.True(game.Object("Drone[1]").activeSelf && game.Object("DroneR[0]").activeSelf);
        var car = game.Object("Car3").transform;
        // Pistols show because car 3's side weapon was bought and Armor shows at armour upgrade 3.
        // MachineGun stays hidden with no top gun bought.
        Assert.Equal((true, true, false), (car.Find("Pistols").gameObject.activeSelf, car.Find("Armor").gameObject.activeSelf, car.Find("MachineGun").gameObject.activeSelf));
        // Mend 2: the bar's maximum is set before its value, so it starts full.
        Assert.Equal((5f, 5f), (Health(game).value, Health(game).maxValue));
        var level = game.Object("LevelSlider").GetComponent<Slider>();
        // The bar starts at the saved 700, and level 2's target is 4000.
        Assert.Equal((700f, 4000f), (level.value, level.maxValue));
        Assert.Equal(("2", "0"), (game.Text("CurrentLevelText"), game.Text("PlayCoinsText")));
        Assert.Equal(1f, Time.timeScale);
    }

    [Fact]
    public void FirstMatchTeachesThenStartsTraffic()
    {
        using var game = new Session();
        game.Tap("wait 1", "MainUi.OnPlayPressed", "wait 1.1");
        // Returns the one active tutorial step, or null when none is. SingleOrDefault would throw
        // if two were active together.
        string Step() => new[] { "HoldYourFingerOnScreen", "Great", "SwipeLeftRight", "GetReady" }.SingleOrDefault(n => game.Object(n).activeSelf);
        Assert.Equal("HoldYourFingerOnScreen", Step());
        // No traffic spawns while the tutorial runs.
        Assert.Empty(Engine.Find<EnemyVehicle>());
        // The steps last 4, 2, 4 and 3 seconds, and each wait moves exactly one step on.
        game.Tap("wait 4");
        Assert.Equal("Great", Step());
        game.Tap("wait 2");
        Assert.Equal("SwipeLeftRight", Step());
        game.Tap("wait 4");
        Assert.Equal("GetReady", Step());
        // The distance text stays empty until traffic begins.
        Assert.Equal("", game.Text("DistanceCoverText"));
        game.Tap("wait 3");
        Assert.Null(Step());
        Assert.False(game.Object("PlayTutorialPanel").activeSelf);
        Assert.Equal("No", PlayerPrefs.GetString("IsPlayTutorial"));
        Assert.NotEmpty(Engine.Find<EnemyVehicle>());
        Assert.NotEqual("", game.Text("DistanceCoverText"));
    }

    [Fact]
    public void TheSlidersDragSteersTheCarWithinTheRoadAndLettingGoSlowsTime()
    {
        using var game = Match();
        var slider = game.Object("PlayerMovementSliderObj").GetComponent<Slider>();
        // The slider spans ±5.2, but the car is held within ±4.2, so a value of 5 puts it at 4.2.
        Assert.Equal((-5.2f, 5.2f), (slider.minValue, slider.maxValue));
        game.Tap("PlayerSliderMovement.OnDown");
        slider.value = 2f;
        Assert.Equal(2f, Car(game).transform.position.x);
        slider.value = 5f;
        Assert.Equal(4.2f, Car(game).transform.position.x);
        // Letting go slows time to 0.4 and leaves the slider at the car's 4.2. Slider changes made
        // while up don't move the car.
        game.Tap("PlayerSliderMovement.OnUp");
        Assert.Equal((0.4f, 4.2f), (Time.timeScale, slider.value));
        slider.value = 0f;
        Assert.Equal(4.2f, Car(game).transform.position.x);
        game.Tap("PlayerSliderMovement.OnDown");
        Assert.Equal(1f, Time.timeScale);
        // After pressing again the car moves by the slider's change rather than to its value: 0 →
        // −1 takes it from 4.2 to 3.2.
        slider.value = -1f;
        Assert.Equal(3.2f, Car(game).transform.position.x, 4);
    }

    [Fact]
    public void HoldingFiresTheGunsAndDronesUntilLetGo_TheBulletsComeBack()
    {
        using var game = Match(() =>
        {
            PlayerPrefs.SetInt("CurrentDrone", 1);
            PlayerPrefs.SetInt("CurrentRDrone", 1);
            PlayerPrefs.SetString("IsTopGunUpgraded", "Yes");
        });
        game.Tap("PlayerSliderMovement.OnDown", "wait 1.1");
        // In 1.1 seconds of holding: 5 to 8 regular bullets, one top-gun bullet and at least four
        // drone bullets, some already above y 5.
        Assert.InRange(Active("RBullet"), 5, 8);
        Assert.True(Active("MBullet") == 1 && Active("DBullet") >= 4);
        Assert.Contains(Engine.Find<MoveBullet>(), b => b.transform.position.y > 5f);
        // Within 3 seconds of letting go, every bullet has gone back to its pool.
        game.Tap("PlayerSliderMovement.OnUp", "wait 3");
        Assert.Equal(0, Active("RBullet") + Active("MBullet") + Active("DBullet"));

        // A flash pool sized zero still hands out a flash once all its flashes are busy.
        var flashes = game.Find<MuzzlePool>();
        // The field is private, so reflection sets it.
        typeof(MuzzlePool).GetField("count", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(flashes, 0);
        for (int i = 0; i < 30; i++) Assert.NotNull(flashes.GetFlash());
    }

    [Fact]
    public void TrafficFillsTheFiveLanesAndEveryCarComesRoundAgain()
    {
        using var game = Match();
        // The player's collider is off so that nothing ends the match.
        Car(game).GetComponent<BoxCollider2D>().enabled = false;
        // Mend 3: without the trigger below the screen, only the bottom check brings cars back.
        game.Object("RemoveVehicle").GetComponent<BoxCollider2D>().enabled = false;
        game.Tap("wait 3");
        // After 3 seconds there is one car in each lane, at the same lane x values the dodge loop
        // in PlayRulesTests uses.
        Assert.Equal(new[] { -4.2f, -2.14f, 0f, 2.14f, 4.2f }, Engine.Find<EnemyVehicle>().Select(v => v.transform.position.x).OrderBy(x => x));
        game.Tap("wait 40");
        Assert.NotEmpty(Engine.Find<EnemyVehicle>());
        // Forty seconds later cars are still present, and all of them lie between y −10 and 15.
        Assert.All(Engine.Find<EnemyVehicle>(), v => Assert.InRange(v.transform.position.y, -10f, 15f));
    }

    [Fact]
    public void ShotCarsCountAsKillsAndDropCoins()
    {
        using var game = Match();
        // Seven seconds of holding fire is enough for at least one kill of either kind and one
        // coin.
        game.Tap("PlayerSliderMovement.OnDown", "wait 7");
        Assert.True(PlayerPrefs.GetFloat("SVDestroy") + PlayerPrefs.GetFloat("HVDestroy") >= 1);
        Assert.True(int.Parse(game.Text("PlayCoinsText")) >= 1);
    }

    [Fact]
    public void TheCarsHealthFallsByTheSourceOfEachHitAndTheLastHitEndsTheRun()
    {
        // A maximum armour of 10 gives a 10-point bar. The loop waits up to 8 seconds for the
        // first missile, which takes 1.
        using var game = Match(() => PlayerPrefs.SetInt("PlayerMaxArmor", 10));
        var health = Health(game);
        for (int i = 0; i < 80 && health.value == 10f; i++) game.Tap("wait 0.1");
        Assert.Equal(9f, health.value);
        Assert.True(game.Object("Damage").activeSelf);
        game.Tap("DeActivate.OffAnim");
        Assert.False(game.Object("Damage").activeSelf);

        var shell = game.Object("BigEnemyTank1Shell");
        shell.transform.position = Car(game).transform.position;
        shell.SetActive(true);
        game.Tap("wait 0.04");
        // A tank shell takes 2 (9 → 7) and switches itself off on impact.
        Assert.Equal(7f, health.value);
        Assert.False(shell.activeSelf);

        GameManager.BoostIsOn = true;
        // While the boost is on, a missile under the car is removed without any damage.
        Drop("Missile", 0f, -2f);
        game.Tap("wait 0.04");
        Assert.Equal(7f, health.value);
        Assert.Equal(0, Active("Missile"));
        GameManager.BoostIsOn = false;

        Drop("AsphaltHurdle", 0f, -2.5f);
        game.Tap("wait 0.1");
        // An asphalt hurdle takes all 7 points that remain. The car is destroyed and the steering
        // slider hidden.
        Assert.Equal(0f, health.value);
        Assert.Null(Car(game));
        Assert.False(game.Object("PlayerMovementSliderObj").activeSelf);
        game.Tap("wait 1.1");
        Assert.True(game.Object("GameOverPanel").activeSelf && game.Object("GameOverAdpanel").activeSelf);
        // Game over leaves time running at 0.3 with both the panel and the ad offer shown.
        Assert.Equal((0.3f, 3), (Time.timeScale, PlayerPrefs.GetInt("GameOverCount")));
    }

    [Fact]
    public void PickupsTakenGiveCoinsHealthDoubleShotsTwoXAMagnetAndABoost()
    {
        using var game = Match(() => PlayerPrefs.SetInt("PlayerMaxArmor", 4));
        game.Find<MissileShooting>().StopAllCoroutines(); // no missiles: the car lives through it all
        var ui = game.Find<PlayUi>();
        Drop("CoinP", 0f, -1f);
        game.Tap("wait 0.2");
        Assert.Equal("1", game.Text("PlayCoinsText"));

        // Health is lowered to 3 first, so the health pickup's point shows, back up to the maximum
        // of 4.
        ui.UpdateHealth(3);
        Drop("HealthP", 0f, -1f);
        game.Tap("wait 0.2");
        Assert.Equal(4f, Health(game).value);

        Drop("MagnetP", 0f, -1f);
        game.Tap("wait 0.2");
        Assert.NotNull(game.Find<Magnet>());
        // The coin lands 2.5 to the side and 3 below the car, yet the active magnet still collects
        // it.
        Drop("CoinP", 2.5f, -4f);
        game.Tap("wait 0.2");
        Assert.Equal("2", game.Text("PlayCoinsText"));
        // The magnet is gone within 2 seconds.
        game.Tap("wait 2");
        Assert.Empty(Engine.Find<Magnet>());

        Drop("BoostP", 0f, -1f);
        game.Tap("wait 0.2");
        Assert.True(GameManager.BoostIsOn);
        // During a boost, each traffic car falls at about 30 units a second.
        Assert.All(Engine.Find<EnemyVehicle>(), v => Assert.InRange(v.GetComponent<Rigidbody2D>().velocity.y, -31f, -29f));
        // The boost and its object are gone within 3.4 seconds of pickup.
        game.Tap("wait 3.2");
        Assert.False(GameManager.BoostIsOn);
        Assert.Empty(Engine.Find<Boost>());

        game.Tap("PlayerSliderMovement.OnDown");
        Drop("DoubleBulletP", 0f, -1f);
        game.Tap("wait 0.5");
        // Double shots add a bullet at x 0.4 beside the car's line, and they stop within 5.5
        // seconds.
        Assert.Contains(Engine.Find<MoveBullet>(), b => b.transform.position.x == 0.4f);
        game.Tap("wait 5");
        Assert.DoesNotContain(Engine.Find<MoveBullet>(), b => b.transform.position.x == 0.4f);

        Drop("TwoX", 0f, -1f);
        game.Tap("wait 0.2");
        Assert.True(ui.TwoXIsOn);
        game.Tap("wait 4");
        // 2× ends within 4.2 seconds.
        Assert.False(ui.TwoXIsOn);
    }

    [Fact]
    public void DistanceCountsFiftyASecondOfGameTime()
    {
        using var game = Match();
        game.Tap("wait 2");
        // At fifty a second, 2 seconds make 100, with up to 6 more in rounding slack.
        Assert.InRange(int.Parse(game.Text("DistanceCoverText")), 100, 106);
        // After letting go, time runs at 0.4, so 2 seconds of waiting add 0.8 × 50 = 40 more,
        // between 140 and 148 in all.
        game.Tap("PlayerSliderMovement.OnDown", "PlayerSliderMovement.OnUp", "wait 2");
        Assert.InRange(int.Parse(game.Text("DistanceCoverText")), 140, 148);
    }

    [Fact]
    public void BossComesOnEveryThirdLevelAndFallsToTheGun()
    {
        using var game = Match(() => PlayerPrefs.SetInt("Level", 3));
        Car(game).GetComponent<BoxCollider2D>().enabled = false;
        // At level 3 the boss arrives within 24 seconds of holding fire, with the car's collider
        // off so the match can't end.
        game.Tap("PlayerSliderMovement.OnDown", "wait 24");
        var boss = game.Object("BigEnemyTank1");
        Assert.True(boss.activeSelf);
        Assert.Equal("Battle Tank Level 1", game.Text("IncomingDangerEnemyLevelText"));
        Assert.True(game.Object("Tank1").activeSelf);
        // While the boss fights, its level text shows and the distance text is switched off.
        Assert.False(game.Object("DistanceCoverText").GetComponent<Text>().enabled);
        Assert.True(boss.GetComponentInChildren<Slider>().value < 100f);
        // Up to 20 more seconds for the guns to bring the boss down.
        for (int i = 0; i < 40 && boss.activeSelf; i++) game.Tap("wait 0.5");
        Assert.False(boss.activeSelf);
        // Beating the boss saves Tank2 as the next boss and raises Tank1's level to 2.
        Assert.Equal(("Yes", "Tank2", 2), (PlayerPrefs.GetString("IsBigEnemyDestroyed"), PlayerPrefs.GetString("CurrentBigEnemy"), PlayerPrefs.GetInt("Tank1Level")));
        Assert.True(game.Object("DistanceCoverText").GetComponent<Text>().enabled);
        // The boss drops at least 15 coin pickups.
        Assert.True(Active("CoinsP") >= 15);

        // A boss that comes back is whole again, at its new level, and fires again.
        var heli = game.Object("BigEnemyHeli");
        heli.SetActive(true);
        game.Tap("wait 0.04");
        // The heli's health is cut to 1, so one bullet fired from y 2 brings it down.
        heli.GetComponentInChildren<Slider>().value = 1f;
        var shot = BulletPooling.instance.GetRegulerBulletToPooled();
        shot.transform.position = new Vector3(0f, 2f);
        shot.SetActive(true);
        game.Tap("wait 0.2");
        Assert.False(heli.activeSelf);
        heli.SetActive(true);
        // Reactivated, the heli starts at 600 health. The tank, now at level 2, starts at 300.
        Assert.Equal(600f, heli.GetComponentInChildren<Slider>().value);
        game.Tap("wait 5.1");
        // The heli fires its left missile within 5.1 seconds of coming back.
        Assert.True(game.Object("HeliMessileLeft").activeSelf);
        boss.SetActive(true);
        Assert.Equal(300f, boss.GetComponentInChildren<Slider>().value);
    }

    [Fact]
    public void RoadTilesComeRoundAndPipesCrossEveryFifteenSeconds()
    {
        using var game = Match();
        Car(game).GetComponent<BoxCollider2D>().enabled = false;
        var (first, second) = (game.Object("Tile1").transform, game.Object("Tile2").transform);
        game.Tap("wait 2");
        // The two road tiles stay 19.15 apart as they scroll.
        Assert.Equal(19.15f, first.position.y - second.position.y, 3);
        game.Tap("wait 12.5");
        // At 14.5 seconds of waiting no pipe shows. One second later both pipes do, and five
        // seconds after that they are gone.
        Assert.False(game.Object("Pipe[0]").activeSelf);
        game.Tap("wait 1");
        Assert.True(game.Object("Pipe[0]").activeSelf && game.Object("Pipe[1]").activeSelf);
        game.Tap("wait 5");
        Assert.False(game.Object("Pipe[0]").activeSelf);
    }

    [Fact]
    public void PauseStopsTheRoadUntilResume_SettingsAreSaved()
    {
        using var game = Match();
        game.Tap("PlayUi.OnPause", "wait 1");
        // Pausing sets time to 0 and swaps the play panel for the pause panel.
        Assert.Equal(0f, Time.timeScale);
        Assert.True(game.Object("PausePanel").activeSelf && !game.Object("PlayPanel").activeSelf);
        string distance = game.Text("DistanceCoverText");
        // The settings, rating and link handlers all run while paused, and the distance doesn't
        // move.
        game.Tap("PlayUi.Sfx -10", "PlayUi.Music -30", "PlayUi.PlayerControlSensitivity 3", "PlayUi.RateUs", "PlayUi.DeathRoad", "PlayUi.PoliceRoadRiot", "wait 1");
        Assert.Equal(distance, game.Text("DistanceCoverText"));
        // Each settings value is saved under its own key as soon as it is tapped.
        Assert.Equal((-10f, -30f, 3f), (PlayerPrefs.GetFloat("Sfx"), PlayerPrefs.GetFloat("Music"), PlayerPrefs.GetFloat("Sensitivity")));
        game.Tap("PlayUi.OnResume", "wait 1");
        Assert.Equal(1f, Time.timeScale);
        Assert.True(!game.Object("PausePanel").activeSelf && game.Object("PlayPanel").activeSelf);
        Assert.NotEqual(distance, game.Text("DistanceCoverText"));
    }

    [Fact]
    public void GameOverOffersAContinue_AnAdRevivesAndTheTimersEndGoesToTheResults()
    {
        using var game = Match();
        Die(game);
        Assert.True(game.Object("GameOverAdBtn").GetComponent<Button>().interactable);
        // An ad revive shows "resuming", counts one watched video, brings the car back with 2
        // health at normal time and turns its collider off.
        game.Tap("PlayUi.OnTimerAdClick", "wait 2.1");
        Assert.Equal("resuming . . .", game.Text("RewardedOrNotResultText"));
        Assert.Equal(1f, PlayerPrefs.GetFloat("TotalVideosWatch"));
        Assert.True(game.Object("Car1").activeSelf && game.Object("PlayerMovementSliderObj").activeSelf);
        Assert.Equal((1f, 2f), (Time.timeScale, Health(game).value));
        Assert.False(game.Object("Car1").GetComponent<BoxCollider2D>().enabled);
        game.Tap("wait 5");
        // The collider is back on within 5 seconds, which is how long the revive's protection
        // lasts.
        Assert.True(game.Object("Car1").GetComponent<BoxCollider2D>().enabled);

        Die(game);
        // A second death followed by the timer running out hides the timer and shows the results
        // panel with Home.
        game.Tap("AdTimer.OnAdTimeOver", "wait 2");
        Assert.False(game.Object("GameOverTimer").activeSelf);
        Assert.True(game.Object("GameOverPanelInner").activeSelf && game.Object("GameOverHomeBtn").activeSelf);
    }

    [Fact]
    public void ResultsAreCountedOnceAndSaved_SkippingCountsTheSame()
    {
        using var game = Match(() => PlayerPrefs.SetInt("HighScore", 50));
        game.Tap("wait 4");
        // One coin and 20 kill points are added by hand, so total = distance + 20 + 1.
        game.Find<PlayUi>().UpdatePlayCoins();
        game.Find<PlayUi>().UpdateKillScore(20);
        Die(game);
        // directResultShow skips the count-up. The figures are the same, and the skip button is
        // hidden.
        game.Tap("AdTimer.OnAdTimeOver", "PlayUi.directResultShow", "wait 3");
        int distance = int.Parse(game.Text("ResultDistanceCoverText").Split(' ')[0]);
        Assert.InRange(distance, 200, 300);
        Assert.Equal(("20", "1", (distance + 21).ToString()), (game.Text("ResultKillScoreText"), game.Text("ResultCoinsText"), game.Text("ResultTotalScoreText")));
        // The saved high score of 50 is replaced by the new total. Coins go 100 + 1, and level 1
        // stays because the total is under its target.
        Assert.Equal((distance + 21, distance + 21, 101, 1), (PlayerPrefs.GetInt("HighScore"), PlayerPrefs.GetInt("CurrentLevelScore"), PlayerPrefs.GetInt("TotalCoins"), PlayerPrefs.GetInt("Level")));
        Assert.Equal(((float)distance, 1f), (PlayerPrefs.GetFloat("TotalDistanceCover"), PlayerPrefs.GetFloat("TotalCoinsCollect")));
        Assert.False(game.Object("ResultSkipButton").activeSelf);
    }

    [Fact]
    public void RestartSpendsAKeyAndReplays_WithoutKeysAVideoRefillsThem_HomeGoesBack()
    {
        using var game = Match();
        Die(game);
        // Restart spends a key (4 → 3) and closes the game-over panel.
        game.Tap("AdTimer.OnAdTimeOver", "wait 2", "PlayUi.Restart", "wait 1.1");
        Assert.Equal(("Play", 3), (Engine.ActiveScene, PlayerPrefs.GetInt("TotalKeys")));
        Assert.False(game.Object("GameOverPanel").activeSelf);

        PlayerPrefs.SetInt("TotalKeys", 0);
        Die(game);
        game.Tap("AdTimer.OnAdTimeOver", "wait 2", "PlayUi.Restart");
        // With no keys, Restart opens the video panel instead of replaying.
        Assert.True(game.Object("watchVideoPanel").activeSelf);
        game.Tap("PlayUi.watchVideoForKeyinPlayUi", "wait 0.1");
        // The video refills keys to 5 and counts one watched video.
        Assert.Equal((5, 1f), (PlayerPrefs.GetInt("TotalKeys"), PlayerPrefs.GetFloat("TotalVideosWatch")));
        Assert.False(game.Object("watchVideoPanel").activeSelf);

        game.Tap("PlayUi.Home");
        // Going Home sets DialogBoxTime to 20.
        Assert.Equal(("Main", 20), (Engine.ActiveScene, PlayerPrefs.GetInt("DialogBoxTime")));
    }

    [Fact]
    public void EveryFourthGameOverAsksForARating()
    {
        using var game = Match(() =>
        {
            // A saved count of 3 makes this the fourth game over, which shows the dialog and
            // resets the count to 0.
            PlayerPrefs.SetInt("GameOverCount", 3);
            PlayerPrefs.SetString("IsActiveDialogBox", "No");
        });
        Die(game);
        Assert.True(game.Object("dialogBox").activeSelf);
        Assert.Equal((0, "Yes"), (PlayerPrefs.GetInt("GameOverCount"), PlayerPrefs.GetString("IsActiveDialogBox")));
        game.Tap("PlayUi.DialogBoxCross");
        Assert.False(game.Object("dialogBox").activeSelf);
        // Closing the dialog sets DialogBoxTime to 900 and IsActiveDialogBox back to "No".
        Assert.Equal((900, "No"), (PlayerPrefs.GetInt("DialogBoxTime"), PlayerPrefs.GetString("IsActiveDialogBox")));
        game.Tap("PlayUi.IsActiveDialogBox", "PlayUi.RateUsThroughDialogBox");
        Assert.False(game.Object("dialogBox").activeSelf);
        Assert.Equal("Yes", PlayerPrefs.GetString("IsActiveDialogBox"));
    }

    [Fact]
    public void EffectsGoAwayByThemselvesAndTheTurretFollowsTheCar()
    {
        using var game = Match();
        // Six effect prefabs are dropped at y 5. After 1.1 seconds only the first two are gone,
        // and by 2.1 seconds all six are.
        var effects = new[] { "vfx-explosion-toon", "ExplosionTank", "vfx-bulletImpact", "ExplosionSfx", "ScoreCanvas", "MissileLine" }.Select(n => Drop(n, 0f, 5f)).ToArray();
        game.Tap("wait 1.1");
        Assert.Equal(new[] { false, false, true, true, true, true }, effects.Select(e => e != null));
        game.Tap("wait 1");
        Assert.All(effects, e => Assert.True(e == null));

        game.Tap("PlayerSliderMovement.OnDown", "wait 0.5");
        // Holding fire spawns muzzle flashes, and they are gone within 3 seconds of letting go.
        Assert.Contains(Engine.Find<ParticleSystem>(), p => p.name == "MuzzleFlash(Clone)");
        game.Tap("PlayerSliderMovement.OnUp", "wait 3");
        Assert.DoesNotContain(Engine.Find<ParticleSystem>(), p => p.name == "MuzzleFlash(Clone)");

        game.Object("BigEnemyTank1").SetActive(true);
        game.Tap("PlayerSliderMovement.OnDown");
        game.Object("PlayerMovementSliderObj").GetComponent<Slider>().value = 2f;
        game.Tap("wait 0.5");
        // With the boss active and the car steered to x 2, the turret turns 8° about z. Only the
        // quaternions' z parts are compared.
        Assert.Equal(Quaternion.Euler(0f, 0f, 8f).z, game.Object("Turret").transform.rotation.z, 4);
    }
}
