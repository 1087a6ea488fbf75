using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.UI;
using System;
using UnityEngine.SceneManagement;
using UnityEngine.Analytics;

public partial class MainUi : MonoBehaviour { 

 /// <summary>
 /// Each SideGunUpgradeN method follows the same pattern for weapon N. The cost key is built from
 /// the weapon number and its current upgrade count. For weapon 4 at count 3, the key is
 /// "MainSideWeapon43UpgradeAmount". PlayerPrefs.GetInt returns 0 for a key that was never saved,
 /// so an unset cost always passes the coin check and deducts nothing.
 /// </summary>
 public void SideGunUpgrade4()
        {
        //Check to see if the player has enough coins
        if (PlayerPrefs.GetInt("TotalCoins") >= PlayerPrefs.GetInt("MainSideWeapon4" + PlayerPrefs.GetInt("MainSideWeaponUpgrade4") + "UpgradeAmount"))
        {
            //Take the Upgrade amount away from the coins
            PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") - PlayerPrefs.GetInt("MainSideWeapon4" + PlayerPrefs.GetInt("MainSideWeaponUpgrade4") + "UpgradeAmount"));
            // Coins are taken before the level check, so a purchase at count 10 still charges the
            // level-10 cost. Refreshing the coin texts here makes every panel show the reduced
            // total.
            SetAllTotalCoinTextsOfPanels();
            //Check to see if the player is able to upgrade
            if (PlayerPrefs.GetInt("MainSideWeaponUpgrade4") < 10)
            {
                //Upgrade available so upgrade one notch
                PlayerPrefs.SetInt("MainSideWeaponUpgrade4", PlayerPrefs.GetInt("MainSideWeaponUpgrade4") + 1);
                // This runs after the increment, so the button shows the price of the next level,
                // not the one just bought. At count 4 the button shows the
                // "MainSideWeapon45UpgradeAmount" price.
                SideWeaponUpgradeBtnText4.text = "" + PlayerPrefs.GetInt("MainSideWeapon4" + PlayerPrefs.GetInt("MainSideWeaponUpgrade4") + "UpgradeAmount");
                // Each step adds 0.1, so ten steps take the level from 0 toward 1. Float addition
                // can land slightly off 1.0, and the max branch below writes 1f exactly.
                PlayerPrefs.SetFloat("SideWeaponLevel4", PlayerPrefs.GetFloat("SideWeaponLevel4") + .1f);
                
            }
            else if( PlayerPrefs.GetInt("MainSideWeaponUpgrade4") == 10)
            {
                //No more upgrades left, so max out the level and leave the sub menu.
                PlayerPrefs.SetFloat("SideWeaponLevel4",1f);
                // The count moves to 11, past both branches. Later calls still run the coin check
                // and the deduction, using the "...11UpgradeAmount" key, but neither branch
                // changes the level again.
                PlayerPrefs.SetInt("MainSideWeaponUpgrade4", 11);
                BackFromSubMenu("SubMenuSideWeapon");
                
            }
            // Both fill images are only refreshed when the coin check passes. When the player
            // cannot afford the upgrade, the bars keep their previous values.
            SideWeaponLevelFillImage4.fillAmount = PlayerPrefs.GetFloat("SideWeaponLevel4");
            SubSideWeaponLevelFillImage4.fillAmount = PlayerPrefs.GetFloat("SideWeaponLevel4");

        }
        // The event is logged on every call, whether or not the player could pay, so it counts
        // taps rather than purchases.
        Analytics.CustomEvent("SideGunUpgrade4");
    }
/// <summary>
/// This is the same flow as SideGunUpgrade4, using weapon 5's keys and UI fields.
/// </summary>
public void SideGunUpgrade5()
        {
        //Check to see if the player has enough coins
        if (PlayerPrefs.GetInt("TotalCoins") >= PlayerPrefs.GetInt("MainSideWeapon5" + PlayerPrefs.GetInt("MainSideWeaponUpgrade5") + "UpgradeAmount"))
        {
            //Take the Upgrade amount away from the coins
            PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") - PlayerPrefs.GetInt("MainSideWeapon5" + PlayerPrefs.GetInt("MainSideWeaponUpgrade5") + "UpgradeAmount"));
            // Coins are deducted before the cap check, as in SideGunUpgrade4.
            SetAllTotalCoinTextsOfPanels();
            //Check to see if the player is able to upgrade
            if (PlayerPrefs.GetInt("MainSideWeaponUpgrade5") < 10)
            {
                //Upgrade available so upgrade one notch
                PlayerPrefs.SetInt("MainSideWeaponUpgrade5", PlayerPrefs.GetInt("MainSideWeaponUpgrade5") + 1);
                // The button is read after the increment, so it shows the next level's price.
                SideWeaponUpgradeBtnText5.text = "" + PlayerPrefs.GetInt("MainSideWeapon5" + PlayerPrefs.GetInt("MainSideWeaponUpgrade5") + "UpgradeAmount");
                PlayerPrefs.SetFloat("SideWeaponLevel5", PlayerPrefs.GetFloat("SideWeaponLevel5") + .1f);
                
            }
            else if( PlayerPrefs.GetInt("MainSideWeaponUpgrade5") == 10)
            {
                //No more upgrades left, so max out the level and leave the sub menu.
                PlayerPrefs.SetFloat("SideWeaponLevel5",1f);
                // Count 11 keeps later calls out of both branches.
                PlayerPrefs.SetInt("MainSideWeaponUpgrade5", 11);
                 BackFromSubMenu("SubMenuSideWeapon");
                
            }
            SideWeaponLevelFillImage5.fillAmount = PlayerPrefs.GetFloat("SideWeaponLevel5");
            SubSideWeaponLevelFillImage5.fillAmount = PlayerPrefs.GetFloat("SideWeaponLevel5");

        }
        // The event is logged even when the coin check fails.
        Analytics.CustomEvent("SideGunUpgrade5");
    }
/// <summary>
/// This is the same flow as SideGunUpgrade4, using weapon 6's keys and UI fields.
/// </summary>
public void SideGunUpgrade6()
        {
        //Check to see if the player has enough coins
        if (PlayerPrefs.GetInt("TotalCoins") >= PlayerPrefs.GetInt("MainSideWeapon6" + PlayerPrefs.GetInt("MainSideWeaponUpgrade6") + "UpgradeAmount"))
        {
            //Take the Upgrade amount away from the coins
            PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") - PlayerPrefs.GetInt("MainSideWeapon6" + PlayerPrefs.GetInt("MainSideWeaponUpgrade6") + "UpgradeAmount"));
            SetAllTotalCoinTextsOfPanels();
            //Check to see if the player is able to upgrade
            if (PlayerPrefs.GetInt("MainSideWeaponUpgrade6") < 10)
            {
                //Upgrade available so upgrade one notch
                PlayerPrefs.SetInt("MainSideWeaponUpgrade6", PlayerPrefs.GetInt("MainSideWeaponUpgrade6") + 1);
                // The button shows the next level's price because it is read after the increment.
                SideWeaponUpgradeBtnText6.text = "" + PlayerPrefs.GetInt("MainSideWeapon6" + PlayerPrefs.GetInt("MainSideWeaponUpgrade6") + "UpgradeAmount");
                PlayerPrefs.SetFloat("SideWeaponLevel6", PlayerPrefs.GetFloat("SideWeaponLevel6") + .1f);
                
            }
            else if( PlayerPrefs.GetInt("MainSideWeaponUpgrade6") == 10)
            {
                //No more upgrades left, so max out the level and leave the sub menu.
                PlayerPrefs.SetFloat("SideWeaponLevel6",1f);
                PlayerPrefs.SetInt("MainSideWeaponUpgrade6", 11);
                 BackFromSubMenu("SubMenuSideWeapon");
                
            }
            SideWeaponLevelFillImage6.fillAmount = PlayerPrefs.GetFloat("SideWeaponLevel6");
            SubSideWeaponLevelFillImage6.fillAmount = PlayerPrefs.GetFloat("SideWeaponLevel6");

        }
        // The event is logged even when the coin check fails.
        Analytics.CustomEvent("SideGunUpgrade6");
    }
/// <summary>
/// This is the same flow as SideGunUpgrade4, using weapon 7's keys and UI fields.
/// </summary>
public void SideGunUpgrade7()
        {
        //Check to see if the player has enough coins
        if (PlayerPrefs.GetInt("TotalCoins") >= PlayerPrefs.GetInt("MainSideWeapon7" + PlayerPrefs.GetInt("MainSideWeaponUpgrade7") + "UpgradeAmount"))
        {
            //Take the Upgrade amount away from the coins
            PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") - PlayerPrefs.GetInt("MainSideWeapon7" + PlayerPrefs.GetInt("MainSideWeaponUpgrade7") + "UpgradeAmount"));
            SetAllTotalCoinTextsOfPanels();
            //Check to see if the player is able to upgrade
            if (PlayerPrefs.GetInt("MainSideWeaponUpgrade7") < 10)
            {
                //Upgrade available so upgrade one notch
                PlayerPrefs.SetInt("MainSideWeaponUpgrade7", PlayerPrefs.GetInt("MainSideWeaponUpgrade7") + 1);
                // The button shows the next level's price because it is read after the increment.
                SideWeaponUpgradeBtnText7.text = "" + PlayerPrefs.GetInt("MainSideWeapon7" + PlayerPrefs.GetInt("MainSideWeaponUpgrade7") + "UpgradeAmount");
                PlayerPrefs.SetFloat("SideWeaponLevel7", PlayerPrefs.GetFloat("SideWeaponLevel7") + .1f);
                
            }
            else if( PlayerPrefs.GetInt("MainSideWeaponUpgrade7") == 10)
            {
                //No more upgrades left, so max out the level and leave the sub menu.
                PlayerPrefs.SetFloat("SideWeaponLevel7",1f);
                PlayerPrefs.SetInt("MainSideWeaponUpgrade7", 11);
                 BackFromSubMenu("SubMenuSideWeapon");
                
            }
           SideWeaponLevelFillImage7.fillAmount = PlayerPrefs.GetFloat("SideWeaponLevel7");
            SubSideWeaponLevelFillImage7.fillAmount = PlayerPrefs.GetFloat("SideWeaponLevel7");

        }
        // The event is logged even when the coin check fails.
        Analytics.CustomEvent("SideGunUpgrade7");
    }
/// <summary>
/// This is the same flow as SideGunUpgrade4, using weapon 8's keys and UI fields.
/// </summary>
public void SideGunUpgrade8()
        {
        //Check to see if the player has enough coins
        if (PlayerPrefs.GetInt("TotalCoins") >= PlayerPrefs.GetInt("MainSideWeapon8" + PlayerPrefs.GetInt("MainSideWeaponUpgrade8") + "UpgradeAmount"))
        {
            //Take the Upgrade amount away from the coins
            PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") - PlayerPrefs.GetInt("MainSideWeapon8" + PlayerPrefs.GetInt("MainSideWeaponUpgrade8") + "UpgradeAmount"));
            SetAllTotalCoinTextsOfPanels();
            //Check to see if the player is able to upgrade
            if (PlayerPrefs.GetInt("MainSideWeaponUpgrade8") < 10)
            {
                //Upgrade available so upgrade one notch
                PlayerPrefs.SetInt("MainSideWeaponUpgrade8", PlayerPrefs.GetInt("MainSideWeaponUpgrade8") + 1);
                // The button shows the next level's price because it is read after the increment.
                SideWeaponUpgradeBtnText8.text = "" + PlayerPrefs.GetInt("MainSideWeapon8" + PlayerPrefs.GetInt("MainSideWeaponUpgrade8") + "UpgradeAmount");
                PlayerPrefs.SetFloat("SideWeaponLevel8", PlayerPrefs.GetFloat("SideWeaponLevel8") + .1f);
                
            }
            else if( PlayerPrefs.GetInt("MainSideWeaponUpgrade8") == 10)
            {
                //No more upgrades left, so max out the level and leave the sub menu.
                PlayerPrefs.SetFloat("SideWeaponLevel8",1f);
                PlayerPrefs.SetInt("MainSideWeaponUpgrade8", 11);
                 BackFromSubMenu("SubMenuSideWeapon");
                
            }
            SideWeaponLevelFillImage8.fillAmount = PlayerPrefs.GetFloat("SideWeaponLevel8");
            SubSideWeaponLevelFillImage8.fillAmount = PlayerPrefs.GetFloat("SideWeaponLevel8");

        }
        // The event is logged even when the coin check fails.
        Analytics.CustomEvent("SideGunUpgrade8");
    }
 /// <summary>
 /// This is the same flow as SideGunUpgrade4, using weapon 9's keys and UI fields.
 /// </summary>
 public void SideGunUpgrade9()
        {
        //Check to see if the player has enough coins
        if (PlayerPrefs.GetInt("TotalCoins") >= PlayerPrefs.GetInt("MainSideWeapon9" + PlayerPrefs.GetInt("MainSideWeaponUpgrade9") + "UpgradeAmount"))
        {
            //Take the Upgrade amount away from the coins
            PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") - PlayerPrefs.GetInt("MainSideWeapon9" + PlayerPrefs.GetInt("MainSideWeaponUpgrade9") + "UpgradeAmount"));
            SetAllTotalCoinTextsOfPanels();
            //Check to see if the player is able to upgrade
            if (PlayerPrefs.GetInt("MainSideWeaponUpgrade9") < 10)
            {
                //Upgrade available so upgrade one notch
                PlayerPrefs.SetInt("MainSideWeaponUpgrade9", PlayerPrefs.GetInt("MainSideWeaponUpgrade9") + 1);
                // The button shows the next level's price because it is read after the increment.
                SideWeaponUpgradeBtnText9.text = "" + PlayerPrefs.GetInt("MainSideWeapon9" + PlayerPrefs.GetInt("MainSideWeaponUpgrade9") + "UpgradeAmount");
                PlayerPrefs.SetFloat("SideWeaponLevel9", PlayerPrefs.GetFloat("SideWeaponLevel9") + .1f);
                
            }
            else if( PlayerPrefs.GetInt("MainSideWeaponUpgrade9") == 10)
            {
                //No more upgrades left, so max out the level and leave the sub menu.
                PlayerPrefs.SetFloat("SideWeaponLevel9",1f);
                PlayerPrefs.SetInt("MainSideWeaponUpgrade9", 11);
                 BackFromSubMenu("SubMenuSideWeapon");
                
            }
            SideWeaponLevelFillImage9.fillAmount = PlayerPrefs.GetFloat("SideWeaponLevel9");
            SubSideWeaponLevelFillImage9.fillAmount = PlayerPrefs.GetFloat("SideWeaponLevel9");

        }
        // The event is logged even when the coin check fails.
        Analytics.CustomEvent("SideGunUpgrade9");
    }
/// <summary>
/// This is the same flow as SideGunUpgrade4, using weapon 10's keys. At count 2 the cost key is
/// "MainSideWeapon102UpgradeAmount".
/// </summary>
public void SideGunUpgrade10()
        {
        //Check to see if the player has enough coins
        if (PlayerPrefs.GetInt("TotalCoins") >= PlayerPrefs.GetInt("MainSideWeapon10" + PlayerPrefs.GetInt("MainSideWeaponUpgrade10") + "UpgradeAmount"))
        {
            //Take the Upgrade amount away from the coins
            PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") - PlayerPrefs.GetInt("MainSideWeapon10" + PlayerPrefs.GetInt("MainSideWeaponUpgrade10") + "UpgradeAmount"));
            SetAllTotalCoinTextsOfPanels();
            //Check to see if the player is able to upgrade
            if (PlayerPrefs.GetInt("MainSideWeaponUpgrade10") < 10)
            {
                //Upgrade available so upgrade one notch
                PlayerPrefs.SetInt("MainSideWeaponUpgrade10", PlayerPrefs.GetInt("MainSideWeaponUpgrade10") + 1);
                // The button shows the next level's price because it is read after the increment.
                SideWeaponUpgradeBtnText10.text = "" + PlayerPrefs.GetInt("MainSideWeapon10" + PlayerPrefs.GetInt("MainSideWeaponUpgrade10") + "UpgradeAmount");
                PlayerPrefs.SetFloat("SideWeaponLevel10", PlayerPrefs.GetFloat("SideWeaponLevel10") + .1f);
                
            }
            else if( PlayerPrefs.GetInt("MainSideWeaponUpgrade10") == 10)
            {
                //No more upgrades left, so max out the level and leave the sub menu.
                PlayerPrefs.SetFloat("SideWeaponLevel10",1f);
                PlayerPrefs.SetInt("MainSideWeaponUpgrade10", 11);
                 BackFromSubMenu("SubMenuSideWeapon");
                
            }
            SideWeaponLevelFillImage10.fillAmount = PlayerPrefs.GetFloat("SideWeaponLevel10");
            SubSideWeaponLevelFillImage10.fillAmount = PlayerPrefs.GetFloat("SideWeaponLevel10");

        }
        // The event is logged even when the coin check fails.
        Analytics.CustomEvent("SideGunUpgrade10");
    }
 /// <summary>
 /// This is the same flow as SideGunUpgrade4, using weapon 11's keys and UI fields.
 /// </summary>
 public void SideGunUpgrade11()
        {
        //Check to see if the player has enough coins
        if (PlayerPrefs.GetInt("TotalCoins") >= PlayerPrefs.GetInt("MainSideWeapon11" + PlayerPrefs.GetInt("MainSideWeaponUpgrade11") + "UpgradeAmount"))
        {
            //Take the Upgrade amount away from the coins
            PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") - PlayerPrefs.GetInt("MainSideWeapon11" + PlayerPrefs.GetInt("MainSideWeaponUpgrade11") + "UpgradeAmount"));
            SetAllTotalCoinTextsOfPanels();
            //Check to see if the player is able to upgrade
            if (PlayerPrefs.GetInt("MainSideWeaponUpgrade11") < 10)
            {
                //Upgrade available so upgrade one notch
                PlayerPrefs.SetInt("MainSideWeaponUpgrade11", PlayerPrefs.GetInt("MainSideWeaponUpgrade11") + 1);
                // The button shows the next level's price because it is read after the increment.
                SideWeaponUpgradeBtnText11.text = "" + PlayerPrefs.GetInt("MainSideWeapon11" + PlayerPrefs.GetInt("MainSideWeaponUpgrade11") + "UpgradeAmount");
                PlayerPrefs.SetFloat("SideWeaponLevel11", PlayerPrefs.GetFloat("SideWeaponLevel11") + .1f);
                
            }
            else if( PlayerPrefs.GetInt("MainSideWeaponUpgrade11") == 10)
            {
                //No more upgrades left, so max out the level and leave the sub menu.
                PlayerPrefs.SetFloat("SideWeaponLevel11",1f);
                PlayerPrefs.SetInt("MainSideWeaponUpgrade11", 11);
                 BackFromSubMenu("SubMenuSideWeapon");
                
            }
           SideWeaponLevelFillImage11.fillAmount = PlayerPrefs.GetFloat("SideWeaponLevel11");
            SubSideWeaponLevelFillImage11.fillAmount = PlayerPrefs.GetFloat("SideWeaponLevel11");

        }
        // The event is logged even when the coin check fails.
        Analytics.CustomEvent("SideGunUpgrade11");
    }
 /// <summary>
 /// This is the same flow as SideGunUpgrade4, using weapon 12's keys and UI fields.
 /// </summary>
 public void SideGunUpgrade12()
        {
        //Check to see if the player has enough coins
        if (PlayerPrefs.GetInt("TotalCoins") >= PlayerPrefs.GetInt("MainSideWeapon12" + PlayerPrefs.GetInt("MainSideWeaponUpgrade12") + "UpgradeAmount"))
        {
            //Take the Upgrade amount away from the coins
            PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") - PlayerPrefs.GetInt("MainSideWeapon12" + PlayerPrefs.GetInt("MainSideWeaponUpgrade12") + "UpgradeAmount"));
            SetAllTotalCoinTextsOfPanels();
            //Check to see if the player is able to upgrade
            if (PlayerPrefs.GetInt("MainSideWeaponUpgrade12") < 10)
            {
                //Upgrade available so upgrade one notch
                PlayerPrefs.SetInt("MainSideWeaponUpgrade12", PlayerPrefs.GetInt("MainSideWeaponUpgrade12") + 1);
                // The button shows the next level's price because it is read after the increment.
                SideWeaponUpgradeBtnText12.text = "" + PlayerPrefs.GetInt("MainSideWeapon12" + PlayerPrefs.GetInt("MainSideWeaponUpgrade12") + "UpgradeAmount");
                PlayerPrefs.SetFloat("SideWeaponLevel12", PlayerPrefs.GetFloat("SideWeaponLevel12") + .1f);
                
            }
            else if( PlayerPrefs.GetInt("MainSideWeaponUpgrade12") == 10)
            {
                //No more upgrades left, so max out the level and leave the sub menu.
                PlayerPrefs.SetFloat("SideWeaponLevel12",1f);
                PlayerPrefs.SetInt("MainSideWeaponUpgrade12", 11);
                 BackFromSubMenu("SubMenuSideWeapon");
                
            }
            SideWeaponLevelFillImage12.fillAmount = PlayerPrefs.GetFloat("SideWeaponLevel12");
            SubSideWeaponLevelFillImage12.fillAmount = PlayerPrefs.GetFloat("SideWeaponLevel12");

        }
        // The event is logged even when the coin check fails.
        Analytics.CustomEvent("SideGunUpgrade12");
    }
/// <summary>
/// This is the same flow as SideGunUpgrade4, using weapon 13's keys and UI fields.
/// </summary>
public void SideGunUpgrade13()
        {
        //Check to see if the player has enough coins
        if (PlayerPrefs.GetInt("TotalCoins") >= PlayerPrefs.GetInt("MainSideWeapon13" + PlayerPrefs.GetInt("MainSideWeaponUpgrade13") + "UpgradeAmount"))
        {
            //Take the Upgrade amount away from the coins
            PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") - PlayerPrefs.GetInt("MainSideWeapon13" + PlayerPrefs.GetInt("MainSideWeaponUpgrade13") + "UpgradeAmount"));
            SetAllTotalCoinTextsOfPanels();
            //Check to see if the player is able to upgrade
            if (PlayerPrefs.GetInt("MainSideWeaponUpgrade13") < 10)
            {
                //Upgrade available so upgrade one notch
                PlayerPrefs.SetInt("MainSideWeaponUpgrade13", PlayerPrefs.GetInt("MainSideWeaponUpgrade13") + 1);
                // The button shows the next level's price because it is read after the increment.
                SideWeaponUpgradeBtnText13.text = "" + PlayerPrefs.GetInt("MainSideWeapon13" + PlayerPrefs.GetInt("MainSideWeaponUpgrade13") + "UpgradeAmount");
                PlayerPrefs.SetFloat("SideWeaponLevel13", PlayerPrefs.GetFloat("SideWeaponLevel13") + .1f);
                
            }
            else if( PlayerPrefs.GetInt("MainSideWeaponUpgrade13") == 10)
            {
                //No more upgrades left, so max out the level and leave the sub menu.
                PlayerPrefs.SetFloat("SideWeaponLevel13",1f);
                PlayerPrefs.SetInt("MainSideWeaponUpgrade13", 11);
                 BackFromSubMenu("SubMenuSideWeapon");
                
            }
            SideWeaponLevelFillImage13.fillAmount = PlayerPrefs.GetFloat("SideWeaponLevel13");
            SubSideWeaponLevelFillImage13.fillAmount = PlayerPrefs.GetFloat("SideWeaponLevel13");

        }
        // The event is logged even when the coin check fails.
        Analytics.CustomEvent("SideGunUpgrade13");
    }
/// <summary>
/// This is the same flow as SideGunUpgrade4, using weapon 14's keys and UI fields.
/// </summary>
public void SideGunUpgrade14()
        {
        //Check to see if the player has enough coins
        if (PlayerPrefs.GetInt("TotalCoins") >= PlayerPrefs.GetInt("MainSideWeapon14" + PlayerPrefs.GetInt("MainSideWeaponUpgrade14") + "UpgradeAmount"))
        {
            //Take the Upgrade amount away from the coins
            PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") - PlayerPrefs.GetInt("MainSideWeapon14" + PlayerPrefs.GetInt("MainSideWeaponUpgrade14") + "UpgradeAmount"));
            SetAllTotalCoinTextsOfPanels();
            //Check to see if the player is able to upgrade
            if (PlayerPrefs.GetInt("MainSideWeaponUpgrade14") < 10)
            {
                //Upgrade available so upgrade one notch
                PlayerPrefs.SetInt("MainSideWeaponUpgrade14", PlayerPrefs.GetInt("MainSideWeaponUpgrade14") + 1);
                // The button shows the next level's price because it is read after the increment.
                SideWeaponUpgradeBtnText14.text = "" + PlayerPrefs.GetInt("MainSideWeapon14" + PlayerPrefs.GetInt("MainSideWeaponUpgrade14") + "UpgradeAmount");
                PlayerPrefs.SetFloat("SideWeaponLevel14", PlayerPrefs.GetFloat("SideWeaponLevel14") + .1f);
                
            }
            else if( PlayerPrefs.GetInt("MainSideWeaponUpgrade14") == 10)
            {
                //No more upgrades left, so max out the level and leave the sub menu.
                PlayerPrefs.SetFloat("SideWeaponLevel14",1f);
                PlayerPrefs.SetInt("MainSideWeaponUpgrade14", 11);
                BackFromSubMenu("SubMenuSideWeapon");
                
            }
            SideWeaponLevelFillImage14.fillAmount = PlayerPrefs.GetFloat("SideWeaponLevel14");
            SubSideWeaponLevelFillImage14.fillAmount = PlayerPrefs.GetFloat("SideWeaponLevel14");

        }
        // The event is logged even when the coin check fails.
        Analytics.CustomEvent("SideGunUpgrade14");
    }




     /// <summary>
     /// Each tab handler shows the "on" image for its own tab and the "off" images for the other
     /// two. It then passes three button flags followed by three container flags to
     /// SetUpgradeCointainers.
     /// </summary>
     public void OnUpgradeCarClick()
        {
        upgradeCarOnImage.SetActive(true);
        pickupOffImage.SetActive(true);
        droneOffImage.SetActive(true);
        upgradeCarOffImage.SetActive(false);
        droneOnImage.SetActive(false);
        pickupOnImage.SetActive(false);
        // The car button is made non-interactable, so the open tab cannot be chosen again. Only
        // the car container is shown.
        SetUpgradeCointainers(false, true, true, true, false, false);
        Analytics.CustomEvent("OnUpgradeCarClick");
    }
	public void OnUpgradePickupClick()
        {
        upgradeCarOnImage.SetActive(false);
        pickupOffImage.SetActive(false);
        droneOffImage.SetActive(true);
        upgradeCarOffImage.SetActive(true);
        droneOnImage.SetActive(false);
        pickupOnImage.SetActive(true);
        // The pickup button is disabled and only the pickup container is shown.
        SetUpgradeCointainers(true, false, true, false, true, false);
        Analytics.CustomEvent("OnUpgradePickupClick");
    }
	public void OnUpgradeCodexClick()
    {
        upgradeCarOnImage.SetActive(false);
        pickupOffImage.SetActive(true);
        droneOffImage.SetActive(false);
        upgradeCarOffImage.SetActive(true);
        droneOnImage.SetActive(true);
        pickupOnImage.SetActive(false);
        // The codex button is disabled and only the codex container is shown.
        SetUpgradeCointainers(true, true, false, false, false, true);
        Analytics.CustomEvent("OnUpgradeCodexClick");
    }
    	/// <summary>
    	/// The argument order matters: the first three flags set button interactability and the
    	/// last three set container visibility. In every call shown, exactly one button is false
    	/// and exactly one container is true, and they belong to the same tab.
    	/// </summary>
    	void SetUpgradeCointainers(bool UpgradeCarBtnIsInterable, bool UpgradePickupsBtnIsInterable, bool CodexBtnIsInterable,bool UpgradeCarContainerOnOff, bool UpgradePickupContainerOnOff, bool CodexContainerOnOff)
	{
		UpgradeCarBtn.interactable = UpgradeCarBtnIsInterable;
		UpgradePickupsBtn.interactable = UpgradePickupsBtnIsInterable;
		CodexBtn.interactable = CodexBtnIsInterable;
		UpgradeCarContainer.SetActive (UpgradeCarContainerOnOff);
		UpgradePickupsContainer.SetActive (UpgradePickupContainerOnOff);
        CodexContainer.SetActive (CodexContainerOnOff);
	}


	/// <summary>
	/// The name must match exactly, since string.Equals is case-sensitive. An unknown name opens
	/// nothing, and a null name throws before any panel changes. The checks are independent ifs,
	/// but the names are distinct, so at most one panel opens.
	/// </summary>
	public void ShowPickupsDecriptionPanel(string panelname)
	{
		if (panelname.Equals ("Boost")) 
		{
			BoostDecriptionPanel.SetActive (true);
		}
		if(panelname.Equals("Magnet"))
		{
			MagnetDecriptionPanel.SetActive (true);
		}
		if (panelname.Equals ("DoubleBullets")) 
		{
			DoubleBulletsDecriptionPanel.SetActive (true);
		}
		if (panelname.Equals ("TwoX")) 
		{
			TwoXDecriptionPanel.SetActive (true);
		}
		if (panelname.Equals ("DoubleCoins")) 
		{
			DoubleCoinsDecriptionPanel.SetActive (true);
		}
	}

	/// <summary>
	/// This uses the same names and rules as ShowPickupsDecriptionPanel, so the same string from a
	/// button closes the panel it opened.
	/// </summary>
	public void ClosePickupsDecriptionPanel(string panelname)
	{
		if (panelname.Equals ("Boost")) 
		{
			BoostDecriptionPanel.SetActive (false);
		}
		if(panelname.Equals("Magnet"))
		{
			MagnetDecriptionPanel.SetActive (false);
		}
		if(panelname.Equals("DoubleBullets"))
		{
			DoubleBulletsDecriptionPanel.SetActive (false);
		}
		if (panelname.Equals ("TwoX")) 
		{
			TwoXDecriptionPanel.SetActive (false);
		}
		if (panelname.Equals ("DoubleCoins")) 
		{
			DoubleCoinsDecriptionPanel.SetActive (false);
		}
	}
		/// <summary>
		/// The cost key comes from the current boost level. At level 2 it is
		/// "BoostPickup2UpgradeAmount". This method only compares against TotalCoins and never
		/// writes it.
		/// </summary>
		public void UpgradeBoostPickup()
	{
		if(PlayerPrefs.GetInt("TotalCoins") >= (PlayerPrefs.GetInt("BoostPickup" +  PlayerPrefs.GetInt("CurrentBoostPickupUpgrade") + "UpgradeAmount")))
		{
			// The clip is assigned before Play so that the shared source sounds the buy clip
			// rather than whichever clip it held last.
			BuyOrNOtAudioSource.clip = BuyClip;
			BuyOrNOtAudioSource.Play();
                Debug.Log("Bullet Upgraded");
                // This is called only after the coin check has passed.
                AdjustBoostPickupUpgrade();
		}
		else
		{
			// The same audio source is reused for failure, with the not-buy clip assigned first.
			BuyOrNOtAudioSource.clip = NotBuyClip;
			BuyOrNOtAudioSource.Play();
                Debug.Log("Not Enough");
                NotEnoughCash();
		}
        // The event is logged on both the success and the failure path.
        Analytics.CustomEvent("UpgradeBoostPickup");
    }

}
