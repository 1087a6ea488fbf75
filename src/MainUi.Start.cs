/*
 * Builds the main menu's starting state in Unity's Start callback by reading saved progress from
 * PlayerPrefs and pushing it into UI elements, audio settings and a few static fields on
 * GameManager. Data flows one way: stored ints, floats and "Yes"/"No" strings become fill amounts,
 * label texts and active flags, and a missing key falls back to the PlayerPrefs default of 0 or an
 * empty string. The method also resets per-visit reward flags and picks the next road from the
 * stored level. It loads the selected car and drone indices before calling the selector methods
 * that display them. Order matters, because the car and drone fields must be loaded before
 * CarUpDown, DroneUpDown and DroneUpDownR run.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Analytics;
using UnityEngine.UI;

public partial class MainUi : MonoBehaviour
{
    void Start()
    {
        // Fills a lookup from an int key to each weapon's array of upgrade objects, keyed 0 and 2
        // through 14. A fresh dictionary is built on each Start, so the Add calls cannot meet an
        // existing key.
        mainWeaponUpgradesDictionary = new Dictionary<int, GameObject[]>();
        mainWeaponUpgradesDictionary.Add(0, MainWeaponUpgrade);
        mainWeaponUpgradesDictionary.Add(2, MainWeaponUpgrade2);
        mainWeaponUpgradesDictionary.Add(3, MainWeaponUpgrade3);
        mainWeaponUpgradesDictionary.Add(4, MainWeaponUpgrade4);
        mainWeaponUpgradesDictionary.Add(5, MainWeaponUpgrade5);
        mainWeaponUpgradesDictionary.Add(6, MainWeaponUpgrade6);
        mainWeaponUpgradesDictionary.Add(7, MainWeaponUpgrade7);
        mainWeaponUpgradesDictionary.Add(8, MainWeaponUpgrade8);
        mainWeaponUpgradesDictionary.Add(9, MainWeaponUpgrade9);
        mainWeaponUpgradesDictionary.Add(10, MainWeaponUpgrade10);
        mainWeaponUpgradesDictionary.Add(11, MainWeaponUpgrade11);
        mainWeaponUpgradesDictionary.Add(12, MainWeaponUpgrade12);
        mainWeaponUpgradesDictionary.Add(13, MainWeaponUpgrade13);
        mainWeaponUpgradesDictionary.Add(14, MainWeaponUpgrade14);

        // Both reward flags go back to "No" each time the menu starts, so a reward state left from
        // the previous screen does not carry into this one.
        GameManager.RewardedForAd = "No";
        GameManager.RewardedForCoin = "No";

        // The two video buttons reflect rewarded-ad availability only at this moment; nothing in
        // this method shows or hides them again if availability changes later.
        leftVideoButton.SetActive(AdManager.Instance.RewardedAvailable);
        rightVideoButton.SetActive(AdManager.Instance.RewardedAvailable);

        // This check reads CurrentCarShowing before the saved car is loaded into it further down,
        // so it sees the value the field holds when Start begins, not the stored selection.
        if (CurrentCarShowing == 1)
        {
            testDriveButton.SetActive(false);
        }

        // Each of the ten d images takes its saved fraction. A key that was never written reads as
        // 0, which leaves that image empty.
        d1.fillAmount = PlayerPrefs.GetFloat("FirstFill");
        d2.fillAmount = PlayerPrefs.GetFloat("SecondFill");
        d3.fillAmount = PlayerPrefs.GetFloat("ThirdFill");
        d4.fillAmount = PlayerPrefs.GetFloat("FourthFill");
        d5.fillAmount = PlayerPrefs.GetFloat("FifthFill");
        d6.fillAmount = PlayerPrefs.GetFloat("SixthFill");
        d7.fillAmount = PlayerPrefs.GetFloat("SeventhFill");
        d8.fillAmount = PlayerPrefs.GetFloat("EightFill");
        d9.fillAmount = PlayerPrefs.GetFloat("NineFill");
        d10.fillAmount = PlayerPrefs.GetFloat("TenthFill");
        // The R-suffixed images follow the same pattern with their own keys, so the two sets are
        // saved and shown independently of each other.
        d1R.fillAmount = PlayerPrefs.GetFloat("FirstFillR");
        d2R.fillAmount = PlayerPrefs.GetFloat("SecondFillR");
        d3R.fillAmount = PlayerPrefs.GetFloat("ThirdFillR");
        d4R.fillAmount = PlayerPrefs.GetFloat("FourthFillR");
        d5R.fillAmount = PlayerPrefs.GetFloat("FifthFillR");
        d6R.fillAmount = PlayerPrefs.GetFloat("SixthFillR");
        d7R.fillAmount = PlayerPrefs.GetFloat("SeventhFillR");
        d8R.fillAmount = PlayerPrefs.GetFloat("EightFillR");
        d9R.fillAmount = PlayerPrefs.GetFloat("NineFillR");
        d10R.fillAmount = PlayerPrefs.GetFloat("TenthFillR");



        // The GameManager coroutine is restarted only when the stored string is exactly "No". A
        // missing key reads as an empty string and skips the call.
        if (PlayerPrefs.GetString("IsActiveDialogBox") == "No")
        {
            GameManager.Instance.AgainStartCoroutine();
        }
            


        // Time scale is set back to 1 so game time runs at normal speed in the menu, whatever
        // value it had when the scene was entered.
        Time.timeScale = 1;
        // When the tutorial flag is "Yes", the instruction text is replaced with the welcome
        // message and GameManager.WelcomeBack is set to "No"; any other value leaves both
        // untouched.
        if (PlayerPrefs.GetString("IsMainTutorial").Equals("Yes"))
        {
            InstructionsDesText.text = "hey! welcome to\ngang war.\n\nlet's get you in\na car and see\nwhat you can do!";
            GameManager.WelcomeBack = "No";
        }

        SetAllTotalCoinTextsOfPanels();
        // On first run the Sfx key is absent, so the mixer, the stored value and the slider are
        // all set to 0. Writing the key here means later starts take the first branch and restore
        // whatever the player saved.
        if (PlayerPrefs.HasKey("Sfx"))
        {
            audiomixer.SetFloat("Sfx", PlayerPrefs.GetFloat("Sfx"));
            SFXSlider.value = PlayerPrefs.GetFloat("Sfx");
        }
        else
        {

            // The default is written to PlayerPrefs before the slider reads it back, so the slider
            // and the mixer start from the same value.
            audiomixer.SetFloat("Sfx", 0);
            PlayerPrefs.SetFloat("Sfx", 0);
            SFXSlider.value = PlayerPrefs.GetFloat("Sfx");
        }

        // Music follows the same pattern as Sfx but with a first-run default of -25 instead of 0,
        // so a fresh install starts with music lower than sound effects on the mixer's scale.
        if (PlayerPrefs.HasKey("Music"))
        {
            audiomixer.SetFloat("Music", PlayerPrefs.GetFloat("Music"));
            MusicSlider.value = PlayerPrefs.GetFloat("Music");
        }
        else
        {
            audiomixer.SetFloat("Music", -25);
            PlayerPrefs.SetFloat("Music", -25);
            MusicSlider.value = PlayerPrefs.GetFloat("Music");
        }

        // Sensitivity has no default branch, so an unsaved key sets the slider to 0, which the
        // slider clamps to its own minimum if that minimum is higher.
        PlayerControlSensitivitySlider.value = PlayerPrefs.GetFloat("Sensitivity");

        // Key and diamond counts are shown as plain integers, and each shows 0 when nothing is
        // stored.
        mainTotalKeys.text = PlayerPrefs.GetInt("TotalKeys").ToString();
        diamondtext.text = PlayerPrefs.GetInt("TotalDiamonds").ToString();
        
        // Each achievement bar divides the stored count by its target and shows the same fraction
        // as a rounded percentage; 2500 vehicles destroyed gives fill 0.25 and the text "25%". A
        // count above the target skips the block, so the bar and text keep whatever they held
        // before instead of going past 100%.
        if(PlayerPrefs.GetFloat("SVDestroy") <= 10000)
        {
            smallVehicleDestroyImage.fillAmount = PlayerPrefs.GetFloat("SVDestroy")/10000;
            smallVehicleDestroyText.text = (((PlayerPrefs.GetFloat("SVDestroy")/10000)*100).ToString("0"))+"%";
        }
       // Heavy vehicles and avoided hurdles use the same 10000 target as small vehicles, so 10000
       // of any of them gives a full bar and "100%".
       if(PlayerPrefs.GetFloat("HVDestroy") <= 10000)
        {
            heavyVehicleDestroyImage.fillAmount = PlayerPrefs.GetFloat("HVDestroy")/10000;
            heavyVehicleDestroyText.text = (((PlayerPrefs.GetFloat("HVDestroy")/10000)*100).ToString("0"))+"%";
        }
        if(PlayerPrefs.GetFloat("AvoidHurdles") <= 10000)
        {
            avoidHurdlesImage.fillAmount = PlayerPrefs.GetFloat("AvoidHurdles")/10000;
            avoidHurdlesText.text = (((PlayerPrefs.GetFloat("AvoidHurdles")/10000)*100).ToString("0"))+"%";
        }
        // The distance bar uses a target of 500000, so 125000 stored gives fill 0.25 and "25%".
        // The "0" format rounds, so 3500 stored (0.7%) shows as "1%".
        if(PlayerPrefs.GetFloat("TotalDistanceCover") <= 500000)
        {
            totalDistanceCoverImage.fillAmount = PlayerPrefs.GetFloat("TotalDistanceCover")/500000;
            totalDistanceCoverText.text = (((PlayerPrefs.GetFloat("TotalDistanceCover")/500000)*100).ToString("0"))+"%";
        }
        // Coins use a target of 20000, so 5000 collected gives fill 0.25 and "25%".
        if(PlayerPrefs.GetFloat("TotalCoinsCollect") <= 20000)
        {
            totalCoinsCollectImage.fillAmount = PlayerPrefs.GetFloat("TotalCoinsCollect")/20000;
            totalCoinsCollecttext.text = (((PlayerPrefs.GetFloat("TotalCoinsCollect")/20000)*100).ToString("0"))+"%";
        }
         // Videos use a target of 500, so 50 watched gives fill 0.1 and "10%".
         if(PlayerPrefs.GetFloat("TotalVideosWatch") <= 500)
        {
            videoWatchImage.fillAmount = PlayerPrefs.GetFloat("TotalVideosWatch")/500;
            videoWatchText.text = (((PlayerPrefs.GetFloat("TotalVideosWatch")/500)*100).ToString("0"))+"%";
        }

        // The five key icons show as many keys as are stored, capped at five. Three keys turn on
        // the first three icons and turn off the rest, and any count of 5 or more turns on all
        // five. A negative count matches none of these branches and leaves the icons as they were.
        if (PlayerPrefs.GetInt("TotalKeys") >= 5)
        {
            firstKey.SetActive(true);
            secondKey.SetActive(true);
            thirdKey.SetActive(true);
            fourthKey.SetActive(true);
            fifthKey.SetActive(true);
        }

        // Each exact count from 4 down to 0 sets all five icons explicitly, so the result does not
        // depend on their state in the scene.
        if (PlayerPrefs.GetInt("TotalKeys") == 4)
        {
            firstKey.SetActive(true);
            secondKey.SetActive(true);
            thirdKey.SetActive(true);
            fourthKey.SetActive(true);
            fifthKey.SetActive(false);
        }

        if (PlayerPrefs.GetInt("TotalKeys") == 3)
        {
            firstKey.SetActive(true);
            secondKey.SetActive(true);
            thirdKey.SetActive(true);
            fourthKey.SetActive(false);
            fifthKey.SetActive(false);
        }
        if (PlayerPrefs.GetInt("TotalKeys") == 2)
        {
            firstKey.SetActive(true);
            secondKey.SetActive(true);
            thirdKey.SetActive(false);
            fourthKey.SetActive(false);
            fifthKey.SetActive(false);
        }
        if (PlayerPrefs.GetInt("TotalKeys") == 1)
        {
            firstKey.SetActive(true);
            secondKey.SetActive(false);
            thirdKey.SetActive(false);
            fourthKey.SetActive(false);
            fifthKey.SetActive(false);
        }
        if (PlayerPrefs.GetInt("TotalKeys") == 0)
        {
            firstKey.SetActive(false);
            secondKey.SetActive(false);
            thirdKey.SetActive(false);
            fourthKey.SetActive(false);
            fifthKey.SetActive(false);
        }

        // A bought paint hides its label object. Paint 1 has no such check here.
        if (PlayerPrefs.GetString("IsPaint2Buy").Equals("Yes"))
        {
            PaintText2.SetActive(false);
        }
        if (PlayerPrefs.GetString("IsPaint3Buy").Equals("Yes"))
        {
            PaintText3.SetActive(false);
        }
        if (PlayerPrefs.GetString("IsPaint4Buy").Equals("Yes"))
        {
            PaintText4.SetActive(false);
        }
        // Only the selected paint has its button made non-interactable, its child named "Tick"
        // shown and its sprite put on the car image; the lookup needs a child with exactly that
        // name. If the stored value matches none of the four names, no paint is marked and the car
        // image keeps its sprite.
        if (PlayerPrefs.GetString("CurrentPaint").Equals("Paint1"))
        {
            Paint1.GetComponent<Button>().interactable = false;
            Paint1.transform.Find("Tick").gameObject.GetComponent<Image>().enabled = true;
            CarImage.sprite = Paint1Sprite;
        }
        else if (PlayerPrefs.GetString("CurrentPaint").Equals("Paint2"))
        {
            Paint2.GetComponent<Button>().interactable = false;
            Paint2.transform.Find("Tick").gameObject.GetComponent<Image>().enabled = true;
            PaintText2.SetActive(false);
            CarImage.sprite = Paint2Sprite;
        }
        else if (PlayerPrefs.GetString("CurrentPaint").Equals("Paint3"))
        {
            Paint3.GetComponent<Button>().interactable = false;
            Paint3.transform.Find("Tick").gameObject.GetComponent<Image>().enabled = true;
            PaintText3.SetActive(false);
            CarImage.sprite = Paint3Sprite;
        }
        else if (PlayerPrefs.GetString("CurrentPaint").Equals("Paint4"))
        {
            Paint4.GetComponent<Button>().interactable = false;
            Paint4.transform.Find("Tick").gameObject.GetComponent<Image>().enabled = true;
            PaintText4.SetActive(false);
            CarImage.sprite = Paint4Sprite;
        }


        // The next road comes from the saved level: the remainder picks a base road, and the
        // increment and wrap below move it one step on. Level 7 gives remainder 1 and base 3,
        // which becomes 4 and wraps to 1; level 6 gives base 1, then 2; level 8 gives base 2, then
        // 3.
        if (PlayerPrefs.GetInt("Level") % 3 == 0)
        {
            GameManager.CurrentRoad = 1;
        }
        else if (PlayerPrefs.GetInt("Level") % 3 == 2)
        {
            GameManager.CurrentRoad = 2;
        }
        else if (PlayerPrefs.GetInt("Level") % 3 == 1)
        {
            GameManager.CurrentRoad = 3;
        }
        // Of the three bases above, only 3 can step out of range, becoming 4, which the check
        // below wraps to 1.
        GameManager.CurrentRoad++;
        if (GameManager.CurrentRoad == 4)
        {
            GameManager.CurrentRoad = 1;
        }

        // The upgrade popup is shown once per request, because the flag is set back to "False"
        // right away. A later Start does not show it again unless something sets the flag to
        // "True" again.
        if (GameManager.ShowUpgradePanel.Equals("True"))
        {
            UpgradePopUpPanel.SetActive(true);
            GameManager.ShowUpgradePanel = "False";
        }

        // The earn-coins object is turned on when the main-screen ad reward flag is "No"; this
        // method does not turn it off otherwise.
        if (GameManager.RewardedForAdMain.Equals("No")) {
            MainEarnCoins.SetActive(true);
        }

        // The stored upgrade level is used as a one-based index into the weapon's upgrade objects,
        // so level 3 turns on element 2. Levels above 10 skip this, so no element is turned on for
        // them. Only activation happens here; the other elements stay in whatever state the scene
        // gives them.
        if (PlayerPrefs.GetInt("CurrentMainWeaponUpgrade") <= 10 ) {
            MainWeaponUpgrade[PlayerPrefs.GetInt("CurrentMainWeaponUpgrade") - 1].SetActive(true);
        }
        
        // The main and sub fill images both show the same saved weapon level. The button label
        // shows the cost stored under a key built from the weapon name and its current level.
        MainWeaponLevelFillImage.fillAmount = PlayerPrefs.GetFloat("MainWeaponLevel");
        SubMainWeaponLevelFillImage.fillAmount = PlayerPrefs.GetFloat("MainWeaponLevel");
        // For this first weapon the key has no weapon number, so level 4 reads
        // "MainWeapon4UpgradeAmount", and a missing key shows "0".
        MainWeaponUpgradeBtnText.GetComponent<Text>().text = PlayerPrefs.GetInt("MainWeapon" + PlayerPrefs.GetInt("CurrentMainWeaponUpgrade").ToString() + "UpgradeAmount").ToString();
        
        // Weapons 2 to 14 repeat the same three steps with the weapon number inserted before the
        // level, so weapon 3 at level 4 reads its cost from "MainWeapon34UpgradeAmount".
        if (PlayerPrefs.GetInt("CurrentMainWeaponUpgrade2") <= 10) {
            MainWeaponUpgrade2[PlayerPrefs.GetInt("CurrentMainWeaponUpgrade2") - 1].SetActive(true);
        }

        MainWeaponLevelFillImage2.fillAmount = PlayerPrefs.GetFloat("MainWeaponLevel2");
        SubMainWeaponLevelFillImage2.fillAmount = PlayerPrefs.GetFloat("MainWeaponLevel2");
        MainWeaponUpgradeBtnText2.GetComponent<Text>().text = PlayerPrefs.GetInt("MainWeapon2" + PlayerPrefs.GetInt("CurrentMainWeaponUpgrade2").ToString() + "UpgradeAmount").ToString();
        
        if (PlayerPrefs.GetInt("CurrentMainWeaponUpgrade3") <= 10) {
            MainWeaponUpgrade3[PlayerPrefs.GetInt("CurrentMainWeaponUpgrade3") - 1].SetActive(true);
        }
      
        MainWeaponLevelFillImage3.fillAmount = PlayerPrefs.GetFloat("MainWeaponLevel3");
        SubMainWeaponLevelFillImage3.fillAmount = PlayerPrefs.GetFloat("MainWeaponLevel3");
        MainWeaponUpgradeBtnText3.GetComponent<Text>().text = PlayerPrefs.GetInt("MainWeapon3" + PlayerPrefs.GetInt("CurrentMainWeaponUpgrade3").ToString() + "UpgradeAmount").ToString();
        
        if (PlayerPrefs.GetInt("CurrentMainWeaponUpgrade4") <= 10 ) {
            MainWeaponUpgrade4[PlayerPrefs.GetInt("CurrentMainWeaponUpgrade4") - 1].SetActive(true);
        }
       
        MainWeaponLevelFillImage4.fillAmount = PlayerPrefs.GetFloat("MainWeaponLevel4");
        SubMainWeaponLevelFillImage4.fillAmount = PlayerPrefs.GetFloat("MainWeaponLevel4");
        MainWeaponUpgradeBtnText4.GetComponent<Text>().text = PlayerPrefs.GetInt("MainWeapon4" + PlayerPrefs.GetInt("CurrentMainWeaponUpgrade4").ToString() + "UpgradeAmount").ToString();
        
        if (PlayerPrefs.GetInt("CurrentMainWeaponUpgrade5") <= 10 ) {
            MainWeaponUpgrade5[PlayerPrefs.GetInt("CurrentMainWeaponUpgrade5") - 1].SetActive(true);
        }
      
        MainWeaponLevelFillImage5.fillAmount = PlayerPrefs.GetFloat("MainWeaponLevel5");
        SubMainWeaponLevelFillImage5.fillAmount = PlayerPrefs.GetFloat("MainWeaponLevel5");
        MainWeaponUpgradeBtnText5.GetComponent<Text>().text = PlayerPrefs.GetInt("MainWeapon5" + PlayerPrefs.GetInt("CurrentMainWeaponUpgrade5").ToString() + "UpgradeAmount").ToString();
       
        if (PlayerPrefs.GetInt("CurrentMainWeaponUpgrade6") <= 10 ) {
            MainWeaponUpgrade6[PlayerPrefs.GetInt("CurrentMainWeaponUpgrade6") - 1].SetActive(true);
        }
        
        MainWeaponLevelFillImage6.fillAmount = PlayerPrefs.GetFloat("MainWeaponLevel6");
        SubMainWeaponLevelFillImage6.fillAmount = PlayerPrefs.GetFloat("MainWeaponLevel6");
        MainWeaponUpgradeBtnText6.GetComponent<Text>().text = PlayerPrefs.GetInt("MainWeapon6" + PlayerPrefs.GetInt("CurrentMainWeaponUpgrade6").ToString() + "UpgradeAmount").ToString();
    
        if (PlayerPrefs.GetInt("CurrentMainWeaponUpgrade7") <= 10 ) {
            MainWeaponUpgrade7[PlayerPrefs.GetInt("CurrentMainWeaponUpgrade7") - 1].SetActive(true);
        }
   
        MainWeaponLevelFillImage7.fillAmount = PlayerPrefs.GetFloat("MainWeaponLevel7");
        SubMainWeaponLevelFillImage7.fillAmount = PlayerPrefs.GetFloat("MainWeaponLevel7");
        MainWeaponUpgradeBtnText7.GetComponent<Text>().text = PlayerPrefs.GetInt("MainWeapon7" + PlayerPrefs.GetInt("CurrentMainWeaponUpgrade7").ToString() + "UpgradeAmount").ToString();
    
        if (PlayerPrefs.GetInt("CurrentMainWeaponUpgrade8") <= 10) {
            MainWeaponUpgrade8[PlayerPrefs.GetInt("CurrentMainWeaponUpgrade8") - 1].SetActive(true);
        }
   
        MainWeaponLevelFillImage8.fillAmount = PlayerPrefs.GetFloat("MainWeaponLevel8");
        SubMainWeaponLevelFillImage8.fillAmount = PlayerPrefs.GetFloat("MainWeaponLevel8");
        MainWeaponUpgradeBtnText8.GetComponent<Text>().text = PlayerPrefs.GetInt("MainWeapon8" + PlayerPrefs.GetInt("CurrentMainWeaponUpgrade8").ToString() + "UpgradeAmount").ToString();
    
        if (PlayerPrefs.GetInt("CurrentMainWeaponUpgrade9") <= 10 ) {
            MainWeaponUpgrade9[PlayerPrefs.GetInt("CurrentMainWeaponUpgrade9") - 1].SetActive(true);
        }
       
        MainWeaponLevelFillImage9.fillAmount = PlayerPrefs.GetFloat("MainWeaponLevel9");
        SubMainWeaponLevelFillImage9.fillAmount = PlayerPrefs.GetFloat("MainWeaponLevel9");
        MainWeaponUpgradeBtnText9.GetComponent<Text>().text = PlayerPrefs.GetInt("MainWeapon9" + PlayerPrefs.GetInt("CurrentMainWeaponUpgrade9").ToString() + "UpgradeAmount").ToString();
        
        if (PlayerPrefs.GetInt("CurrentMainWeaponUpgrade10") <= 10 ) {
            MainWeaponUpgrade10[PlayerPrefs.GetInt("CurrentMainWeaponUpgrade10") - 1].SetActive(true);
        }
      
        MainWeaponLevelFillImage10.fillAmount = PlayerPrefs.GetFloat("MainWeaponLevel10");
        SubMainWeaponLevelFillImage10.fillAmount = PlayerPrefs.GetFloat("MainWeaponLevel10");
        MainWeaponUpgradeBtnText10.GetComponent<Text>().text = PlayerPrefs.GetInt("MainWeapon10" + PlayerPrefs.GetInt("CurrentMainWeaponUpgrade10").ToString() + "UpgradeAmount").ToString();
    
        if (PlayerPrefs.GetInt("CurrentMainWeaponUpgrade11") <= 10 ) {
            MainWeaponUpgrade11[PlayerPrefs.GetInt("CurrentMainWeaponUpgrade11") - 1].SetActive(true);
        }
      
        MainWeaponLevelFillImage11.fillAmount = PlayerPrefs.GetFloat("MainWeaponLevel11");
        SubMainWeaponLevelFillImage11.fillAmount = PlayerPrefs.GetFloat("MainWeaponLevel11");
        MainWeaponUpgradeBtnText11.GetComponent<Text>().text = PlayerPrefs.GetInt("MainWeapon11" + PlayerPrefs.GetInt("CurrentMainWeaponUpgrade11").ToString() + "UpgradeAmount").ToString();
      
        if (PlayerPrefs.GetInt("CurrentMainWeaponUpgrade12") <= 10) {
            MainWeaponUpgrade12[PlayerPrefs.GetInt("CurrentMainWeaponUpgrade12") - 1].SetActive(true);
        }
        
        MainWeaponLevelFillImage12.fillAmount = PlayerPrefs.GetFloat("MainWeaponLevel12");
        SubMainWeaponLevelFillImage12.fillAmount = PlayerPrefs.GetFloat("MainWeaponLevel12");
        MainWeaponUpgradeBtnText12.GetComponent<Text>().text = PlayerPrefs.GetInt("MainWeapon12" + PlayerPrefs.GetInt("CurrentMainWeaponUpgrade12").ToString() + "UpgradeAmount").ToString();
    
        if (PlayerPrefs.GetInt("CurrentMainWeaponUpgrade13") <= 10) {
            MainWeaponUpgrade13[PlayerPrefs.GetInt("CurrentMainWeaponUpgrade13") - 1].SetActive(true);
        }
       
        MainWeaponLevelFillImage13.fillAmount = PlayerPrefs.GetFloat("MainWeaponLevel13");
        SubMainWeaponLevelFillImage13.fillAmount = PlayerPrefs.GetFloat("MainWeaponLevel13");
        MainWeaponUpgradeBtnText13.GetComponent<Text>().text = PlayerPrefs.GetInt("MainWeapon13" + PlayerPrefs.GetInt("CurrentMainWeaponUpgrade13").ToString() + "UpgradeAmount").ToString();
  
        if (PlayerPrefs.GetInt("CurrentMainWeaponUpgrade14") <= 10) {
            MainWeaponUpgrade14[PlayerPrefs.GetInt("CurrentMainWeaponUpgrade14") - 1].SetActive(true);
        }
        
        MainWeaponLevelFillImage14.fillAmount = PlayerPrefs.GetFloat("MainWeaponLevel14");
        SubMainWeaponLevelFillImage14.fillAmount = PlayerPrefs.GetFloat("MainWeaponLevel14");
        MainWeaponUpgradeBtnText14.GetComponent<Text>().text = PlayerPrefs.GetInt("MainWeapon14" + PlayerPrefs.GetInt("CurrentMainWeaponUpgrade14").ToString() + "UpgradeAmount").ToString();
  
        // Armor repeats the fill and cost pattern for all fourteen entries, without a level check
        // or per-level objects. The first armor's key again omits the number, so level 2 reads
        // "Armor2UpgradeAmount", while armor 5 at level 2 reads "Armor52UpgradeAmount".
        ArmorLevelFillImage.fillAmount = PlayerPrefs.GetFloat("ArmorLevel");
        SubArmorLevelFillImage.fillAmount = PlayerPrefs.GetFloat("ArmorLevel");
        ArmorUpgradeBtnText.GetComponent<Text>().text = PlayerPrefs.GetInt("Armor" + PlayerPrefs.GetInt("CurrentArmorUpgrade").ToString() + "UpgradeAmount").ToString();

        ArmorLevelFillImage2.fillAmount = PlayerPrefs.GetFloat("ArmorLevel2");
        SubArmorLevelFillImage2.fillAmount = PlayerPrefs.GetFloat("ArmorLevel2");
        ArmorUpgradeBtnText2.GetComponent<Text>().text = PlayerPrefs.GetInt("Armor2" + PlayerPrefs.GetInt("CurrentArmorUpgrade2").ToString() + "UpgradeAmount").ToString();

        ArmorLevelFillImage3.fillAmount = PlayerPrefs.GetFloat("ArmorLevel3");
        SubArmorLevelFillImage3.fillAmount = PlayerPrefs.GetFloat("ArmorLevel3");
        ArmorUpgradeBtnText3.GetComponent<Text>().text = PlayerPrefs.GetInt("Armor3" + PlayerPrefs.GetInt("CurrentArmorUpgrade3").ToString() + "UpgradeAmount").ToString();

        ArmorLevelFillImage4.fillAmount = PlayerPrefs.GetFloat("ArmorLevel4");
        SubArmorLevelFillImage4.fillAmount = PlayerPrefs.GetFloat("ArmorLevel4");
        ArmorUpgradeBtnText4.GetComponent<Text>().text = PlayerPrefs.GetInt("Armor4" + PlayerPrefs.GetInt("CurrentArmorUpgrade4").ToString() + "UpgradeAmount").ToString();

        ArmorLevelFillImage5.fillAmount = PlayerPrefs.GetFloat("ArmorLevel5");
        SubArmorLevelFillImage5.fillAmount = PlayerPrefs.GetFloat("ArmorLevel5");
        ArmorUpgradeBtnText5.GetComponent<Text>().text = PlayerPrefs.GetInt("Armor5" + PlayerPrefs.GetInt("CurrentArmorUpgrade5").ToString() + "UpgradeAmount").ToString();

        ArmorLevelFillImage6.fillAmount = PlayerPrefs.GetFloat("ArmorLevel6");
        SubArmorLevelFillImage6.fillAmount = PlayerPrefs.GetFloat("ArmorLevel6");
        ArmorUpgradeBtnText6.GetComponent<Text>().text = PlayerPrefs.GetInt("Armor6" + PlayerPrefs.GetInt("CurrentArmorUpgrade6").ToString() + "UpgradeAmount").ToString();

        ArmorLevelFillImage7.fillAmount = PlayerPrefs.GetFloat("ArmorLevel7");
        SubArmorLevelFillImage7.fillAmount = PlayerPrefs.GetFloat("ArmorLevel7");
        ArmorUpgradeBtnText7.GetComponent<Text>().text = PlayerPrefs.GetInt("Armor7" + PlayerPrefs.GetInt("CurrentArmorUpgrade7").ToString() + "UpgradeAmount").ToString();

        ArmorLevelFillImage8.fillAmount = PlayerPrefs.GetFloat("ArmorLevel8");
        SubArmorLevelFillImage8.fillAmount = PlayerPrefs.GetFloat("ArmorLevel8");
        ArmorUpgradeBtnText8.GetComponent<Text>().text = PlayerPrefs.GetInt("Armor8" + PlayerPrefs.GetInt("CurrentArmorUpgrade8").ToString() + "UpgradeAmount").ToString();

        ArmorLevelFillImage9.fillAmount = PlayerPrefs.GetFloat("ArmorLevel9");
        SubArmorLevelFillImage9.fillAmount = PlayerPrefs.GetFloat("ArmorLevel9");
        ArmorUpgradeBtnText9.GetComponent<Text>().text = PlayerPrefs.GetInt("Armor9" + PlayerPrefs.GetInt("CurrentArmorUpgrade9").ToString() + "UpgradeAmount").ToString();

        ArmorLevelFillImage10.fillAmount = PlayerPrefs.GetFloat("ArmorLevel10");
        SubArmorLevelFillImage10.fillAmount = PlayerPrefs.GetFloat("ArmorLevel10");
        ArmorUpgradeBtnText10.GetComponent<Text>().text = PlayerPrefs.GetInt("Armor10" + PlayerPrefs.GetInt("CurrentArmorUpgrade10").ToString() + "UpgradeAmount").ToString();
 
        ArmorLevelFillImage11.fillAmount = PlayerPrefs.GetFloat("ArmorLevel11");
        SubArmorLevelFillImage11.fillAmount = PlayerPrefs.GetFloat("ArmorLevel11");
        ArmorUpgradeBtnText11.GetComponent<Text>().text = PlayerPrefs.GetInt("Armor11" + PlayerPrefs.GetInt("CurrentArmorUpgrade11").ToString() + "UpgradeAmount").ToString();

        ArmorLevelFillImage12.fillAmount = PlayerPrefs.GetFloat("ArmorLevel12");
        SubArmorLevelFillImage12.fillAmount = PlayerPrefs.GetFloat("ArmorLevel12");
        ArmorUpgradeBtnText12.GetComponent<Text>().text = PlayerPrefs.GetInt("Armor12" + PlayerPrefs.GetInt("CurrentArmorUpgrade12").ToString() + "UpgradeAmount").ToString();

        ArmorLevelFillImage13.fillAmount = PlayerPrefs.GetFloat("ArmorLevel13");
        SubArmorLevelFillImage13.fillAmount = PlayerPrefs.GetFloat("ArmorLevel13");
        ArmorUpgradeBtnText13.GetComponent<Text>().text = PlayerPrefs.GetInt("Armor13" + PlayerPrefs.GetInt("CurrentArmorUpgrade13").ToString() + "UpgradeAmount").ToString();
  
        ArmorLevelFillImage14.fillAmount = PlayerPrefs.GetFloat("ArmorLevel14");
        SubArmorLevelFillImage14.fillAmount = PlayerPrefs.GetFloat("ArmorLevel14");
        ArmorUpgradeBtnText14.GetComponent<Text>().text = PlayerPrefs.GetInt("Armor14" + PlayerPrefs.GetInt("CurrentArmorUpgrade14").ToString() + "UpgradeAmount").ToString();

        //BoostPickup
        BoostPickupLevelFillImage.fillAmount = PlayerPrefs.GetInt("CurrentBoostPickupUpgrade") / 10f - 0.1f;
        // The fill set just above turns the stored pickup level into a bar value by dividing by 10
        // and subtracting 0.1. Level 1 gives 0, level 6 gives 0.5 and level 11 gives 1.0, while
        // level 0 gives -0.1, which the image clamps to 0. Up to level 10 the upgrade button shows
        // its next cost; past 10 it is hidden.
        if (PlayerPrefs.GetInt("CurrentBoostPickupUpgrade") <= 10)
        {
            BoostPickupUpgradeBtn.SetActive(true);
            BoostPickupUpgradeBtnText.GetComponent<Text>().text = PlayerPrefs.GetInt("BoostPickup" + PlayerPrefs.GetInt("CurrentBoostPickupUpgrade").ToString() + "UpgradeAmount").ToString();
        }
        else
        {
            BoostPickupUpgradeBtn.SetActive(false);
        }
        // The label shows the stored level minus one, so stored level 1 reads "Level 0" and stored
        // level 11 reads "Level 10", matching the bar starting at 0.
        BoostPickupUpgradeLevelText.GetComponent<Text>().text = "Level " + (PlayerPrefs.GetInt("CurrentBoostPickupUpgrade") - 1).ToString();
        //MagnetPickup
        MagnetPickupLevelFillImage.fillAmount = PlayerPrefs.GetInt("CurrentMagnetPickupUpgrade") / 10f - 0.1f;
        // Magnet pickup uses the same fill formula, the same cutoff at 10 and its own cost keys,
        // such as "MagnetPickup3UpgradeAmount" at level 3.
        if (PlayerPrefs.GetInt("CurrentMagnetPickupUpgrade") <= 10)
        {
            MagnetPickupUpgradeBtn.SetActive(true);
            MagnetPickupUpgradeBtnText.GetComponent<Text>().text = PlayerPrefs.GetInt("MagnetPickup" + PlayerPrefs.GetInt("CurrentMagnetPickupUpgrade").ToString() + "UpgradeAmount").ToString();
        }
        else
        {
            MagnetPickupUpgradeBtn.SetActive(false);
        }
        MagnetPickupUpgradeLevelText.GetComponent<Text>().text = "Level " + (PlayerPrefs.GetInt("CurrentMagnetPickupUpgrade") - 1).ToString();


        //DoubleBulletsPickup
        DoubleBulletsPickupLevelFillImage.fillAmount = PlayerPrefs.GetInt("CurrentDoubleBulletsPickupUpgrade") / 10f - 0.1f;
        // Double bullets follows the same pattern, and its button hides once the stored level
        // passes 10.
        if (PlayerPrefs.GetInt("CurrentDoubleBulletsPickupUpgrade") <= 10)
        {
            DoubleBulletsPickupUpgradeBtn.SetActive(true);
            DoubleBulletsPickupUpgradeBtnText.GetComponent<Text>().text = PlayerPrefs.GetInt("DoubleBulletsPickup" + PlayerPrefs.GetInt("CurrentDoubleBulletsPickupUpgrade").ToString() + "UpgradeAmount").ToString();
        }
        else
        {
            DoubleBulletsPickupUpgradeBtn.SetActive(false);
        }
        DoubleBulletsPickupUpgradeLevelText.GetComponent<Text>().text = "Level " + (PlayerPrefs.GetInt("CurrentDoubleBulletsPickupUpgrade") - 1).ToString();

        //TwoXPickup
        TwoXPickupLevelFillImage.fillAmount = PlayerPrefs.GetInt("CurrentTwoXPickupUpgrade") / 10f - 0.1f;
        // The 2x pickup works the same way: level 10 still shows a button with the cost from
        // "TwoXPickup10UpgradeAmount", and level 11 hides it and fills the bar.
        if (PlayerPrefs.GetInt("CurrentTwoXPickupUpgrade") <= 10)
        {
            TwoXPickupUpgradeBtn.SetActive(true);
            TwoXPickupUpgradeBtnText.GetComponent<Text>().text = PlayerPrefs.GetInt("TwoXPickup" + PlayerPrefs.GetInt("CurrentTwoXPickupUpgrade").ToString() + "UpgradeAmount").ToString();
        }
        else
        {
            TwoXPickupUpgradeBtn.SetActive(false);
        }
        TwoXPickupUpgradeLevelText.GetComponent<Text>().text = "Level " + (PlayerPrefs.GetInt("CurrentTwoXPickupUpgrade") - 1).ToString();

        // Double coins has a cap of 2 instead of 10 and no cost label. At stored level 3 or more
        // the button is hidden and the second fill image is turned on; this method never turns
        // that image off for lower levels.
        if (PlayerPrefs.GetInt("CurrentDoubleCoinsPickupUpgrade") <= 2)
        {
            DoubleCoinsPickupUpgradeBtn.SetActive(true);
        }
        else
        {
            DoubleCoinsPickupUpgradeBtn.SetActive(false);
            DoubleCoinsFillSecondImage.SetActive(true);
        }
        // As with the other pickups, the label subtracts one, so stored level 3 reads "Level 2".
        DoubleCoinsPickupUpgradeLevelText.GetComponent<Text>().text = "Level " + (PlayerPrefs.GetInt("CurrentDoubleCoinsPickupUpgrade") - 1).ToString();
        //WeaponUpgradeUi
        if (PlayerPrefs.GetString("IsSideWeaponUpgraded").Equals("Yes"))
        {
            // Side weapon entries are refreshed only when the weapon's upgraded flag is "Yes";
            // otherwise their fill images and cost label keep their scene values. The first weapon
            // uses unnumbered keys, and its cost key joins "MainSideWeapon" with the stored
            // upgrade level.
            SideWeaponLevelFillImage.fillAmount = PlayerPrefs.GetFloat("SideWeaponLevel");
            SubSideWeaponLevelFillImage.fillAmount = PlayerPrefs.GetFloat("SideWeaponLevel");
            SideWeaponUpgradeBtnText.GetComponent<Text>().text = PlayerPrefs.GetInt("MainSideWeapon" + PlayerPrefs.GetInt("MainSideWeaponUpgrade").ToString() + "UpgradeAmount").ToString();

        }
        // Side weapons 2 to 14 append the weapon number to the flag, level and cost keys, so
        // weapon 2 at upgrade 3 reads "MainSideWeapon23UpgradeAmount".
        if (PlayerPrefs.GetString("IsSideWeaponUpgraded2").Equals("Yes"))
        {
            SideWeaponUpgradeBtnText2.GetComponent<Text>().text = PlayerPrefs.GetInt("MainSideWeapon2" + PlayerPrefs.GetInt("MainSideWeaponUpgrade2").ToString() + "UpgradeAmount").ToString();
            SideWeaponLevelFillImage2.fillAmount = PlayerPrefs.GetFloat("SideWeaponLevel2");
            SubSideWeaponLevelFillImage2.fillAmount = PlayerPrefs.GetFloat("SideWeaponLevel2");
        }
        if (PlayerPrefs.GetString("IsSideWeaponUpgraded3").Equals("Yes"))
        {
            SideWeaponUpgradeBtnText3.GetComponent<Text>().text = PlayerPrefs.GetInt("MainSideWeapon3" + PlayerPrefs.GetInt("MainSideWeaponUpgrade3").ToString() + "UpgradeAmount").ToString();
            SideWeaponLevelFillImage3.fillAmount = PlayerPrefs.GetFloat("SideWeaponLevel3");
            SubSideWeaponLevelFillImage3.fillAmount = PlayerPrefs.GetFloat("SideWeaponLevel3");
        }
        if (PlayerPrefs.GetString("IsSideWeaponUpgraded4").Equals("Yes"))
        {
            SideWeaponUpgradeBtnText4.GetComponent<Text>().text = PlayerPrefs.GetInt("MainSideWeapon4" + PlayerPrefs.GetInt("MainSideWeaponUpgrade4").ToString() + "UpgradeAmount").ToString();
            SideWeaponLevelFillImage4.fillAmount = PlayerPrefs.GetFloat("SideWeaponLevel4");
            SubSideWeaponLevelFillImage4.fillAmount = PlayerPrefs.GetFloat("SideWeaponLevel4");
        }

        if (PlayerPrefs.GetString("IsSideWeaponUpgraded5").Equals("Yes"))
        {
            SideWeaponUpgradeBtnText5.GetComponent<Text>().text = PlayerPrefs.GetInt("MainSideWeapon5" + PlayerPrefs.GetInt("MainSideWeaponUpgrade5").ToString() + "UpgradeAmount").ToString();
            SideWeaponLevelFillImage5.fillAmount = PlayerPrefs.GetFloat("SideWeaponLevel5");
            SubSideWeaponLevelFillImage5.fillAmount = PlayerPrefs.GetFloat("SideWeaponLevel5");
        }

        if (PlayerPrefs.GetString("IsSideWeaponUpgraded6").Equals("Yes"))
        {
            SideWeaponUpgradeBtnText6.GetComponent<Text>().text = PlayerPrefs.GetInt("MainSideWeapon6" + PlayerPrefs.GetInt("MainSideWeaponUpgrade6").ToString() + "UpgradeAmount").ToString();
            SideWeaponLevelFillImage6.fillAmount = PlayerPrefs.GetFloat("SideWeaponLevel6");
            SubSideWeaponLevelFillImage6.fillAmount = PlayerPrefs.GetFloat("SideWeaponLevel6");
        }

        if (PlayerPrefs.GetString("IsSideWeaponUpgraded7").Equals("Yes"))
        {
            SideWeaponUpgradeBtnText7.GetComponent<Text>().text = PlayerPrefs.GetInt("MainSideWeapon7" + PlayerPrefs.GetInt("MainSideWeaponUpgrade7").ToString() + "UpgradeAmount").ToString();
            SideWeaponLevelFillImage7.fillAmount = PlayerPrefs.GetFloat("SideWeaponLevel7");
            SubSideWeaponLevelFillImage7.fillAmount = PlayerPrefs.GetFloat("SideWeaponLevel7");
        }

        if (PlayerPrefs.GetString("IsSideWeaponUpgraded8").Equals("Yes"))
        {
            SideWeaponUpgradeBtnText8.GetComponent<Text>().text = PlayerPrefs.GetInt("MainSideWeapon8" + PlayerPrefs.GetInt("MainSideWeaponUpgrade8").ToString() + "UpgradeAmount").ToString();
            SideWeaponLevelFillImage8.fillAmount = PlayerPrefs.GetFloat("SideWeaponLevel8");
            SubSideWeaponLevelFillImage8.fillAmount = PlayerPrefs.GetFloat("SideWeaponLevel8");
        }

        if (PlayerPrefs.GetString("IsSideWeaponUpgraded9").Equals("Yes"))
        {
            SideWeaponUpgradeBtnText9.GetComponent<Text>().text = PlayerPrefs.GetInt("MainSideWeapon9" + PlayerPrefs.GetInt("MainSideWeaponUpgrade9").ToString() + "UpgradeAmount").ToString();
            SideWeaponLevelFillImage9.fillAmount = PlayerPrefs.GetFloat("SideWeaponLevel9");
            SubSideWeaponLevelFillImage9.fillAmount = PlayerPrefs.GetFloat("SideWeaponLevel9");
        }

        if (PlayerPrefs.GetString("IsSideWeaponUpgraded10").Equals("Yes"))
        {
            SideWeaponUpgradeBtnText10.GetComponent<Text>().text = PlayerPrefs.GetInt("MainSideWeapon10" + PlayerPrefs.GetInt("MainSideWeaponUpgrade10").ToString() + "UpgradeAmount").ToString();
            SideWeaponLevelFillImage10.fillAmount = PlayerPrefs.GetFloat("SideWeaponLevel10");
            SubSideWeaponLevelFillImage10.fillAmount = PlayerPrefs.GetFloat("SideWeaponLevel10");
        }

        if (PlayerPrefs.GetString("IsSideWeaponUpgraded11").Equals("Yes"))
        {
            SideWeaponUpgradeBtnText11.GetComponent<Text>().text = PlayerPrefs.GetInt("MainSideWeapon11" + PlayerPrefs.GetInt("MainSideWeaponUpgrade11").ToString() + "UpgradeAmount").ToString();
            SideWeaponLevelFillImage11.fillAmount = PlayerPrefs.GetFloat("SideWeaponLevel11");
            SubSideWeaponLevelFillImage11.fillAmount = PlayerPrefs.GetFloat("SideWeaponLevel11");
        }
        if (PlayerPrefs.GetString("IsSideWeaponUpgraded12").Equals("Yes"))
        {
            SideWeaponUpgradeBtnText12.GetComponent<Text>().text = PlayerPrefs.GetInt("MainSideWeapon12" + PlayerPrefs.GetInt("MainSideWeaponUpgrade12").ToString() + "UpgradeAmount").ToString();
            SideWeaponLevelFillImage12.fillAmount = PlayerPrefs.GetFloat("SideWeaponLevel12");
            SubSideWeaponLevelFillImage12.fillAmount = PlayerPrefs.GetFloat("SideWeaponLevel12");
        }
        if (PlayerPrefs.GetString("IsSideWeaponUpgraded13").Equals("Yes"))
        {
            SideWeaponUpgradeBtnText13.GetComponent<Text>().text = PlayerPrefs.GetInt("MainSideWeapon13" + PlayerPrefs.GetInt("MainSideWeaponUpgrade13").ToString() + "UpgradeAmount").ToString();
            SideWeaponLevelFillImage13.fillAmount = PlayerPrefs.GetFloat("SideWeaponLevel13");
            SubSideWeaponLevelFillImage13.fillAmount = PlayerPrefs.GetFloat("SideWeaponLevel13");
        }
        if (PlayerPrefs.GetString("IsSideWeaponUpgraded14").Equals("Yes"))
        {
            SideWeaponUpgradeBtnText14.GetComponent<Text>().text = PlayerPrefs.GetInt("MainSideWeapon14" + PlayerPrefs.GetInt("MainSideWeaponUpgrade14").ToString() + "UpgradeAmount").ToString();
            SideWeaponLevelFillImage14.fillAmount = PlayerPrefs.GetFloat("SideWeaponLevel14");
            SubSideWeaponLevelFillImage14.fillAmount = PlayerPrefs.GetFloat("SideWeaponLevel14");
        }


        // Top guns follow the side-weapon pattern with their own "IsTopGunUpgraded",
        // "TopGunUpgrade" and "TopGunLevel" keys. The first again has no number, and top gun 4 at
        // upgrade 2 reads "MainTopGun42UpgradeAmount".
        if (PlayerPrefs.GetString("IsTopGunUpgraded").Equals("Yes"))
        {
            TopGunUpgradeBtnText.GetComponent<Text>().text = PlayerPrefs.GetInt("MainTopGun" + PlayerPrefs.GetInt("TopGunUpgrade").ToString() + "UpgradeAmount").ToString();
            TopGunLevelFillImage.fillAmount = PlayerPrefs.GetFloat("TopGunLevel");
            SubTopGunLevelFillImage.fillAmount = PlayerPrefs.GetFloat("TopGunLevel");
        }
        if (PlayerPrefs.GetString("IsTopGunUpgraded2").Equals("Yes"))
        {
            TopGunUpgradeBtnText2.GetComponent<Text>().text = PlayerPrefs.GetInt("MainTopGun2" + PlayerPrefs.GetInt("TopGunUpgrade2").ToString() + "UpgradeAmount").ToString();
            TopGunLevelFillImage2.fillAmount = PlayerPrefs.GetFloat("TopGunLevel2");
            SubTopGunLevelFillImage2.fillAmount = PlayerPrefs.GetFloat("TopGunLevel2");
        }
        if (PlayerPrefs.GetString("IsTopGunUpgraded3").Equals("Yes"))
        {
            TopGunUpgradeBtnText3.GetComponent<Text>().text = PlayerPrefs.GetInt("MainTopGun3" + PlayerPrefs.GetInt("TopGunUpgrade3").ToString() + "UpgradeAmount").ToString();
            TopGunLevelFillImage3.fillAmount = PlayerPrefs.GetFloat("TopGunLevel3");
            SubTopGunLevelFillImage3.fillAmount = PlayerPrefs.GetFloat("TopGunLevel3");
        }
        if (PlayerPrefs.GetString("IsTopGunUpgraded4").Equals("Yes"))
        {
            TopGunUpgradeBtnText4.GetComponent<Text>().text = PlayerPrefs.GetInt("MainTopGun4" + PlayerPrefs.GetInt("TopGunUpgrade4").ToString() + "UpgradeAmount").ToString();
            TopGunLevelFillImage4.fillAmount = PlayerPrefs.GetFloat("TopGunLevel4");
            SubTopGunLevelFillImage4.fillAmount = PlayerPrefs.GetFloat("TopGunLevel4");
        }

        if (PlayerPrefs.GetString("IsTopGunUpgraded5").Equals("Yes"))
        {
            TopGunUpgradeBtnText5.GetComponent<Text>().text = PlayerPrefs.GetInt("MainTopGun5" + PlayerPrefs.GetInt("TopGunUpgrade5").ToString() + "UpgradeAmount").ToString();
            TopGunLevelFillImage5.fillAmount = PlayerPrefs.GetFloat("TopGunLevel5");
            SubTopGunLevelFillImage5.fillAmount = PlayerPrefs.GetFloat("TopGunLevel5");
        }

        if (PlayerPrefs.GetString("IsTopGunUpgraded6").Equals("Yes"))
        {
            TopGunUpgradeBtnText6.GetComponent<Text>().text = PlayerPrefs.GetInt("MainTopGun6" + PlayerPrefs.GetInt("TopGunUpgrade6").ToString() + "UpgradeAmount").ToString();
            TopGunLevelFillImage6.fillAmount = PlayerPrefs.GetFloat("TopGunLevel6");
            SubTopGunLevelFillImage6.fillAmount = PlayerPrefs.GetFloat("TopGunLevel6");
        }
        if (PlayerPrefs.GetString("IsTopGunUpgraded7").Equals("Yes"))
        {
            TopGunUpgradeBtnText7.GetComponent<Text>().text = PlayerPrefs.GetInt("MainTopGun7" + PlayerPrefs.GetInt("TopGunUpgrade7").ToString() + "UpgradeAmount").ToString();
            TopGunLevelFillImage7.fillAmount = PlayerPrefs.GetFloat("TopGunLevel7");
            SubTopGunLevelFillImage7.fillAmount = PlayerPrefs.GetFloat("TopGunLevel7");
        }

        if (PlayerPrefs.GetString("IsTopGunUpgraded8").Equals("Yes"))
        {
            TopGunUpgradeBtnText8.GetComponent<Text>().text = PlayerPrefs.GetInt("MainTopGun8" + PlayerPrefs.GetInt("TopGunUpgrade8").ToString() + "UpgradeAmount").ToString();
            TopGunLevelFillImage8.fillAmount = PlayerPrefs.GetFloat("TopGunLevel8");
            SubTopGunLevelFillImage8.fillAmount = PlayerPrefs.GetFloat("TopGunLevel8");
        }

        if (PlayerPrefs.GetString("IsTopGunUpgraded9").Equals("Yes"))
        {
            TopGunUpgradeBtnText9.GetComponent<Text>().text = PlayerPrefs.GetInt("MainTopGun9" + PlayerPrefs.GetInt("TopGunUpgrade9").ToString() + "UpgradeAmount").ToString();
            TopGunLevelFillImage9.fillAmount = PlayerPrefs.GetFloat("TopGunLevel9");
            SubTopGunLevelFillImage9.fillAmount = PlayerPrefs.GetFloat("TopGunLevel9");
        }

        if (PlayerPrefs.GetString("IsTopGunUpgraded10").Equals("Yes"))
        {
            TopGunUpgradeBtnText10.GetComponent<Text>().text = PlayerPrefs.GetInt("MainTopGun10" + PlayerPrefs.GetInt("TopGunUpgrade10").ToString() + "UpgradeAmount").ToString();
            TopGunLevelFillImage10.fillAmount = PlayerPrefs.GetFloat("TopGunLevel10");
            SubTopGunLevelFillImage10.fillAmount = PlayerPrefs.GetFloat("TopGunLevel10");
        }

        if (PlayerPrefs.GetString("IsTopGunUpgraded11").Equals("Yes"))
        {
            TopGunUpgradeBtnText11.GetComponent<Text>().text = PlayerPrefs.GetInt("MainTopGun11" + PlayerPrefs.GetInt("TopGunUpgrade11").ToString() + "UpgradeAmount").ToString();
            TopGunLevelFillImage11.fillAmount = PlayerPrefs.GetFloat("TopGunLevel11");
            SubTopGunLevelFillImage11.fillAmount = PlayerPrefs.GetFloat("TopGunLevel11");
        }
        if (PlayerPrefs.GetString("IsTopGunUpgraded12").Equals("Yes"))
        {
            TopGunUpgradeBtnText12.GetComponent<Text>().text = PlayerPrefs.GetInt("MainTopGun12" + PlayerPrefs.GetInt("TopGunUpgrade12").ToString() + "UpgradeAmount").ToString();
            TopGunLevelFillImage12.fillAmount = PlayerPrefs.GetFloat("TopGunLevel12");
            SubTopGunLevelFillImage12.fillAmount = PlayerPrefs.GetFloat("TopGunLevel12");
        }
        if (PlayerPrefs.GetString("IsTopGunUpgraded13").Equals("Yes"))
        {
            TopGunUpgradeBtnText13.GetComponent<Text>().text = PlayerPrefs.GetInt("MainTopGun13" + PlayerPrefs.GetInt("TopGunUpgrade13").ToString() + "UpgradeAmount").ToString();
            TopGunLevelFillImage13.fillAmount = PlayerPrefs.GetFloat("TopGunLevel13");
            SubTopGunLevelFillImage13.fillAmount = PlayerPrefs.GetFloat("TopGunLevel13");
        }
        if (PlayerPrefs.GetString("IsTopGunUpgraded14").Equals("Yes"))
        {
            TopGunUpgradeBtnText14.GetComponent<Text>().text = PlayerPrefs.GetInt("MainTopGun14" + PlayerPrefs.GetInt("TopGunUpgrade14").ToString() + "UpgradeAmount").ToString();
            TopGunLevelFillImage14.fillAmount = PlayerPrefs.GetFloat("TopGunLevel14");
            SubTopGunLevelFillImage14.fillAmount = PlayerPrefs.GetFloat("TopGunLevel14");
        }

        // Turns on the side pistol object for each side weapon whose flag is "Yes", with weapon n
        // at index n minus 1. The loop never turns one off, so objects for unflagged weapons keep
        // their scene state.
        for (int gun = 1; gun <= 14; gun++)
        {
            if (gun == 1)
            {
                if (PlayerPrefs.GetString("IsSideWeaponUpgraded").Equals("Yes"))
                {
                    SidePistolsObj[gun-1].SetActive(true);
                }
            }
            else
            {
                // From weapon 2 up the key is built by appending the number, so weapon 7 reads
                // "IsSideWeaponUpgraded7", matching the keys read in the blocks above; weapon 1
                // takes the unnumbered key instead.
                if (PlayerPrefs.GetString("IsSideWeaponUpgraded" + gun).Equals("Yes"))
                {
                    SidePistolsObj[gun - 1].SetActive(true);
                }
            }
        }

        // Top machine guns are turned on the same way from their upgraded flags, with weapon n at
        // index n minus 1, and none are turned off.
        for (int gun = 1; gun <= 14; gun++)
        {
            if (gun == 1)
            {
                if (PlayerPrefs.GetString("IsTopGunUpgraded").Equals("Yes"))
                {
                    TopMachineGunObj[gun-1].SetActive(true);
                }
            }
            else
            {
                if (PlayerPrefs.GetString("IsTopGunUpgraded" + gun).Equals("Yes"))
                {
                    TopMachineGunObj[gun-1].SetActive(true);
                }
                 
            }
        }

        // OnUpgradeCarClick runs after all the upgrade labels, fills and weapon objects above have
        // been set from storage.
        OnUpgradeCarClick();

        // A stored drone of 0 counts as nothing saved, so the field keeps its current value; any
        // other stored number replaces it before DroneUpDown is called with 0.
        if (PlayerPrefs.GetInt("CurrentDrone")!=0) 
            CurrentDroneShowing= PlayerPrefs.GetInt("CurrentDrone");
        DroneUpDown(0);
        // The right drone index is loaded the same way, but DroneUpDownR is called only when the
        // right drone is unlocked.
        if (PlayerPrefs.GetInt("CurrentRDrone") != 0) 
            CurrentDroneShowingR = PlayerPrefs.GetInt("CurrentRDrone");
        if (PlayerPrefs.GetString("RightDroneUnlocked").Equals("Yes"))
        {
            DroneUpDownR(0);
        }

        // The saved car replaces CurrentCarShowing unless it is 0, and CarUpDown(0) then runs with
        // that value. The car display at the end of the method checks this field too.
        if (PlayerPrefs.GetInt("CurrentCar") != 0)
            CurrentCarShowing = PlayerPrefs.GetInt("CurrentCar");
        CarUpDown(0);

        // Each lucky draw button is hidden when its GameManager flag is already true.
        if (GameManager.IsLuckyDrawAd)
        {
            LuckyDrawByAdBtn.SetActive(false);
        }

        if (GameManager.IsLuckyDrawCoins)
        {
            LuckyDrawByCoinsBtn.SetActive(false);
        }

        // The dice button stays visible while at least one of the two lucky draw flags is still
        // false, and hides only when both are true.
        if (!GameManager.IsLuckyDrawAd || !GameManager.IsLuckyDrawCoins)
        {
            DiceBtn.SetActive(true);
        }
        else
        {
            DiceBtn.SetActive(false);
        }
        // All car models are hidden first so that only the model chosen below is left visible.
        foreach (GameObject item in MainCars)
        {
            item.SetActive(false);
        }
        // Car 1 shows the first model. Any other value shows the model at the stored car number
        // minus one, read again from PlayerPrefs rather than from CurrentCarShowing, so car 3
        // shows element 2.
        if (CurrentCarShowing == 1)
        {
            MainCars[0].SetActive(true);
        }
        else
        {
            MainCars[PlayerPrefs.GetInt("CurrentCar")-1].SetActive(true);
        }
        // When the right drone is unlocked, its lock image and locked button are hidden and its
        // buy and up/down buttons are shown, and the reverse happens otherwise. Each of these five
        // objects gets an explicit state either way.
        if (PlayerPrefs.GetString("RightDroneUnlocked").Equals("Yes"))
        {
            rLockedImage.SetActive(false);
            rightLockedButton.SetActive(false);
            RightDroneBuyButton.SetActive(true);
            UpDroneBtnR.SetActive(true);
            DownDroneBtnR.SetActive(true);
        }
        else
        {
            UpDroneBtnR.SetActive(false);
            DownDroneBtnR.SetActive(false);
            RightDroneBuyButton.SetActive(false);
            rLockedImage.SetActive(true);
            rightLockedButton.SetActive(true);
        }





    }
}
