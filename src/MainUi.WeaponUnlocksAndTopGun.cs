/*
 * Handles paid weapon purchases on the garage menu for cars numbered 1 to 14, with coins, flags
 * and levels all kept in PlayerPrefs. The side weapon and top gun unlocks charge a flat price and
 * write a per-car "Yes" flag. They then refresh that car's two fill images, enable the car's
 * weapon object and close the submenu. Top gun levels are bought in two ways: OnTopGunClick opens
 * a shared submenu whose callback calls TopGunUpgrade on in-memory CarData, while TopGunUpgrade1
 * to TopGunUpgrade4 keep level and price in PlayerPrefs. CurrentCarShowing, a 1-based car number,
 * decides which keys, images and objects each unlock touches.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Analytics;
using Debug= UnityEngine.Debug;

public partial class MainUi : MonoBehaviour {
 /// <summary>
 /// Unlocks the side weapon for the car in CurrentCarShowing for a flat 3500 coins. The balance is
 /// checked once up front, but the deduction happens inside each per-car branch, so every branch
 /// repeats the same subtract-then-refresh steps before writing its own flag.
 /// </summary>
 public void UpgradeSideWeapon()
  {
   // An exact balance of 3500 passes the check and leaves 0 coins.
   if (PlayerPrefs.GetInt ("TotalCoins") >= 3500) {
    //Payment Successful
    BuyOrNOtAudioSource.clip = BuyClip;
    BuyOrNOtAudioSource.Play ();
    SideWeaponUnlockPanel.SetActive (false);
    // Car 1 uses the unsuffixed keys IsSideWeaponUpgraded and SideWeaponLevel and the unnumbered
    // images; cars 2 to 14 append their number, so car 5 writes IsSideWeaponUpgraded5 and reads
    // SideWeaponLevel5.
    if (CurrentCarShowing == 1) {
     PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt ("TotalCoins") - 3500);
     // Refreshes the coin labels right after the write so every panel shows the reduced balance.
     SetAllTotalCoinTextsOfPanels ();
     PlayerPrefs.SetString ("IsSideWeaponUpgraded", "Yes");
     // The fill bars are read back from the stored level rather than changed, because unlocking
     // does not alter the level itself.
     SideWeaponLevelFillImage.fillAmount = PlayerPrefs.GetFloat ("SideWeaponLevel");
     SubSideWeaponLevelFillImage.fillAmount = PlayerPrefs.GetFloat ("SideWeaponLevel");
    } else if (CurrentCarShowing == 2) {
     PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt ("TotalCoins") - 3500);
     SetAllTotalCoinTextsOfPanels ();
     PlayerPrefs.SetString ("IsSideWeaponUpgraded2", "Yes");
     SideWeaponLevelFillImage2.fillAmount = PlayerPrefs.GetFloat ("SideWeaponLevel2");
     SubSideWeaponLevelFillImage2.fillAmount = PlayerPrefs.GetFloat ("SideWeaponLevel2");
    } else if (CurrentCarShowing == 3) {
     PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt ("TotalCoins") - 3500);
     SetAllTotalCoinTextsOfPanels ();
     PlayerPrefs.SetString ("IsSideWeaponUpgraded3", "Yes");
     SideWeaponLevelFillImage3.fillAmount = PlayerPrefs.GetFloat ("SideWeaponLevel3");
     SubSideWeaponLevelFillImage3.fillAmount = PlayerPrefs.GetFloat ("SideWeaponLevel3");
    } else if (CurrentCarShowing == 4) {
     PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt ("TotalCoins") - 3500);
     SetAllTotalCoinTextsOfPanels ();
     PlayerPrefs.SetString ("IsSideWeaponUpgraded4", "Yes");
     SideWeaponLevelFillImage4.fillAmount = PlayerPrefs.GetFloat ("SideWeaponLevel4");
     SubSideWeaponLevelFillImage4.fillAmount = PlayerPrefs.GetFloat ("SideWeaponLevel4");
    } else if (CurrentCarShowing == 5) {
     PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt ("TotalCoins") - 3500);
     SetAllTotalCoinTextsOfPanels ();
     PlayerPrefs.SetString ("IsSideWeaponUpgraded5", "Yes");
     SideWeaponLevelFillImage5.fillAmount = PlayerPrefs.GetFloat ("SideWeaponLevel5");
     SubSideWeaponLevelFillImage5.fillAmount = PlayerPrefs.GetFloat ("SideWeaponLevel5");
    } else if (CurrentCarShowing == 6) {
     PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt ("TotalCoins") - 3500);
     SetAllTotalCoinTextsOfPanels ();
     PlayerPrefs.SetString ("IsSideWeaponUpgraded6", "Yes");
     SideWeaponLevelFillImage6.fillAmount = PlayerPrefs.GetFloat ("SideWeaponLevel6");
     SubSideWeaponLevelFillImage6.fillAmount = PlayerPrefs.GetFloat ("SideWeaponLevel6");
    } else if (CurrentCarShowing == 7) {
     PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt ("TotalCoins") - 3500);
     SetAllTotalCoinTextsOfPanels ();
     PlayerPrefs.SetString ("IsSideWeaponUpgraded7", "Yes");
     SideWeaponLevelFillImage7.fillAmount = PlayerPrefs.GetFloat ("SideWeaponLevel7");
     SubSideWeaponLevelFillImage7.fillAmount = PlayerPrefs.GetFloat ("SideWeaponLevel7");
    } else if (CurrentCarShowing == 8) {
     PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt ("TotalCoins") - 3500);
     SetAllTotalCoinTextsOfPanels ();
     PlayerPrefs.SetString ("IsSideWeaponUpgraded8", "Yes");
     SideWeaponLevelFillImage8.fillAmount = PlayerPrefs.GetFloat ("SideWeaponLevel8");
     SubSideWeaponLevelFillImage8.fillAmount = PlayerPrefs.GetFloat ("SideWeaponLevel8");
    } else if (CurrentCarShowing == 9) {
     PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt ("TotalCoins") - 3500);
     SetAllTotalCoinTextsOfPanels ();
     PlayerPrefs.SetString ("IsSideWeaponUpgraded9", "Yes");
     SideWeaponLevelFillImage9.fillAmount = PlayerPrefs.GetFloat ("SideWeaponLevel9");
     SubSideWeaponLevelFillImage9.fillAmount = PlayerPrefs.GetFloat ("SideWeaponLevel9");
    } else if (CurrentCarShowing == 10) {
     PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt ("TotalCoins") - 3500);
     SetAllTotalCoinTextsOfPanels ();
     PlayerPrefs.SetString ("IsSideWeaponUpgraded10", "Yes");
     SideWeaponLevelFillImage10.fillAmount = PlayerPrefs.GetFloat ("SideWeaponLevel10");
     SubSideWeaponLevelFillImage10.fillAmount = PlayerPrefs.GetFloat ("SideWeaponLevel10");
    } else if (CurrentCarShowing == 11) {
     PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt ("TotalCoins") - 3500);
     SetAllTotalCoinTextsOfPanels ();
     PlayerPrefs.SetString ("IsSideWeaponUpgraded11", "Yes");
     SideWeaponLevelFillImage11.fillAmount = PlayerPrefs.GetFloat ("SideWeaponLevel11");
     SubSideWeaponLevelFillImage11.fillAmount = PlayerPrefs.GetFloat ("SideWeaponLevel11");
    } else if (CurrentCarShowing == 12) {
     PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt ("TotalCoins") - 3500);
     SetAllTotalCoinTextsOfPanels ();
     PlayerPrefs.SetString ("IsSideWeaponUpgraded12", "Yes");
     SideWeaponLevelFillImage12.fillAmount = PlayerPrefs.GetFloat ("SideWeaponLevel12");
     SubSideWeaponLevelFillImage12.fillAmount = PlayerPrefs.GetFloat ("SideWeaponLevel12");
    } else if (CurrentCarShowing == 13) {
     PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt ("TotalCoins") - 3500);
     SetAllTotalCoinTextsOfPanels ();
     PlayerPrefs.SetString ("IsSideWeaponUpgraded13", "Yes");
     SideWeaponLevelFillImage13.fillAmount = PlayerPrefs.GetFloat ("SideWeaponLevel13");
     SubSideWeaponLevelFillImage13.fillAmount = PlayerPrefs.GetFloat ("SideWeaponLevel13");
    } else if (CurrentCarShowing == 14) {
     PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt ("TotalCoins") - 3500);
     SetAllTotalCoinTextsOfPanels ();
     PlayerPrefs.SetString ("IsSideWeaponUpgraded14", "Yes");
     SideWeaponLevelFillImage14.fillAmount = PlayerPrefs.GetFloat ("SideWeaponLevel14");
     SubSideWeaponLevelFillImage14.fillAmount = PlayerPrefs.GetFloat ("SideWeaponLevel14");
    }

    // Weapon objects are zero-based while car numbers start at 1, so car 1 enables element 0 and
    // car 14 enables element 13.
    SidePistolsObj [CurrentCarShowing - 1].SetActive(true);

    // Closes the side weapon submenu after a successful unlock; the failure path leaves the
    // submenu open and defers to NotEnoughCash.
    BackFromSubMenu ("SubMenuSideWeapon");
   } else {
    //Insufficient cash
    BuyOrNOtAudioSource.clip = NotBuyClip;
    BuyOrNOtAudioSource.Play ();
    Debug.Log ("Not Enough");
    // No coins or flags change on this path.
    NotEnoughCash ();
   }
   // Logged whether or not the purchase succeeded.
   Analytics.CustomEvent ("UpgradeSideWeapon");
  }

  /// <summary>
  /// Entry point for a car's top gun button, where index picks both the CarData entry and the
  /// unlock flag key. Depending on whether the shown car is selected and its gun unlocked, it opens
  /// the upgrade submenu, the unlock panel or the car purchase panel.
  /// </summary>
  public void OnTopGunClick(int index)
  {

      // Index 0 and index 1 both map to carsData[0]; from 1 upward the array is read one below the
      // index, so index 4 reads carsData[3].
      CarData data = carsData[index <= 0 ? index : index - 1];

      string key;

      // Index 0 uses the unsuffixed key IsTopGunUpgraded, and any positive index appends its
      // number, so index 4 checks IsTopGunUpgraded4.
      if(index <= 0)
      {
          key = "IsTopGunUpgraded";
      }else
      {
          key = "IsTopGunUpgraded" + index;
      }


      // The selected check looks at CurrentCarShowing, not index; CurrentCarShowing 3 reads
      // CarNumber3Selected, and any value other than "Yes" sends the player to the car purchase
      // panel.
      if (PlayerPrefs.GetString("CarNumber" + CurrentCarShowing.ToString() + "Selected").Equals("Yes"))
      {

          // Only the exact string "Yes" counts as unlocked, so a key that was never written fails
          // this test and shows topGunUnlockPanel.
          if (PlayerPrefs.GetString(key).Equals("Yes"))
          {
              //its unlocked

              if (data.Cannon.UpgradeLevel <= 10)
              {

                  // Reached only while UpgradeLevel is 10 or less; TopGunUpgrade moves it to 11
                  // after the last purchase, and from then on this branch is skipped.
                  subMenu.gameObject.SetActive(true);

                  // Fills the submenu with the current price, icon and fill level; the delegate
                  // captures index, so the submenu's action calls TopGunUpgrade for the same car
                  // data that was shown.
                  subMenu.SetData("",
                          data.Cannon.UpgradeAmount.ToString(),
                          data.Cannon.UpgradeIcon,
                          data.Cannon.LevelForFill,
                          0,
                          delegate {
                              TopGunUpgrade (index);
                          }
                      );



                  // Hides the test drive, car and car-switching controls while the submenu is
                  // open, so the shown car cannot be changed from these buttons during the
                  // upgrade.
                  testDriveButton.SetActive(false);
                  carButton.SetActive(false);
                  UpCarButton.SetActive(false);
                  DownCarButton.SetActive(false);
                  CarSwipeScript.SetActive(false);
                  
              }else{

                // Maxed gun: plays the buy clip without opening anything or charging coins.
                BuyOrNOtAudioSource.clip = BuyClip;
                BuyOrNOtAudioSource.Play ();


              }

          }
          else
          {
              // Not yet unlocked; UpgradeTopGun hides this same panel after a successful unlock.
              topGunUnlockPanel.SetActive(true);

          }



      }else{
          // Car not selected: shows the car purchase panel and plays the refusal clip.
          CarBuyPanel.SetActive (true);
          BuyOrNOtAudioSource.clip = NotBuyClip;
          BuyOrNOtAudioSource.Play ();
      }
      Analytics.CustomEvent ("OnTopGunClick");
  }

  /// <summary>
  /// Buys one top gun level for the carsData entry, which is chosen from index the same way
  /// OnTopGunClick chooses it, and charges the entry's current Cannon.UpgradeAmount.
  /// </summary>
  public void TopGunUpgrade (int index) {

      CarData data = carsData[index <= 0 ? index : index - 1];

        // With too few coins nothing changes and no sound plays; only the analytics event below is
        // sent.
        if (PlayerPrefs.GetInt ("TotalCoins") >= data.Cannon.UpgradeAmount) {

            //Purchase Completed
            PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt ("TotalCoins") - data.Cannon.UpgradeAmount);
            SetAllTotalCoinTextsOfPanels ();

            //Increase Upgrade Levels

            if (data.Cannon.UpgradeLevel < 10) {
                // Each level adds 0.1 to the fill, so level 4 with fill 0.4 becomes level 5 with
                // fill 0.5.
                data.Cannon.UpgradeLevel += 1;
                data.Cannon.LevelForFill += 0.1f;
            } else if (data.Cannon.UpgradeLevel == 10) {
                // The last step sets the fill to exactly 1.0f instead of adding again, so rounding
                // from repeated 0.1f additions cannot leave the bar short; level 11 is the value
                // OnTopGunClick treats as maxed.
                data.Cannon.LevelForFill = 1.0f;
                data.Cannon.UpgradeLevel = 11;
                // Closes the submenu at max level; the SetData call below still runs afterwards.
                BackFromSubMenu ("SubMenuTopGun");
            }



            // Refreshes the submenu with the new fill and price, passing null as the action where
            // OnTopGunClick passed its delegate.
            subMenu.SetData("",
                            data.Cannon.UpgradeAmount.ToString(),
                            data.Cannon.UpgradeIcon,
                            data.Cannon.LevelForFill,
                            0,
                            null);

            // Mirrors the new fill into upgradeMenu's cannon value.
            upgradeMenu.CanonFill = data.Cannon.LevelForFill;

        }

        // The event name is TopGunUpgrade1 for every index, the same name that TopGunUpgrade1
        // logs.
        Analytics.CustomEvent ("TopGunUpgrade1");
       
    }

    /// <summary>
    /// Unlocks the top gun for CurrentCarShowing for a flat 5000 coins, following the pattern of
    /// UpgradeSideWeapon. Each branch deducts coins, writes the car's IsTopGunUpgraded flag and
    /// refreshes its two fill images from the stored TopGunLevel value.
    /// </summary>
    public void UpgradeTopGun() {
        if (PlayerPrefs.GetInt("TotalCoins") >= 5000) {
            //Payment Successful
            BuyOrNOtAudioSource.clip = BuyClip;
            BuyOrNOtAudioSource.Play();
            topGunUnlockPanel.SetActive(false);
            // Car 1 writes IsTopGunUpgraded with no suffix, which is the key OnTopGunClick checks
            // for index 0; car 7 writes IsTopGunUpgraded7.
            if (CurrentCarShowing == 1) {
                PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") - 5000);
                SetAllTotalCoinTextsOfPanels();
                PlayerPrefs.SetString("IsTopGunUpgraded", "Yes");
                TopGunLevelFillImage.fillAmount = PlayerPrefs.GetFloat("TopGunLevel");
                SubTopGunLevelFillImage.fillAmount = PlayerPrefs.GetFloat("TopGunLevel");
            }
            else if (CurrentCarShowing == 2) {
                PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") - 5000);
                SetAllTotalCoinTextsOfPanels();
                PlayerPrefs.SetString("IsTopGunUpgraded2", "Yes");
                TopGunLevelFillImage2.fillAmount = PlayerPrefs.GetFloat("TopGunLevel2");
                SubTopGunLevelFillImage2.fillAmount = PlayerPrefs.GetFloat("TopGunLevel2");
            }
            else if (CurrentCarShowing == 3) {
                PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") - 5000);
                SetAllTotalCoinTextsOfPanels();
                PlayerPrefs.SetString("IsTopGunUpgraded3", "Yes");
                TopGunLevelFillImage3.fillAmount = PlayerPrefs.GetFloat("TopGunLevel3");
                SubTopGunLevelFillImage3.fillAmount = PlayerPrefs.GetFloat("TopGunLevel3");
            }
            else if (CurrentCarShowing == 4) {
                PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") - 5000);
                SetAllTotalCoinTextsOfPanels();
                PlayerPrefs.SetString("IsTopGunUpgraded4", "Yes");
                TopGunLevelFillImage4.fillAmount = PlayerPrefs.GetFloat("TopGunLevel4");
                SubTopGunLevelFillImage4.fillAmount = PlayerPrefs.GetFloat("TopGunLevel4");
            }
            else if (CurrentCarShowing == 5) {
                PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") - 5000);
                SetAllTotalCoinTextsOfPanels();
                PlayerPrefs.SetString("IsTopGunUpgraded5", "Yes");
                TopGunLevelFillImage5.fillAmount = PlayerPrefs.GetFloat("TopGunLevel5");
                SubTopGunLevelFillImage5.fillAmount = PlayerPrefs.GetFloat("TopGunLevel5");
            }
            else if (CurrentCarShowing == 6) {
                PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") - 5000);
                SetAllTotalCoinTextsOfPanels();
                PlayerPrefs.SetString("IsTopGunUpgraded6", "Yes");
                TopGunLevelFillImage6.fillAmount = PlayerPrefs.GetFloat("TopGunLevel6");
                SubTopGunLevelFillImage6.fillAmount = PlayerPrefs.GetFloat("TopGunLevel6");
            }
            else if (CurrentCarShowing == 7) {
                PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") - 5000);
                SetAllTotalCoinTextsOfPanels();
                PlayerPrefs.SetString("IsTopGunUpgraded7", "Yes");
                TopGunLevelFillImage7.fillAmount = PlayerPrefs.GetFloat("TopGunLevel7");
                SubTopGunLevelFillImage7.fillAmount = PlayerPrefs.GetFloat("TopGunLevel7");
            }
            else if (CurrentCarShowing == 8) {
                PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") - 5000);
                SetAllTotalCoinTextsOfPanels();
                PlayerPrefs.SetString("IsTopGunUpgraded8", "Yes");
                TopGunLevelFillImage8.fillAmount = PlayerPrefs.GetFloat("TopGunLevel8");
                SubTopGunLevelFillImage8.fillAmount = PlayerPrefs.GetFloat("TopGunLevel8");
            }
            else if (CurrentCarShowing == 9) {
                PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") - 5000);
                SetAllTotalCoinTextsOfPanels();
                PlayerPrefs.SetString("IsTopGunUpgraded9", "Yes");
                TopGunLevelFillImage9.fillAmount = PlayerPrefs.GetFloat("TopGunLevel9");
                SubTopGunLevelFillImage9.fillAmount = PlayerPrefs.GetFloat("TopGunLevel9");
            }
            else if (CurrentCarShowing == 10) {
                PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") - 5000);
                SetAllTotalCoinTextsOfPanels();
                PlayerPrefs.SetString("IsTopGunUpgraded10", "Yes");
                TopGunLevelFillImage10.fillAmount = PlayerPrefs.GetFloat("TopGunLevel10");
                SubTopGunLevelFillImage10.fillAmount = PlayerPrefs.GetFloat("TopGunLevel10");
            }
            else if (CurrentCarShowing == 11) {
                PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") - 5000);
                SetAllTotalCoinTextsOfPanels();
                PlayerPrefs.SetString("IsTopGunUpgraded11", "Yes");
                TopGunLevelFillImage11.fillAmount = PlayerPrefs.GetFloat("TopGunLevel11");
                SubTopGunLevelFillImage11.fillAmount = PlayerPrefs.GetFloat("TopGunLevel11");
            }
            else if (CurrentCarShowing == 12) {
                PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") - 5000);
                SetAllTotalCoinTextsOfPanels();
                PlayerPrefs.SetString("IsTopGunUpgraded12", "Yes");
                TopGunLevelFillImage12.fillAmount = PlayerPrefs.GetFloat("TopGunLevel12");
                SubTopGunLevelFillImage12.fillAmount = PlayerPrefs.GetFloat("TopGunLevel12");
            }
            else if (CurrentCarShowing == 13) {
                PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") - 5000);
                SetAllTotalCoinTextsOfPanels();
                PlayerPrefs.SetString("IsTopGunUpgraded13", "Yes");
                TopGunLevelFillImage13.fillAmount = PlayerPrefs.GetFloat("TopGunLevel13");
                SubTopGunLevelFillImage13.fillAmount = PlayerPrefs.GetFloat("TopGunLevel13");
            }
            else if (CurrentCarShowing == 14) {
                PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") - 5000);
                SetAllTotalCoinTextsOfPanels();
                PlayerPrefs.SetString("IsTopGunUpgraded14", "Yes");
                TopGunLevelFillImage14.fillAmount = PlayerPrefs.GetFloat("TopGunLevel14");
                SubTopGunLevelFillImage14.fillAmount = PlayerPrefs.GetFloat("TopGunLevel14");
            }
            // Enables the car's top machine gun object, again zero-based, so car 1 is element 0.
            TopMachineGunObj [CurrentCarShowing - 1].SetActive (true);
            BackFromSubMenu("SubMenuTopGun");
        } else {
            //Insufficient cash
            BuyOrNOtAudioSource.clip = NotBuyClip;
            BuyOrNOtAudioSource.Play();
            Debug.Log("Not Enough");
            NotEnoughCash();
        }
        Analytics.CustomEvent("UpgradeTopGun");
    }

  /// <summary>
  /// Buys one top gun level for car 1 using only PlayerPrefs, where TopGunUpgrade holds the level
  /// and MainTopGun&lt;level&gt;UpgradeAmount holds the price of the next purchase.
  /// </summary>
  public void TopGunUpgrade1()
        {
        // The price key is built from the current level, so level 3 reads
        // MainTopGun3UpgradeAmount; the same key is read again for the deduction, so the level
        // must not change between the check and the charge.
        if (PlayerPrefs.GetInt ("TotalCoins") >= PlayerPrefs.GetInt ("MainTopGun" + PlayerPrefs.GetInt ("TopGunUpgrade").ToString () + "UpgradeAmount")) {
        //Purchase Completed
        PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt ("TotalCoins") - PlayerPrefs.GetInt ("MainTopGun" + PlayerPrefs.GetInt ("TopGunUpgrade").ToString () + "UpgradeAmount"));
        SetAllTotalCoinTextsOfPanels ();

            //Increase Upgrade Levels
            if (PlayerPrefs.GetInt ("TopGunUpgrade") < 10) {
                // The level goes up before the button text is set, so the label shows the price of
                // the following purchase; after going from 3 to 4 it shows
                // MainTopGun4UpgradeAmount.
                PlayerPrefs.SetInt ("TopGunUpgrade", PlayerPrefs.GetInt ("TopGunUpgrade") + 1);

                TopGunUpgradeBtnText.text = PlayerPrefs.GetInt ("MainTopGun" + PlayerPrefs.GetInt ("TopGunUpgrade").ToString () + "UpgradeAmount").ToString ();

                // The stored fill rises by 0.1 per level.
                PlayerPrefs.SetFloat ("TopGunLevel", PlayerPrefs.GetFloat ("TopGunLevel") + 0.1f);
            } else if (PlayerPrefs.GetInt ("TopGunUpgrade") == 10) {
                // At level 10 the fill becomes exactly 1.0 and the level 11, which ends the
                // sequence and closes the submenu.
                PlayerPrefs.SetFloat ("TopGunLevel", 1.0f);
                PlayerPrefs.SetInt ("TopGunUpgrade", 11);
                BackFromSubMenu ("SubMenuTopGun");
        
            }
            // Both fill images are refreshed only after a paid purchase, since they sit inside the
            // coin check.
            TopGunLevelFillImage.fillAmount = PlayerPrefs.GetFloat ("TopGunLevel");
                SubTopGunLevelFillImage.fillAmount = PlayerPrefs.GetFloat ("TopGunLevel");
               
              
            }
            // Sent whether or not the purchase went through.
            Analytics.CustomEvent ("TopGunUpgrade1");
        }


    /// <summary>
    /// Same sequence as TopGunUpgrade1 for car 2, using the 2-suffixed keys, images and button
    /// text.
    /// </summary>
    public void TopGunUpgrade2()
        {
        // The car number and level are joined with no separator, so car 2 at level 3 reads
        // MainTopGun23UpgradeAmount.
        if (PlayerPrefs.GetInt ("TotalCoins") >= PlayerPrefs.GetInt ("MainTopGun2" + PlayerPrefs.GetInt ("TopGunUpgrade2").ToString () + "UpgradeAmount")) {
        //Purchase Completed
        PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt ("TotalCoins") - PlayerPrefs.GetInt ("MainTopGun2" + PlayerPrefs.GetInt ("TopGunUpgrade2").ToString () + "UpgradeAmount"));
        SetAllTotalCoinTextsOfPanels ();

            //Increase Upgrade Levels
            if (PlayerPrefs.GetInt ("TopGunUpgrade2") < 10) {
                PlayerPrefs.SetInt ("TopGunUpgrade2", PlayerPrefs.GetInt ("TopGunUpgrade2") + 1);

                TopGunUpgradeBtnText2.text = PlayerPrefs.GetInt ("MainTopGun2" + PlayerPrefs.GetInt ("TopGunUpgrade2").ToString () + "UpgradeAmount").ToString ();

                PlayerPrefs.SetFloat ("TopGunLevel2", PlayerPrefs.GetFloat ("TopGunLevel2") + 0.1f);
            } else if (PlayerPrefs.GetInt ("TopGunUpgrade2") == 10) {
                PlayerPrefs.SetFloat ("TopGunLevel2", 1.0f);
                PlayerPrefs.SetInt ("TopGunUpgrade2", 11);
                BackFromSubMenu ("SubMenuTopGun");
        
            }
            TopGunLevelFillImage2.fillAmount = PlayerPrefs.GetFloat ("TopGunLevel2");
                SubTopGunLevelFillImage2.fillAmount = PlayerPrefs.GetFloat ("TopGunLevel2");
               
              
            }
            Analytics.CustomEvent ("TopGunUpgrade2");
        }

    /// <summary>
    /// Car 3 version of TopGunUpgrade1; at level 1 the price key is MainTopGun31UpgradeAmount.
    /// </summary>
    public void TopGunUpgrade3()
        {
        if (PlayerPrefs.GetInt ("TotalCoins") >= PlayerPrefs.GetInt ("MainTopGun3" + PlayerPrefs.GetInt ("TopGunUpgrade3").ToString () + "UpgradeAmount")) {
        //Purchase Completed
        PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt ("TotalCoins") - PlayerPrefs.GetInt ("MainTopGun3" + PlayerPrefs.GetInt ("TopGunUpgrade3").ToString () + "UpgradeAmount"));
        SetAllTotalCoinTextsOfPanels ();

            //Increase Upgrade Levels
            if (PlayerPrefs.GetInt ("TopGunUpgrade3") < 10) {
                PlayerPrefs.SetInt ("TopGunUpgrade3", PlayerPrefs.GetInt ("TopGunUpgrade3") + 1);

                TopGunUpgradeBtnText3.text = PlayerPrefs.GetInt ("MainTopGun3" + PlayerPrefs.GetInt ("TopGunUpgrade3").ToString () + "UpgradeAmount").ToString ();

                PlayerPrefs.SetFloat ("TopGunLevel3", PlayerPrefs.GetFloat ("TopGunLevel3") + 0.1f);
            } else if (PlayerPrefs.GetInt ("TopGunUpgrade3") == 10) {
                PlayerPrefs.SetFloat ("TopGunLevel3", 1.0f);
                PlayerPrefs.SetInt ("TopGunUpgrade3", 11);
                BackFromSubMenu ("SubMenuTopGun");
        
            }
            TopGunLevelFillImage3.fillAmount = PlayerPrefs.GetFloat ("TopGunLevel3");
                SubTopGunLevelFillImage3.fillAmount = PlayerPrefs.GetFloat ("TopGunLevel3");
               
              
            }
            Analytics.CustomEvent ("TopGunUpgrade3");
        }

    /// <summary>
    /// Car 4 version of TopGunUpgrade1, using 4-suffixed keys, images and analytics event name.
    /// </summary>
    public void TopGunUpgrade4()
        {
        // At level 2 this reads MainTopGun42UpgradeAmount, both for the check and for the charge.
        if (PlayerPrefs.GetInt ("TotalCoins") >= PlayerPrefs.GetInt ("MainTopGun4" + PlayerPrefs.GetInt ("TopGunUpgrade4").ToString () + "UpgradeAmount")) {
        //Purchase Completed
        PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt ("TotalCoins") - PlayerPrefs.GetInt ("MainTopGun4" + PlayerPrefs.GetInt ("TopGunUpgrade4").ToString () + "UpgradeAmount"));
        SetAllTotalCoinTextsOfPanels ();

            //Increase Upgrade Levels
            if (PlayerPrefs.GetInt ("TopGunUpgrade4") < 10) {
                PlayerPrefs.SetInt ("TopGunUpgrade4", PlayerPrefs.GetInt ("TopGunUpgrade4") + 1);

                TopGunUpgradeBtnText4.text = PlayerPrefs.GetInt ("MainTopGun4" + PlayerPrefs.GetInt ("TopGunUpgrade4").ToString () + "UpgradeAmount").ToString ();

                PlayerPrefs.SetFloat ("TopGunLevel4", PlayerPrefs.GetFloat ("TopGunLevel4") + 0.1f);
            } else if (PlayerPrefs.GetInt ("TopGunUpgrade4") == 10) {
                PlayerPrefs.SetFloat ("TopGunLevel4", 1.0f);
                PlayerPrefs.SetInt ("TopGunUpgrade4", 11);
                BackFromSubMenu ("SubMenuTopGun");
        
            }
            TopGunLevelFillImage4.fillAmount = PlayerPrefs.GetFloat ("TopGunLevel4");
                SubTopGunLevelFillImage4.fillAmount = PlayerPrefs.GetFloat ("TopGunLevel4");
        }
            Analytics.CustomEvent ("TopGunUpgrade4");
    }
}
