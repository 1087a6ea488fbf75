/*
 * Drives the garage menu through a Session, tapping handlers by name ("Class.Method arg"), buttons
 * ("click name") or waits, then checking which objects are shown, what texts read and what the
 * save holds. Each test starts from a fresh save, which holds 100 coins and 5 diamonds. Restart
 * reloads while keeping what was already saved and layers any given pref values on top, so later
 * steps can afford what earlier ones could not. Most tests try a purchase the fresh save can't
 * afford, then repeat it funded, so each price is pinned by the balance before and after.
 */
using UnityEngine;
using Xunit;

/// <summary>The menu's garage: cars, drones, weapon and armour upgrades, paint and pickups.</summary>
public class GarageTests
{
    /// <summary>
    /// Visibility alone tells each step apart: the upgrade panel replaces the main panel, and the
    /// pickups, codex and car containers replace one another inside it.
    /// </summary>
    [Fact]
    public void GaragePanelsOpenAndClose()
    {
        using var game = new Session();
        game.Tap("MainUi.OnUpgradeCarPressed");
        Assert.True(game.Shown("UpgradeCarPanel"));
        Assert.False(game.Shown("MainPanel"));

        // Taps given in one call run in order, so the magnet description opens over the pickups
        // container that the first tap brought up.
        game.Tap("MainUi.OnUpgradePickupClick", "MainUi.ShowPickupsDecriptionPanel Magnet");
        Assert.True(game.Shown("UpgradePickupsContainer"));
        Assert.False(game.Shown("UpgradeCarContainer"));
        Assert.True(game.Shown("MagnetDecriptionPanel"));

        game.Tap("MainUi.ClosePickupsDecriptionPanel Magnet", "MainUi.OnUpgradeCodexClick");
        Assert.False(game.Shown("MagnetDecriptionPanel"));
        Assert.True(game.Shown("CodexContainer"));

        // The car container is switched back before DoneUpgrade closes the whole upgrade panel,
        // and it is still marked shown once the main panel returns.
        game.Tap("MainUi.OnUpgradeCarClick", "MainUi.DoneUpgrade");
        Assert.True(game.Shown("UpgradeCarContainer"));
        Assert.False(game.Shown("UpgradeCarPanel"));
        Assert.True(game.Shown("MainPanel"));
    }

    [Fact]
    public void BrowsingCarsWrapsAroundAndRewiresTheUpgradeMenu()
    {
        using var game = new Session();
        // Going down from index 0 wraps to index 13, the last of fourteen cars, whose price reads
        // 1400.
        game.Tap("MainUi.CarUpDown -1");
        Assert.True(game.Shown("Cars[13]"));
        Assert.False(game.Shown("Cars[0]"));
        Assert.Equal("1400", game.Text("CarCoinTextObj"));

        // Car 14 is not owned, so its main weapon asks to buy the car first.
        game.Tap("click mainWeaponButton");
        Assert.True(game.Shown("CarBuyPanel"));
        Assert.False(game.Shown("subMenu"));

        // One step up wraps back to index 0, car 1, which the fresh save owns, so its main weapon
        // opens the sub-menu at the level-2 price of 150 × (2 − 1) = 150.
        game.Tap("MainUi.CarUpDown 1", "click mainWeaponButton");
        Assert.True(game.Shown("Cars[0]"));
        Assert.True(game.Shown("subMenu"));
        Assert.Equal("150", game.Text("priceText"));
    }

    [Fact]
    public void BuyingACarSpendsDiamondsAndSelectsIt()
    {
        using var game = new Session();
        // Car 2 costs 200 diamonds, so the fresh 5 fall short, the gems panel opens and the
        // balance is untouched.
        game.Tap("MainUi.CarUpDown 1", "MainUi.PurchaseOrSelectCar");
        Assert.True(game.Shown("NotEnoughGemsPanel"));
        Assert.Equal(5, PlayerPrefs.GetInt("TotalDiamonds"));

        game.Restart(("TotalDiamonds", 300));
        // 300 − 200 = 100 diamonds. Car 2 becomes owned and current, and shows as MainCars[1], one
        // index below its number.
        game.Tap("MainUi.CarUpDown 1", "MainUi.PurchaseOrSelectCar");
        Assert.Equal(100, PlayerPrefs.GetInt("TotalDiamonds"));
        Assert.Equal("100", game.Text("diamondtext"));
        Assert.Equal("Yes", PlayerPrefs.GetString("CarNumber2Selected"));
        Assert.Equal(2, PlayerPrefs.GetInt("CurrentCar"));
        Assert.True(game.Shown("MainCars[1]"));

        // Selecting a car already owned costs nothing.
        game.Restart();
        // Car 1 and then car 2 are both owned after the earlier purchase, which Restart kept, so
        // selecting them spends nothing.
        game.Tap("MainUi.PurchaseOrSelectCar", "MainUi.CarUpDown 1", "MainUi.PurchaseOrSelectCar");
        Assert.Equal(100, PlayerPrefs.GetInt("TotalDiamonds"));
        Assert.Equal(2, PlayerPrefs.GetInt("CurrentCar"));
        Assert.True(game.Shown("MainCars[1]"));
    }

    [Fact]
    public void BrowsingDronesShowsEachPriceOnBothSides()
    {
        using var game = new Session();
        // Prices seen are 2000 at index 1, 3000 at index 2 and 10000 at index 9. Two steps down
        // from index 1 pass 0 and wrap to 9.
        game.Tap("MainUi.DroneUpDown 1");
        Assert.True(game.Shown("DroneUpgrades[1]"));
        Assert.Equal("2000", game.Text("DroneUpgradeBtnCoinTextObj"));
        game.Tap("MainUi.DroneUpDown -1", "MainUi.DroneUpDown -1");
        Assert.True(game.Shown("DroneUpgrades[9]"));
        Assert.Equal("10000", game.Text("DroneUpgradeBtnCoinTextObj"));

        // The right-side browser keeps its own index and its own price text, so two steps up from
        // 0 land on index 2.
        game.Tap("MainUi.DroneUpDownR 1", "MainUi.DroneUpDownR 1");
        Assert.True(game.Shown("DroneUpgradesR[2]"));
        Assert.Equal("3000", game.Text("DroneUpgradeBtnCoinTextObjR"));
    }

    [Fact]
    public void BuyingADroneSpendsCoinsAndSelectsIt()
    {
        using var game = new Session();
        // Drone 1 sits at index 0 and costs more than the fresh 100 coins, so its bought flag
        // stays "No".
        game.Tap("MainUi.PurchaseOrSelectDrone");
        Assert.True(game.Shown("NotEnoughCoinsPanel"));
        Assert.Equal("No", PlayerPrefs.GetString("DroneNumber1Upgraded"));

        game.Restart(("TotalCoins", 5000), ("RightDroneUnlocked", "Yes"));
        // Drone 1 on the left and right drone 2 together leave 5000 − 1000 − 2000 = 2000. Each
        // side saves its own bought flag and current index.
        game.Tap("MainUi.PurchaseOrSelectDrone", "MainUi.DroneUpDownR 1", "MainUi.PurchaseOrSelectDroneR");
        Assert.Equal("Yes", PlayerPrefs.GetString("DroneNumber1Upgraded"));
        Assert.Equal(1, PlayerPrefs.GetInt("CurrentDrone"));
        Assert.Equal("Yes", PlayerPrefs.GetString("DroneRNumber2Upgraded"));
        Assert.Equal(2, PlayerPrefs.GetInt("CurrentRDrone"));
        Assert.Equal(2000, PlayerPrefs.GetInt("TotalCoins"));
        Assert.Equal("2000", game.Text("MainTotalCoins"));
    }

    [Fact]
    public void UnlockingTheRightDroneSlotCostsTwoHundredDiamonds()
    {
        using var game = new Session();
        // The unlock needs 200 diamonds. With the fresh 5 nothing is saved, no diamonds go and the
        // lock image stays.
        game.Tap("MainUi.RightDroneUnlocked");
        Assert.NotEqual("Yes", PlayerPrefs.GetString("RightDroneUnlocked"));
        Assert.Equal(5, PlayerPrefs.GetInt("TotalDiamonds"));
        Assert.True(game.Shown("rLockedImage"));

        game.Restart(("TotalDiamonds", 250));
        // 250 − 200 = 50. The lock image gives way to the right drone's buy button.
        game.Tap("MainUi.RightDroneUnlocked");
        Assert.Equal("Yes", PlayerPrefs.GetString("RightDroneUnlocked"));
        Assert.Equal("50", game.Text("diamondtext"));
        Assert.False(game.Shown("rLockedImage"));
        Assert.True(game.Shown("RightDroneBuyButton"));
    }

    [Fact]
    public void UpgradingADroneBarCostsFiveHundredAndIsKeptOnBothSides()
    {
        using var game = new Session();
        // Both first drones are marked bought so their bars can be raised. Each bar step costs
        // 500, so two leave 2000 − 1000 = 1000, and each side's first bar reaches 0.2.
        game.Restart(("TotalCoins", 2000), ("DroneNumber1Upgraded", "Yes"), ("DroneRNumber1Upgraded", "Yes"));
        game.Tap("MainUi.upgradeDrone1", "MainUi.upgradeDrone1R");
        Assert.Equal(1000, PlayerPrefs.GetInt("TotalCoins"));
        Assert.Equal("1000", game.Text("UpgradeTotalCoins"));
        Assert.Equal(0.2f, PlayerPrefs.GetFloat("FirstFill"), 4);
        Assert.Equal(0.2f, PlayerPrefs.GetFloat("FirstFillR"), 4);

        // The right bars come back from the save as the left ones do.
        game.Restart(("TotalCoins", 300));
        // After the reload both d1 and d1R come back at 0.2. The 300 coins are then below the 500
        // a second bar needs.
        Assert.Equal(0.2f, game.Fill("d1"), 4);
        Assert.Equal(0.2f, game.Fill("d1R"), 4);
        game.Tap("MainUi.upgradeDrone2");
        Assert.True(game.Shown("NotEnoughCoinsPanel"));
        Assert.Equal(300, PlayerPrefs.GetInt("TotalCoins"));
    }

    [Fact]
    public void BothMainWeaponPathsMoveTheSameLevel()
    {
        using var game = new Session();
        // The fresh 100 coins are short of the level-2 price of 150, so the level stays at the
        // fresh save's 2.
        game.Tap("click mainWeaponButton", "click upgradeButton");
        Assert.True(game.Shown("NotEnoughCoinsPanel"));
        Assert.Equal(2, PlayerPrefs.GetInt("CurrentMainWeaponUpgrade"));

        game.Restart(("TotalCoins", 1000));
        // 1000 − 150 = 850. The level goes to 3 with a fill of 0.2, and the next price reads 150 ×
        // 2 = 300.
        game.Tap("click mainWeaponButton", "click upgradeButton");
        Assert.Equal(3, PlayerPrefs.GetInt("CurrentMainWeaponUpgrade"));
        Assert.Equal(0.2f, PlayerPrefs.GetFloat("MainWeaponLevel"), 4);
        Assert.Equal("300", game.Text("priceText"));
        Assert.Equal("850", game.Text("MainTotalCoins"));

        // The direct handler raises the same saved level: 850 − 300 = 550, level 4. Its button now
        // asks 450, and image index 3 (level − 1) shows.
        game.Tap("MainUi.UpgradeMainWeapon");
        Assert.Equal(4, PlayerPrefs.GetInt("CurrentMainWeaponUpgrade"));
        Assert.Equal(550, PlayerPrefs.GetInt("TotalCoins"));
        Assert.Equal("450", game.Text("MainWeaponUpgradeBtnText"));
        Assert.True(game.Shown("MainWeaponUpgrade[3]"));
    }

    [Fact]
    public void MainWeaponPricesFollowTheLevelAndStopAtTheTop()
    {
        using var game = new Session();
        game.Restart(("TotalCoins", 10000));
        game.Tap("click mainWeaponButton");
        int spent = 0;
        for (int level = 2; level <= 10; level++)
        {
            // Level n costs 150 × (n − 1), from 150 at level 2 to 1350 at level 10. The nine
            // upgrades total 150 × 45 = 6750, which leaves 3250.
            Assert.Equal((150 * (level - 1)).ToString(), game.Text("priceText"));
            spent += 150 * (level - 1);
            game.Tap("click upgradeButton");
        }
        Assert.Equal(10000 - spent, PlayerPrefs.GetInt("TotalCoins"));
        // After the top upgrade the level is 11 and the fill is full, so the sub-menu closes and
        // image index 10 shows.
        Assert.Equal(11, PlayerPrefs.GetInt("CurrentMainWeaponUpgrade"));
        Assert.Equal(1f, PlayerPrefs.GetFloat("MainWeaponLevel"));
        Assert.False(game.Shown("subMenu"));
        Assert.True(game.Shown("MainWeaponUpgrade[10]"));

        // At the top the button no longer opens the sub-menu, and no coins are taken.
        game.Tap("click mainWeaponButton");
        Assert.False(game.Shown("subMenu"));
        Assert.Equal(10000 - spent, PlayerPrefs.GetInt("TotalCoins"));
    }

    [Fact]
    public void UnlockingASideWeaponCostsThirtyFiveHundred()
    {
        using var game = new Session();
        // Until the side weapon is unlocked its button opens an unlock panel, and 3500 is beyond
        // the fresh 100.
        game.Tap("click sideWeaponButton");
        Assert.True(game.Shown("SideWeaponUnlockPanel"));
        game.Tap("MainUi.UpgradeSideWeapon");
        Assert.True(game.Shown("NotEnoughCoinsPanel"));
        Assert.Equal("No", PlayerPrefs.GetString("IsSideWeaponUpgraded"));

        game.Restart(("TotalCoins", 4000));
        // 4000 − 3500 = 500. The first side-pistol image shows and the unlock panel closes.
        game.Tap("click sideWeaponButton", "MainUi.UpgradeSideWeapon");
        Assert.Equal("Yes", PlayerPrefs.GetString("IsSideWeaponUpgraded"));
        Assert.Equal("500", game.Text("MainTotalCoins"));
        Assert.True(game.Shown("SidePistolsObj[0]"));
        Assert.False(game.Shown("SideWeaponUnlockPanel"));
    }

    [Fact]
    public void SideWeaponUpgradesOnBothPathsAndCarElevenHasPrices()
    {
        using var game = new Session();
        game.Restart(("TotalCoins", 1000), ("IsSideWeaponUpgraded", "Yes"));
        // Side-weapon levels use the main weapon's scale: 150 at level 2 (1000 → 850), then 300 at
        // level 3 (850 → 550) through the direct handler.
        game.Tap("click sideWeaponButton", "click upgradeButton");
        Assert.Equal(3, PlayerPrefs.GetInt("MainSideWeaponUpgrade"));
        Assert.Equal(850, PlayerPrefs.GetInt("TotalCoins"));
        Assert.Equal("300", game.Text("priceText"));

        game.Tap("MainUi.SideGunUpgrade1");
        Assert.Equal(4, PlayerPrefs.GetInt("MainSideWeaponUpgrade"));
        Assert.Equal(550, PlayerPrefs.GetInt("TotalCoins"));

        for (int level = 1; level <= 10; level++)
        {
            // The key joins the car number and the level with no separator. For level 10 it is
            // "MainSideWeapon1110UpgradeAmount", which must hold 1350; level 1 holds 0.
            Assert.Equal(150 * (level - 1), PlayerPrefs.GetInt("MainSideWeapon11" + level + "UpgradeAmount"));
        }
    }

    [Fact]
    public void UnlockingATopGunCostsFiveThousand()
    {
        using var game = new Session();
        game.Restart(("TotalCoins", 4999));
        // 4999 is one coin short of the 5000 unlock price. With 6000 the purchase leaves 1000.
        game.Tap("click cannonButton", "MainUi.UpgradeTopGun");
        Assert.True(game.Shown("NotEnoughCoinsPanel"));

        game.Restart(("TotalCoins", 6000));
        game.Tap("click cannonButton");
        Assert.True(game.Shown("topGunUnlockPanel"));
        game.Tap("MainUi.UpgradeTopGun");
        Assert.Equal("Yes", PlayerPrefs.GetString("IsTopGunUpgraded"));
        Assert.Equal(1000, PlayerPrefs.GetInt("TotalCoins"));
        Assert.True(game.Shown("TopMachineGunObj[0]"));
    }

    [Fact]
    public void TopGunUpgradesOnBothPathsUntilTheTop()
    {
        using var game = new Session();
        game.Restart(("TotalCoins", 1000), ("IsTopGunUpgraded", "Yes"));
        // The top gun costs 150 at level 2, as the main weapon does, so 1000 falls to 850.
        game.Tap("click cannonButton", "click upgradeButton");
        Assert.Equal(3, PlayerPrefs.GetInt("TopGunUpgrade"));
        Assert.Equal(850, PlayerPrefs.GetInt("TotalCoins"));

        // Leaving the sub-menu and coming back through OnTopGunClick shows its first level image.
        // TopGunUpgrade1 then raises the same saved level for 300.
        game.Tap("MainUi.BackFromSubMenu SubMenuTopGun", "MainUi.OnTopGunClick");
        Assert.True(game.Shown("SubTopGunUpgrade[0]"));
        game.Tap("MainUi.TopGunUpgrade1");
        Assert.Equal(4, PlayerPrefs.GetInt("TopGunUpgrade"));
        Assert.Equal(550, PlayerPrefs.GetInt("TotalCoins"));

        game.Restart();
        // Both top-gun fill images reload at 0.3 for level 4, in line with 0.2 at level 3 and 1 at
        // level 11 seen for the main weapon.
        Assert.Equal(0.3f, game.Fill("TopGunLevelFillImage"), 4);
        Assert.Equal(0.3f, game.Fill("SubTopGunLevelFillImage"), 4);

        // A top gun at the top level no longer opens its upgrade sub-menu.
        game.Restart(("TopGunUpgrade", 11), ("TopGunLevel", 1f));
        game.Tap("MainUi.OnTopGunClick");
        Assert.False(game.Shown("SubTopGunUpgrade[0]"));
    }

    [Fact]
    public void ArmourUpgradesOnBothPathsAtTheArmourPrice()
    {
        using var game = new Session();
        game.Restart(("TotalCoins", 400));
        // Armour at level 2 costs 150 (400 → 250), and reaching level 3 also raises the saved
        // maximum armour to 3.
        game.Tap("click armourButton", "click upgradeButton");
        Assert.Equal(3, PlayerPrefs.GetInt("CurrentArmorUpgrade"));
        Assert.Equal(3, PlayerPrefs.GetInt("PlayerMaxArmor"));
        Assert.Equal(250, PlayerPrefs.GetInt("TotalCoins"));

        // The level-3 armour price is more than the 250 left, so the level stays at 3.
        game.Tap("MainUi.UpgradeArmor");
        Assert.True(game.Shown("NotEnoughCoinsPanel"));
        Assert.Equal(3, PlayerPrefs.GetInt("CurrentArmorUpgrade"));

        // Car 2's armour costs 150 at level 2, less than its main weapon's 200.
        game.Restart(("TotalCoins", 180), ("CarNumber2Selected", "Yes"));
        // One step up reaches car 2. Its armour handler and its saved keys carry a "2" suffix: 180
        // − 150 = 30.
        game.Tap("MainUi.CarUpDown 1", "MainUi.UpgradeArmor2");
        Assert.Equal(3, PlayerPrefs.GetInt("CurrentArmorUpgrade2"));
        Assert.Equal(3, PlayerPrefs.GetInt("PlayerMaxArmor2"));
        Assert.Equal(30, PlayerPrefs.GetInt("TotalCoins"));

        // An unbought car's armour tap offers the car, whatever the armour's level.
        game.Restart(("CurrentArmorUpgrade3", 11));
        // Two steps up reach car 3, which is not owned. Even with its armour at the top level 11,
        // the tap opens the car's buy panel.
        game.Tap("MainUi.CarUpDown 1", "MainUi.CarUpDown 1", "MainUi.OnArmorClick3");
        Assert.True(game.Shown("CarBuyPanel"));
    }

    [Fact]
    public void ClosingASubMenuGivesBackTheCarNavigation()
    {
        using var game = new Session();
        game.Restart(("CarNumber2Selected", "Yes"));
        // While a sub-menu is open the car arrows are hidden, so the car can't change under it.
        // Closing the sub-menu brings back both arrows and the test-drive button.
        game.Tap("MainUi.CarUpDown 1", "click armourButton");
        Assert.True(game.Shown("subMenu"));
        Assert.False(game.Shown("UpCarButton"));

        game.Tap("MainUi.BackFromSubMenu SubMenuArmor");
        Assert.False(game.Shown("subMenu"));
        Assert.True(game.Shown("UpCarButton"));
        Assert.True(game.Shown("DownCarButton"));
        Assert.True(game.Shown("testDriveButton"));
    }

    [Fact]
    public void PaintsAreBoughtWithCoinsAndChosenFreeOnceOwned()
    {
        using var game = new Session();
        // Paint 3 costs 200, so the fresh 100 coins fail and it stays unbought.
        game.Tap("MainUi.OnPaintClick", "MainUi.UpgradeOrSelectPaint Paint3");
        Assert.True(game.Shown("NotEnoughCoinsPanel"));
        Assert.Equal("No", PlayerPrefs.GetString("IsPaint3Buy"));

        game.Restart(("TotalCoins", 300));
        // 300 − 200 = 100, and buying paint 3 also makes it the current paint.
        game.Tap("MainUi.OnPaintClick", "MainUi.UpgradeOrSelectPaint Paint3");
        Assert.Equal("Yes", PlayerPrefs.GetString("IsPaint3Buy"));
        Assert.Equal("Paint3", PlayerPrefs.GetString("CurrentPaint"));
        Assert.Equal(100, PlayerPrefs.GetInt("TotalCoins"));

        // Paints 1 and 3 are both owned, so switching between them is free and the last one tapped
        // becomes current.
        game.Tap("MainUi.UpgradeOrSelectPaint Paint1", "MainUi.UpgradeOrSelectPaint Paint3");
        Assert.Equal("Paint3", PlayerPrefs.GetString("CurrentPaint"));
        Assert.Equal(100, PlayerPrefs.GetInt("TotalCoins"));
    }

    [Fact]
    public void PickupUpgradesRaiseTheLevelAtTheirPrice()
    {
        using var game = new Session();
        // The fresh 100 coins can't pay for the magnet's next level.
        game.Tap("MainUi.UpgradeMagnetPickup");
        Assert.True(game.Shown("NotEnoughCoinsPanel"));

        game.Restart(("TotalCoins", 5600));
        // Two magnet steps from level 2 cost 600 together (5600 → 5000). The text reads one below
        // the saved level: "Level 3" for a stored 4.
        game.Tap("MainUi.UpgradeMagnetPickup", "MainUi.UpgradeMagnetPickup");
        Assert.Equal(4, PlayerPrefs.GetInt("CurrentMagnetPickupUpgrade"));
        Assert.Equal(5000, PlayerPrefs.GetInt("TotalCoins"));
        Assert.Equal("Level 3", game.Text("MagnetPickupUpgradeLevelText"));

        // Double coins from level 2 to 3 costs the whole remaining 5000 and shows the second fill
        // image.
        game.Tap("MainUi.UpgradeDoubleCoinsPickup");
        Assert.Equal(3, PlayerPrefs.GetInt("CurrentDoubleCoinsPickupUpgrade"));
        Assert.Equal(0, PlayerPrefs.GetInt("TotalCoins"));
        Assert.True(game.Shown("DoubleCoinsFillSecondImage"));
    }
}
