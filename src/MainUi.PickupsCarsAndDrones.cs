/*
 * Runs the shop screens of the menu: it buys levels of in-game pickups, lets the player browse,
 * buy or equip cars and two drone slots, and charges for a coin lucky draw. All state lives in
 * PlayerPrefs keys built from a name and a number: a pickup's level counter, prices per level or
 * item, ownership flags set to "Yes", and the equipped car and drone numbers. Balances are read
 * from and written straight back to those keys. Each public Upgrade or Purchase method checks the
 * balance and plays a buy or refuse sound. On success it updates the keys and then calls a private
 * Adjust method, or the matching browse method with a step of 0 so the panel redraws from the new
 * keys. The browse methods keep a 1-based index of the item shown, which wraps at its end and
 * selects both array entries and keys.
 */
using System;
using UnityEngine;
using UnityEngine.Analytics;
using UnityEngine.UI;
using Image = UnityEngine.UI.Image;
using Random = UnityEngine.Random;


public partial class MainUi : MonoBehaviour
{



    #region Pickup Upgrades


    /// <summary>
    /// Applies one paid Boost pickup level. The caller must already have checked that TotalCoins
    /// covers the price for the current counter, because this method subtracts without checking.
    /// </summary>
    private void AdjustBoostPickupUpgrade()
    {


        // The price is read with the counter's value before it is incremented, so the coins paid
        // are those of the level being left. For example, counter 3 charges the value stored under
        // "BoostPickup3UpgradeAmount".
        PlayerPrefs.SetInt("TotalCoins",
            PlayerPrefs.GetInt("TotalCoins") - PlayerPrefs.GetInt("BoostPickup" +
                                          PlayerPrefs.GetInt("CurrentBoostPickupUpgrade") + "UpgradeAmount"));

        SetAllTotalCoinTextsOfPanels();

        // Below 10 the counter steps up and the button shows the next price. At 10 there is
        // nothing further to buy, so the button is hidden and the counter is parked at 11 instead.
        if (PlayerPrefs.GetInt("CurrentBoostPickupUpgrade") < 10)
        {
            PlayerPrefs.SetInt("CurrentBoostPickupUpgrade", PlayerPrefs.GetInt("CurrentBoostPickupUpgrade") + 1);
            // The counter is read again after the increment, so with the counter now at 4 the
            // button shows the price stored under "BoostPickup4UpgradeAmount".
            BoostPickupUpgradeBtnText.text = PlayerPrefs.GetInt("BoostPickup" +
                                                                PlayerPrefs.GetInt("CurrentBoostPickupUpgrade") + "UpgradeAmount")
                .ToString();
        }
        else if (PlayerPrefs.GetInt("CurrentBoostPickupUpgrade") == 10)
        {
            BoostPickupUpgradeBtn.SetActive(false);
            PlayerPrefs.SetInt("CurrentBoostPickupUpgrade", 11);
        }


        // The float division turns the counter into a bar fraction. Counter 4 gives 0.4 - 0.1 =
        // 0.3, and the parked value 11 gives 1.1 - 0.1 = 1.0, a full bar.
        BoostPickupLevelFillImage.fillAmount = (((float) PlayerPrefs.GetInt("CurrentBoostPickupUpgrade") / 10) - 0.1f);


        // The shown level is one less than the counter, so counter 4 reads "Level 3" and 11 reads
        // "Level 10", matching the bar in tenths.
        BoostPickupUpgradeLevelText.text = "Level " +
                                           (PlayerPrefs.GetInt("CurrentBoostPickupUpgrade") - 1).ToString();

    }



    /// <summary>
    /// Buys the next Magnet pickup level if TotalCoins is at least the price stored for the current
    /// counter; an equal balance is enough. Otherwise it plays the refuse clip and hands over to
    /// NotEnoughCash. The analytics event is sent on both paths.
    /// </summary>
    public void UpgradeMagnetPickup()
    {


        if (PlayerPrefs.GetInt("TotalCoins") >= (PlayerPrefs.GetInt("MagnetPickup" +
            PlayerPrefs.GetInt("CurrentMagnetPickupUpgrade") + "UpgradeAmount")))
        {


            // The clip is assigned before Play, so the sound always matches the outcome of the
            // check above.
            BuyOrNOtAudioSource.clip = BuyClip;
            BuyOrNOtAudioSource.Play();

            Debug.Log("Bullet Upgraded");
            AdjustMagnetPickupUpgrade();
        }
        else
        {
            BuyOrNOtAudioSource.clip = NotBuyClip;
            BuyOrNOtAudioSource.Play();
            Debug.Log("Not Enough");
            NotEnoughCash();
        }

        Analytics.CustomEvent("UpgradeMagnetPickup");

    }


    /// <summary>
    /// Follows the same steps as the Boost version with the Magnet keys and widgets. It charges the
    /// current level's price, steps the counter or parks it at 11 after 10, then redraws the bar
    /// and the level label from the new counter.
    /// </summary>
    private void AdjustMagnetPickupUpgrade()
    {


        // No balance check happens here; UpgradeMagnetPickup has already compared TotalCoins with
        // this same key.
        PlayerPrefs.SetInt("TotalCoins",
            PlayerPrefs.GetInt("TotalCoins") - PlayerPrefs.GetInt("MagnetPickup" +
                                          PlayerPrefs.GetInt("CurrentMagnetPickupUpgrade") + "UpgradeAmount"));

        SetAllTotalCoinTextsOfPanels();

        if (PlayerPrefs.GetInt("CurrentMagnetPickupUpgrade") < 10)
        {
            PlayerPrefs.SetInt("CurrentMagnetPickupUpgrade", PlayerPrefs.GetInt("CurrentMagnetPickupUpgrade") + 1);
            MagnetPickupUpgradeBtnText.text = PlayerPrefs.GetInt("MagnetPickup" +
                                                                 PlayerPrefs.GetInt("CurrentMagnetPickupUpgrade") + "UpgradeAmount")
                .ToString();
         }
         else if (PlayerPrefs.GetInt("CurrentMagnetPickupUpgrade") == 10)
         {
             MagnetPickupUpgradeBtn.SetActive(false);
             PlayerPrefs.SetInt("CurrentMagnetPickupUpgrade", 11);
         }


        // Uses the same counter/10 - 0.1 mapping as the other pickups, so counter 2 shows a tenth
        // of the bar.
        MagnetPickupLevelFillImage.fillAmount = (((float) PlayerPrefs.GetInt("CurrentMagnetPickupUpgrade") / 10) - 0.1f);


         MagnetPickupUpgradeLevelText.text = "Level " +
                                             (PlayerPrefs.GetInt("CurrentMagnetPickupUpgrade") - 1).ToString();

    }



    /// <summary>
    /// Buys the next Double Bullets pickup level when TotalCoins reaches the price stored for its
    /// current counter. Otherwise it plays the refuse clip and calls NotEnoughCash. The analytics
    /// event fires either way.
    /// </summary>
    public void UpgradeDoubleBulletsPickup()
    {


        if (PlayerPrefs.GetInt("TotalCoins") >= (PlayerPrefs.GetInt("DoubleBulletsPickup" +
            PlayerPrefs.GetInt("CurrentDoubleBulletsPickupUpgrade") + "UpgradeAmount")))
        {


            BuyOrNOtAudioSource.clip = BuyClip;
            BuyOrNOtAudioSource.Play();

            Debug.Log("Bullet Upgraded");
            AdjustDoubleBulletsPickupUpgrade();
        }
        else
        {
            BuyOrNOtAudioSource.clip = NotBuyClip;
            BuyOrNOtAudioSource.Play();
            Debug.Log("Not Enough");
            NotEnoughCash();
        }

        Analytics.CustomEvent("UpgradeDoubleBulletsPickup");

    }


    /// <summary>
    /// Charges the Double Bullets price for the current counter, then raises the counter or, at 10,
    /// hides its button and parks it at 11. Finally it redraws the fill and the level text.
    /// </summary>
    private void AdjustDoubleBulletsPickupUpgrade()
    {


        PlayerPrefs.SetInt("TotalCoins",
            PlayerPrefs.GetInt("TotalCoins") - PlayerPrefs.GetInt("DoubleBulletsPickup" +
                                          PlayerPrefs.GetInt("CurrentDoubleBulletsPickupUpgrade") + "UpgradeAmount"));

        SetAllTotalCoinTextsOfPanels();

        if (PlayerPrefs.GetInt("CurrentDoubleBulletsPickupUpgrade") < 10)
        {
            PlayerPrefs.SetInt("CurrentDoubleBulletsPickupUpgrade", PlayerPrefs.GetInt("CurrentDoubleBulletsPickupUpgrade") + 1);
            DoubleBulletsPickupUpgradeBtnText.text = PlayerPrefs.GetInt("DoubleBulletsPickup" +
                                                                 PlayerPrefs.GetInt("CurrentDoubleBulletsPickupUpgrade") + "UpgradeAmount")
                .ToString();
         }
         else if (PlayerPrefs.GetInt("CurrentDoubleBulletsPickupUpgrade") == 10)
         {
             DoubleBulletsPickupUpgradeBtn.SetActive(false);
             PlayerPrefs.SetInt("CurrentDoubleBulletsPickupUpgrade", 11);
         }


        // For example, counter 10 before this call becomes 11, giving 1.1 - 0.1 = 1.0 and the
        // label "Level 10".
        DoubleBulletsPickupLevelFillImage.fillAmount = (((float) PlayerPrefs.GetInt("CurrentDoubleBulletsPickupUpgrade") / 10) - 0.1f);


         DoubleBulletsPickupUpgradeLevelText.text = "Level " +
                                                    (PlayerPrefs.GetInt("CurrentDoubleBulletsPickupUpgrade") - 1).ToString();

    }




    /// <summary>
    /// Buys the next TwoX pickup level when TotalCoins covers the price stored for its current
    /// counter; otherwise it plays the refuse clip and calls NotEnoughCash. The analytics event is
    /// logged on both paths.
    /// </summary>
    public void UpgradeTwoXPickup()
    {


        if (PlayerPrefs.GetInt("TotalCoins") >= (PlayerPrefs.GetInt("TwoXPickup" +
            PlayerPrefs.GetInt("CurrentTwoXPickupUpgrade") + "UpgradeAmount")))
        {


            BuyOrNOtAudioSource.clip = BuyClip;
            BuyOrNOtAudioSource.Play();

            Debug.Log("Bullet Upgraded");
            AdjustTwoXPickupUpgrade();
        }
        else
        {
            BuyOrNOtAudioSource.clip = NotBuyClip;
            BuyOrNOtAudioSource.Play();
            Debug.Log("Not Enough");
            NotEnoughCash();
        }

        Analytics.CustomEvent("UpgradeTwoXPickup");

    }


    /// <summary>
    /// Applies a paid TwoX pickup level with the same counter rules as the other pickups: pay the
    /// current level's price, increment below 10, park at 11 at 10, redraw.
    /// </summary>
    private void AdjustTwoXPickupUpgrade()
    {


        PlayerPrefs.SetInt("TotalCoins",
            PlayerPrefs.GetInt("TotalCoins") - PlayerPrefs.GetInt("TwoXPickup" +
                                          PlayerPrefs.GetInt("CurrentTwoXPickupUpgrade") + "UpgradeAmount"));

        SetAllTotalCoinTextsOfPanels();

        if (PlayerPrefs.GetInt("CurrentTwoXPickupUpgrade") < 10)
        {
            PlayerPrefs.SetInt("CurrentTwoXPickupUpgrade", PlayerPrefs.GetInt("CurrentTwoXPickupUpgrade") + 1);
            TwoXPickupUpgradeBtnText.text = PlayerPrefs.GetInt("TwoXPickup" +
                                                               PlayerPrefs.GetInt("CurrentTwoXPickupUpgrade") + "UpgradeAmount")
                .ToString();
        }
        else if (PlayerPrefs.GetInt("CurrentTwoXPickupUpgrade") == 10)
        {
            TwoXPickupUpgradeBtn.SetActive(false);
            PlayerPrefs.SetInt("CurrentTwoXPickupUpgrade", 11);
        }


        // Counter 6 gives 0.6 - 0.1 = 0.5, a half-filled bar labelled "Level 5".
        TwoXPickupLevelFillImage.fillAmount =
            (((float) PlayerPrefs.GetInt("CurrentTwoXPickupUpgrade") / 10) - 0.1f);


        TwoXPickupUpgradeLevelText.text = "Level " +
                                          (PlayerPrefs.GetInt("CurrentTwoXPickupUpgrade") - 1).ToString();
    }



    /// <summary>
    /// Buys the Double Coins pickup upgrade when TotalCoins reaches the price stored for its
    /// current counter. Otherwise it plays the refuse clip and calls NotEnoughCash. The analytics
    /// event fires either way.
    /// </summary>
    public void UpgradeDoubleCoinsPickup()
    {


        if (PlayerPrefs.GetInt("TotalCoins") >= (PlayerPrefs.GetInt("DoubleCoinsPickup" +
            PlayerPrefs.GetInt("CurrentDoubleCoinsPickupUpgrade") + "UpgradeAmount")))
        {


            BuyOrNOtAudioSource.clip = BuyClip;
            BuyOrNOtAudioSource.Play();

            Debug.Log("Bullet Upgraded");
            AdjustDoubleCoinsPickupUpgrade();
        }
        else
        {
            BuyOrNOtAudioSource.clip = NotBuyClip;
            BuyOrNOtAudioSource.Play();
            Debug.Log("Not Enough");
            NotEnoughCash();
        }

        Analytics.CustomEvent("UpgradeDoubleCoinsPickup");

    }


    

    /// <summary>
    /// Unlike the other pickups, this is a one-step purchase. After charging the price for the
    /// current counter it hides the buy button and shows a second fill image instead of setting a
    /// fill amount.
    /// </summary>
    private void AdjustDoubleCoinsPickupUpgrade()
    {

        PlayerPrefs.SetInt("TotalCoins",
            PlayerPrefs.GetInt("TotalCoins") - PlayerPrefs.GetInt("DoubleCoinsPickup" +
                                                                  PlayerPrefs.GetInt("CurrentDoubleCoinsPickupUpgrade") + "UpgradeAmount"));

        SetAllTotalCoinTextsOfPanels();
         DoubleCoinsPickupUpgradeBtn.SetActive(false);
         DoubleCoinsFillSecondImage.SetActive(true);        
         
         // A fixed 3 is written rather than an increment, so the label below always reads "Level
         // 2" whatever the counter held before.
         PlayerPrefs.SetInt("CurrentDoubleCoinsPickupUpgrade", 3);
         DoubleCoinsPickupUpgradeLevelText.text = "Level " +
                                                  (PlayerPrefs.GetInt("CurrentDoubleCoinsPickupUpgrade") - 1).ToString();

    }










    #endregion
    
    
    
    
    
    
    #region Cars, Drones And The Coin Lucky Draw
    
    

    /// <summary>
    /// Steps the car showroom by UporDown and redraws every car widget from PlayerPrefs; a step of
    /// 0 only redraws. Callers in this file pass 0 after changing ownership or the equipped car.
    /// </summary>
    public void CarUpDown(int UporDown)
    {

        // The old model is hidden before the index moves, because Cars is indexed by the 1-based
        // CurrentCarShowing minus one.
        Cars[CurrentCarShowing - 1].SetActive(false);
        CurrentCarShowing += UporDown;

        // The index wraps within 1 to 14: car 1 with a step of -1 becomes 0 and then 14, and car
        // 14 with +1 becomes 15 and then 1.
        if (CurrentCarShowing < 1)
        {
            CurrentCarShowing = 14;
        }

        if (CurrentCarShowing > 14)
        {
            CurrentCarShowing = 1;
        }

        Cars[CurrentCarShowing - 1].SetActive(true);

        // carsData shares the zero-based position with Cars, so both arrays must hold the cars in
        // the same order.
        CarData carData = carsData[CurrentCarShowing - 1];

        upgradeMenu.UpdateUI(
            carData.MainWeapon.LevelForFill,
            carData.SideWeapon.LevelForFill,
            carData.Cannon.LevelForFill,
            carData.Armour.LevelForFill
        );
        // These lambdas read the field CurrentCarShowing when clicked, not when registered. The
        // argument maps car 1 to 0 and any other car to its own number; for example, car 3 passes
        // 3.
        upgradeMenu.SetMainWeaponClickHandler(() => OnWeaponClick(CurrentCarShowing > 1 ? CurrentCarShowing : 0));
        upgradeMenu.SetSideWeaponClickHandler(() => OnSideWeaponClick(CurrentCarShowing > 1 ? CurrentCarShowing : 0));
        upgradeMenu.SetCannonClickHandler(() => OnTopGunClick(CurrentCarShowing > 1 ? CurrentCarShowing : 0));
        upgradeMenu.SetArmourClickHandler(() => OnArmorClick(CurrentCarShowing > 1 ? CurrentCarShowing : 0));

        // Each pass overwrites the arrow buttons' state. After all four loops the arrows follow
        // the last menu of the last non-empty array. carButton is only switched on here; its final
        // state is set near the end of the method.
        foreach (var MenuToCheck in SubMenuMainWeaponUpgrade)
        {
            if (MenuToCheck.activeInHierarchy == false)
            {
                UpCarButton.SetActive(true);
                DownCarButton.SetActive(true);
                carButton.SetActive(true);
                }
                else
                {
                    UpCarButton.SetActive(false);
                    DownCarButton.SetActive(false);
                }
            
        }
        
        
        foreach (var MenuToCheck in SubSideWeaponUpgrade)
        {
            if (MenuToCheck.activeInHierarchy == false)
            {
                UpCarButton.SetActive(true);
                DownCarButton.SetActive(true);
                carButton.SetActive(true);
                }
                else
                {
                    UpCarButton.SetActive(false);
                    DownCarButton.SetActive(false);
                }
            
        }
        
        
        foreach (var MenuToCheck in SubTopGunUpgrade)
        {
            if (MenuToCheck.activeInHierarchy == false)
            {
                UpCarButton.SetActive(true);
                DownCarButton.SetActive(true);
                carButton.SetActive(true);
                }
                else
                {
                    UpCarButton.SetActive(false);
                    DownCarButton.SetActive(false);
                }
            
        }
        
        
        foreach (var MenuToCheck in SubMenuArmorUpgrade)
        {
            if (MenuToCheck.activeInHierarchy == false)
            {
                UpCarButton.SetActive(true);
                DownCarButton.SetActive(true);
                carButton.SetActive(true);
                }
                else
                {
                    UpCarButton.SetActive(false);
                    DownCarButton.SetActive(false);
                }
            
        }



        // A stored "Yes" marks the car as owned: the price is hidden, the label reads "Select" and
        // there is no test drive.
        if (PlayerPrefs.GetString("CarNumber" + CurrentCarShowing + "Selected").Equals("Yes"))
        {
            CarCoinImage.SetActive(false);
            CarCoinTextObj.SetActive(false);
            CarSelectTextObj.SetActive(true);
            CarSelectTextObj.GetComponent<Text>().text = ("Select");
            testDriveButton.SetActive(false);
        }
        else
        {
            CarCoinImage.SetActive(true);
            CarCoinTextObj.SetActive(true);
            CarSelectTextObj.SetActive(false);
            // The price of an unowned car comes from "Car{n}UpgradedAmount", the same key
            // PurchaseOrSelectCar charges against the diamond balance.
            CarCoinTextObj.GetComponent<Text>().text = PlayerPrefs.GetInt("Car" + CurrentCarShowing + "UpgradedAmount")
                .ToString();

            // If Car already test driven
            if ((PlayerPrefs.GetString("TestDriveCar" + CurrentCarShowing).Equals("Yes")))
            {
                testDriveButton.SetActive(false);
            }
            else
            {
                // The test drive button uses the same last-wins loops as the arrows, so the last
                // menu checked decides whether it is shown.
                foreach (var MenuToCheck in SubMenuMainWeaponUpgrade)
                {
                    if (MenuToCheck.activeInHierarchy == false)
                    {
                        testDriveButton.SetActive(true);

                        }
                        else
                        {
                            testDriveButton.SetActive(false);
                        }
                    
                }
        
        
                foreach (var MenuToCheck in SubSideWeaponUpgrade)
                {
                    if (MenuToCheck.activeInHierarchy == false)
                    {
                        testDriveButton.SetActive(true);

                        }
                        else
                        {
                            testDriveButton.SetActive(false);
                        }
                    
                }
        
        
                foreach (var MenuToCheck in SubTopGunUpgrade)
                {
                    if (MenuToCheck.activeInHierarchy == false)
                    {
                        testDriveButton.SetActive(true);

                        }
                        else
                        {
                            testDriveButton.SetActive(false);
                        }
                    
                }
        
        
                foreach (var MenuToCheck in SubMenuArmorUpgrade)
                {
                    if (MenuToCheck.activeInHierarchy == false)
                    {
                        testDriveButton.SetActive(true);

                        }
                        else
                        {
                            testDriveButton.SetActive(false);
                        }

                    }
            }
            
        }


        // This runs last and overrides the earlier steps. For the equipped car the buy button and
        // test drive are hidden and the label becomes "Selected", while any other car gets its buy
        // or select button back.
        if (CurrentCarShowing == PlayerPrefs.GetInt("CurrentCar"))
        {
            carButton.SetActive(false);
            CarSelectTextObj.GetComponent<Text>().text = ("Selected");
            testDriveButton.SetActive(false);
            
        }
        else
        {
            carButton.SetActive(true);
        }



    }



    /// <summary>
    /// Steps the left drone slot by upordown and redraws its widgets; a step of 0 only redraws. It
    /// uses its own 1-based index, which wraps within 1 to 10.
    /// </summary>
    public void DroneUpDown(int upordown)
    {

        // The old preview is hidden before the index changes, because DroneUpgrades is indexed by
        // CurrentDroneShowing minus one.
        DroneUpgrades[CurrentDroneShowing - 1].SetActive(false);
        CurrentDroneShowing += upordown;
        // Both arrows are shown again on every step.
        UpDroneBtn.SetActive(true);
        DownDroneBtn.SetActive(true);

        // Wrapping example: drone 10 with +1 becomes 11 and then 1, and drone 1 with -1 becomes 0
        // and then 10.
        if (CurrentDroneShowing < 1)
        {
            CurrentDroneShowing = 10;
        }

        if (CurrentDroneShowing > 10)
        {
            CurrentDroneShowing = 1;

        }

        DroneUpgrades[CurrentDroneShowing - 1].SetActive(true);



        // Ownership of drone n is the "DroneNumber{n}Upgraded" flag equal to "Yes". Owned drones
        // show "Select" in place of a price.
        if (PlayerPrefs.GetString("DroneNumber" + CurrentDroneShowing + "Upgraded").Equals("Yes"))
        {
            DroneUpgradeBtnCoinImagObje.SetActive(false);
            DroneUpgradeBtnCoinTextObj.SetActive(false);
            DroneUpgradeBtnSelectTextObj.SetActive(true);
            DroneUpgradeBtnSelectTextObj.GetComponent<Text>().text = ("Select");

            // The chain maps the index to one of ten separate Drone fields. An owned drone's
            // object is switched off here and back on below only if it is the equipped one. The
            // object of an unowned drone is left as it is.
            if (CurrentDroneShowing == 1)
            {
                Drone1.SetActive(false);
            }
            else if (CurrentDroneShowing == 2)
            {
                Drone2.SetActive(false);
            }
            else if (CurrentDroneShowing == 3)
            {
                Drone3.SetActive(false);
            }
            else if (CurrentDroneShowing == 4)
            {
                Drone4.SetActive(false);
            }
            else if (CurrentDroneShowing == 5)
            {
                Drone5.SetActive(false);
            }
            else if (CurrentDroneShowing == 6)
            {
                Drone6.SetActive(false);
            }

            else if (CurrentDroneShowing == 7)
            {
                Drone7.SetActive(false);
            }
            else if (CurrentDroneShowing == 8)
            {
                Drone8.SetActive(false);
            }
            else if (CurrentDroneShowing == 9)
            {
                Drone9.SetActive(false);
            }
            else if (CurrentDroneShowing == 10)
            {
                Drone10.SetActive(false);
            }

        }
        else
        {
            DroneUpgradeBtnCoinImagObje.SetActive(true);
            DroneUpgradeBtnCoinTextObj.SetActive(true);
            DroneUpgradeBtnSelectTextObj.SetActive(false);
            // An unowned drone shows the price from "Drone{n}UpgradeAmount", the key
            // PurchaseOrSelectDrone charges in coins.
            DroneUpgradeBtnCoinTextObj.GetComponent<Text>().text = PlayerPrefs
                .GetInt("Drone" + CurrentDroneShowing + "UpgradeAmount")
                .ToString();
        }


        // For the equipped drone the label reads "Selected", the button stops taking clicks and
        // the left buy button is hidden. Any other drone gets a clickable button and the buy
        // button back.
        if (CurrentDroneShowing == PlayerPrefs.GetInt("CurrentDrone"))
        {
            DroneUpgradeBtnSelectTextObj.GetComponent<Text>().text = ("Selected");
            DroneUpgradeOrSelectBtn.interactable = false;
            LeftDroneBuyButton.SetActive(false);
            
            if (CurrentDroneShowing == 1)
            {
                Drone1.SetActive(true);
            }
            else if (CurrentDroneShowing == 2)
            {
                Drone2.SetActive(true);
            }
            else if (CurrentDroneShowing == 3)
            {
                Drone3.SetActive(true);
            }
            else if (CurrentDroneShowing == 4)
            {
                Drone4.SetActive(true);
            }
            else if (CurrentDroneShowing == 5)
            {
                Drone5.SetActive(true);
            }
            else if (CurrentDroneShowing == 6)
            {
                Drone6.SetActive(true);
            }
            else if (CurrentDroneShowing == 7)
            {
                Drone7.SetActive(true);
            }
            else if (CurrentDroneShowing == 8)
            {
                Drone8.SetActive(true);
            }
            else if (CurrentDroneShowing == 9)
            {
                Drone9.SetActive(true);
            }
            else if (CurrentDroneShowing == 10)
            {
                Drone10.SetActive(true);
            }

        }
        else
        {

            DroneUpgradeOrSelectBtn.interactable = true;
            LeftDroneBuyButton.SetActive(true);
        }






    }


    /// <summary>
    /// Mirrors DroneUpDown for the right drone slot. It uses a separate index, separate arrays and
    /// "R" keys, so both slots can be browsed independently. Unlike the left slot, it never changes
    /// the button's interactable flag.
    /// </summary>
    public void DroneUpDownR(int upordown)
    {

        DroneUpgradesR[CurrentDroneShowingR - 1].SetActive(false);
        CurrentDroneShowingR += upordown;
        UpDroneBtnR.SetActive(true);
        DownDroneBtnR.SetActive(true);

        if (CurrentDroneShowingR < 1)
        {
            CurrentDroneShowingR = 10;
        }

        if (CurrentDroneShowingR > 10)
        {
            CurrentDroneShowingR = 1;

        }

        DroneUpgradesR[CurrentDroneShowingR - 1].SetActive(true);

        

        // Ownership here is read from "DroneRNumber{n}Upgraded", kept apart from the left slot's
        // keys for the same n.
        if (PlayerPrefs.GetString("DroneRNumber" + CurrentDroneShowingR + "Upgraded").Equals("Yes"))
        {
            DroneUpgradeBtnCoinImagObjeR.SetActive(false);
            DroneUpgradeBtnCoinTextObjR.SetActive(false);
            DroneUpgradeBtnSelectTextObjR.SetActive(true);
            DroneUpgradeBtnSelectTextObjR.GetComponent<Text>().text = ("Select");

            // As on the left, an owned drone's object is switched off. Only the equipped one is
            // switched back on by the branch below.
            if (CurrentDroneShowingR == 1)
            {
                Drone1R.SetActive(false);
            }
            else if (CurrentDroneShowingR == 2)
            {
                Drone2R.SetActive(false);
            }
            else if (CurrentDroneShowingR == 3)
            {
                Drone3R.SetActive(false);
            }
            else if (CurrentDroneShowingR == 4)
            {
                Drone4R.SetActive(false);
            }
            else if (CurrentDroneShowingR == 5)
            {
                Drone5R.SetActive(false);
            }
            else if (CurrentDroneShowingR == 6)
            {
                Drone6R.SetActive(false);
            }

            else if (CurrentDroneShowingR == 7)
            {
                Drone7R.SetActive(false);
            }
            else if (CurrentDroneShowingR == 8)
            {
                Drone8R.SetActive(false);
            }
            else if (CurrentDroneShowingR == 9)
            {
                Drone9R.SetActive(false);
            }
            else if (CurrentDroneShowingR == 10)
            {
                Drone10R.SetActive(false);
            }

        }
        else
        {
            DroneUpgradeBtnCoinImagObjeR.SetActive(true);
            DroneUpgradeBtnCoinTextObjR.SetActive(true);
            DroneUpgradeBtnSelectTextObjR.SetActive(false);
            DroneUpgradeBtnCoinTextObjR.GetComponent<Text>().text = PlayerPrefs
                .GetInt("DroneR" + CurrentDroneShowingR + "UpgradeAmount")
                .ToString();
        }


        // The equipped right drone is stored under "CurrentRDrone". Matching it hides
        // RightDroneBuyButton and shows "Selected".
        if (CurrentDroneShowingR == PlayerPrefs.GetInt("CurrentRDrone"))
        {
            DroneUpgradeBtnSelectTextObjR.GetComponent<Text>().text = ("Selected");
            RightDroneBuyButton.SetActive(false);
            
            if (CurrentDroneShowingR == 1)
            {
                Drone1R.SetActive(true);
            }
            else if (CurrentDroneShowingR == 2)
            {
                Drone2R.SetActive(true);
            }
            else if (CurrentDroneShowingR == 3)
            {
                Drone3R.SetActive(true);
            }
            else if (CurrentDroneShowingR == 4)
            {
                Drone4R.SetActive(true);
            }
            else if (CurrentDroneShowingR == 5)
            {
                Drone5R.SetActive(true);
            }
            else if (CurrentDroneShowingR == 6)
            {
                Drone6R.SetActive(true);
            }
            else if (CurrentDroneShowingR == 7)
            {
                Drone7R.SetActive(true);
            }
            else if (CurrentDroneShowingR == 8)
            {
                Drone8R.SetActive(true);
            }
            else if (CurrentDroneShowingR == 9)
            {
                Drone9R.SetActive(true);
            }
            else if (CurrentDroneShowingR == 10)
            {
                Drone10R.SetActive(true);
            }

        }
        else
        {
            RightDroneBuyButton.SetActive(true);
        }





    }

    /// <summary>
    /// Equips the shown car if it is owned, or else buys it with diamonds and equips it. The
    /// analytics event is sent before either path runs.
    /// </summary>
    public void PurchaseOrSelectCar()
    {
        
        Analytics.CustomEvent("PurchaseOrSelectCar");

        if (PlayerPrefs.GetString("CarNumber" + CurrentCarShowing + "Selected").Equals("Yes"))
        {
            PlayerPrefs.SetInt("CurrentCar", CurrentCarShowing);
            // CurrentCar is written before the redraw, so CarUpDown(0) sees this car as equipped,
            // hides its button and shows "Selected".
            CarUpDown(0);
            BuyOrNOtAudioSource.clip = BuyClip;
            BuyOrNOtAudioSource.Play();
            // Every main car is hidden and then only the equipped one is shown. MainCars is
            // indexed by CurrentCar minus one, matching the 1-based numbering.
            foreach (var MainCar in MainCars)
            {
                MainCar.SetActive(false);
            }

            MainCars[PlayerPrefs.GetInt("CurrentCar") - 1].SetActive(true);

        }
        else
        {
            // Cars are paid in TotalDiamonds, and an equal balance is enough: with 50 diamonds, a
            // car priced 50 is bought, leaving 0.
            if ((PlayerPrefs.GetInt("Car" + CurrentCarShowing + "UpgradedAmount") <=
                 PlayerPrefs.GetInt("TotalDiamonds")))
            {

                PlayerPrefs.SetInt("TotalDiamonds", PlayerPrefs.GetInt("TotalDiamonds") -
                                                    PlayerPrefs.GetInt("Car" + CurrentCarShowing +
                                                        "UpgradedAmount"));
                // The diamond label is set directly here, because SetAllTotalCoinTextsOfPanels is
                // only used in this file after coin changes.
                diamondtext.text = PlayerPrefs.GetInt("TotalDiamonds").ToString();
                // The owned flag and CurrentCar are set before the redraw so the panel comes back
                // already showing "Selected".
                PlayerPrefs.SetString("CarNumber" + CurrentCarShowing + "Selected", "Yes");
                PlayerPrefs.SetInt("CurrentCar", CurrentCarShowing);
                CarUpDown(0);
                BuyOrNOtAudioSource.clip = BuyClip;
                BuyOrNOtAudioSource.Play();
                foreach (var MainCar in MainCars)
                {
                    MainCar.SetActive(false);
                }

                MainCars[PlayerPrefs.GetInt("CurrentCar") - 1].SetActive(true);
            }
            else
            {
                // The gems panel opens and the CarSwipeScript object is disabled at the same time.
                // CloseNotEnoughGemsPanel reverses both.
                NotEnoughGemsPanel.SetActive(true);
                CarSwipeScript.SetActive(false);
                BuyOrNOtAudioSource.clip = NotBuyClip;
                BuyOrNOtAudioSource.Play();

            }

        }

    }


    /// <summary>
    /// Undoes the refusal state set by PurchaseOrSelectCar: it turns swiping back on and hides the
    /// gems panel.
    /// </summary>
    public void CloseNotEnoughGemsPanel()
    {
        CarSwipeScript.SetActive(true);
        NotEnoughGemsPanel.SetActive(false);

    }



    /// <summary>
    /// Equips the shown left-slot drone if it is owned, or else buys it with coins and equips it.
    /// </summary>
    public void PurchaseOrSelectDrone()
    {
        Analytics.CustomEvent("PurchaseOrSelectDrone");
        
        if (PlayerPrefs.GetString("DroneNumber" + CurrentDroneShowing + "Upgraded").Equals("Yes"))
        {
            PlayerPrefs.SetInt("CurrentDrone", CurrentDroneShowing);
            DroneUpDown(0);
            BuyOrNOtAudioSource.clip = BuyClip;
            BuyOrNOtAudioSource.Play();

        }
        else
        {
            // Drones are paid in TotalCoins, and an equal balance suffices: 300 coins buy a drone
            // priced 300, leaving 0.
            if ((PlayerPrefs.GetInt("Drone" + CurrentDroneShowing + "UpgradeAmount") <=
                 PlayerPrefs.GetInt("TotalCoins")))
            {

                PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") -
                                                 PlayerPrefs.GetInt("Drone" + CurrentDroneShowing +
                                                                    "UpgradeAmount"));
                // The keys are written before the coin labels and DroneUpDown(0) run, so both
                // redraw from the new state.
                PlayerPrefs.SetString("DroneNumber" + CurrentDroneShowing + "Upgraded", "Yes");
                PlayerPrefs.SetInt("CurrentDrone", CurrentDroneShowing);
                SetAllTotalCoinTextsOfPanels();
                DroneUpDown(0);
                BuyOrNOtAudioSource.clip = BuyClip;
                BuyOrNOtAudioSource.Play();
            }
            else
            {
                // The coins panel is opened and left open. Nothing in this method hides it again.
                NotEnoughCoinsPanel.SetActive(true);
                BuyOrNOtAudioSource.clip = NotBuyClip;
                BuyOrNOtAudioSource.Play();

            }

        }

    }


    /// <summary>
    /// Same flow as PurchaseOrSelectDrone for the right slot. It uses the "DroneR" price key, the
    /// "DroneRNumber" owned flag and "CurrentRDrone" as the equipped number, and spends the same
    /// TotalCoins balance.
    /// </summary>
    public void PurchaseOrSelectDroneR()
    {
        Analytics.CustomEvent("PurchaseOrSelectDroneR");
        
        if (PlayerPrefs.GetString("DroneRNumber" + CurrentDroneShowingR + "Upgraded").Equals("Yes"))
        {
            PlayerPrefs.SetInt("CurrentRDrone", CurrentDroneShowingR);
            DroneUpDownR(0);
            BuyOrNOtAudioSource.clip = BuyClip;
            BuyOrNOtAudioSource.Play();

        }
        else
        {
            if ((PlayerPrefs.GetInt("DroneR" + CurrentDroneShowingR + "UpgradeAmount") <=
                 PlayerPrefs.GetInt("TotalCoins")))
            {

                PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") -
                                                 PlayerPrefs.GetInt("DroneR" + CurrentDroneShowingR +
                                                                    "UpgradeAmount"));
                PlayerPrefs.SetString("DroneRNumber" + CurrentDroneShowingR + "Upgraded", "Yes");
                PlayerPrefs.SetInt("CurrentRDrone", CurrentDroneShowingR);
                SetAllTotalCoinTextsOfPanels();
                DroneUpDownR(0);
                BuyOrNOtAudioSource.clip = BuyClip;
                BuyOrNOtAudioSource.Play();
            }
            else
            {
                NotEnoughCoinsPanel.SetActive(true);
                BuyOrNOtAudioSource.clip = NotBuyClip;
                BuyOrNOtAudioSource.Play();

            }

        }

    }



    /// <summary>
    /// Charges a fixed 200 coins for a lucky draw, then starts the draw coroutine; for example, 250
    /// coins leave 50. A shorter balance opens the coins panel and plays the refuse clip.
    /// </summary>
    public void LuckyDrawByCoins()
    {
        if (PlayerPrefs.GetInt("TotalCoins") >= 200)
        {
            PlayerPrefs.SetInt("TotalCoins",
                PlayerPrefs.GetInt("TotalCoins") - 200);
            SetAllTotalCoinTextsOfPanels();
            // The static flag is set before the coroutine starts, so it already holds true when
            // the coroutine's first step runs. StartCoroutine with a string finds the method by
            // name on this component.
            GameManager.IsLuckyDrawCoins = true;
            StartCoroutine("ProcessLuckyDraw");
        
        }
        else
        {
            NotEnoughCoinsPanel.SetActive(true);
            BuyOrNOtAudioSource.clip = NotBuyClip;
            BuyOrNOtAudioSource.Play();
        }
        
        // The analytics event is sent whether or not the draw was paid for.
        Analytics.CustomEvent("LuckyDrawByCoins");

    }




    #endregion

    
    
    
    
}
