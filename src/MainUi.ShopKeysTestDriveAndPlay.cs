/*
 * Runs the main menu's shop, its key and coin purchases, the test-drive offers and the start of a
 * match, keeping balances in PlayerPrefs under TotalDiamonds, TotalKeys and TotalCoins. Purchase
 * methods compare the diamond balance with the price, then either add the reward and subtract the
 * price or play NotBuyClip and show a failure panel. A test drive, paid with five diamonds or with
 * a rewarded video, sets a TestDriveCarN flag for the shown car and sets TestDriveOn to "Yes",
 * then calls OnPlayPressed. OnPlayPressed loads through loading.Load and continues in ProcessPlay,
 * which picks GameManager.CurrentWeapon, spends one key unless a test drive is on, and loads the
 * Play scene. Update polls PlayerPrefs and a GameManager flag every frame to keep the key count
 * current and to raise the rating dialog.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Audio;
using UnityEngine.Analytics;
public partial class MainUi : MonoBehaviour
{
    /// <summary>
    /// Unlocks the right drone for 200 diamonds; for example, 250 diamonds leave 50 and unlock it,
    /// while 199 leave the balance as is and only play NotBuyClip.
    /// </summary>
    public void RightDroneUnlocked()
    {
        if (PlayerPrefs.GetInt("TotalDiamonds") >= 200)
        {
            // The unlock is stored as the string "Yes", so other code reading this key must
            // compare against that exact text.
            PlayerPrefs.SetString("RightDroneUnlocked", "Yes");
            PlayerPrefs.SetInt("TotalDiamonds", PlayerPrefs.GetInt("TotalDiamonds") - 200);
            // The lock image and locked button are hidden and the buy and up/down buttons shown,
            // so the drone's panel switches to its unlocked layout at once.
            rLockedImage.SetActive(false);
        
            rightLockedButton.SetActive(false);
            RightDroneBuyButton.SetActive(true);
            UpDroneBtnR.SetActive(true);
            DownDroneBtnR.SetActive(true);
            DroneUpDownR(0);
            Analytics.CustomEvent("RightDroneUnlocked");
            diamondtext.text = PlayerPrefs.GetInt("TotalDiamonds").ToString();
            BuyOrNOtAudioSource.clip = BuyClip;
            BuyOrNOtAudioSource.Play();
        }
        else
        {
            // The same analytics event name is sent whether or not the unlock went through.
            Analytics.CustomEvent("RightDroneUnlocked");
            BuyOrNOtAudioSource.clip = NotBuyClip;
            BuyOrNOtAudioSource.Play();
        }
    }
    /// <summary>
    /// Reads TotalKeys every frame, so key changes made anywhere, including in these purchase
    /// methods, reach mainTotalKeys within one frame.
    /// </summary>
    void Update()
    {
        mainTotalKeys.text = PlayerPrefs.GetInt("TotalKeys").ToString();
        // The dialog opens only while the stored flag is "No" and GameManager's static flag is
        // true; RateUsThroughDialogBox stores "Yes", so after a rating this check stays false.
        if (PlayerPrefs.GetString("IsActiveDialogBox")=="No" && GameManager.IsActiveDialogBox == true)
        {
            IsActiveDialogBox();
            // Clearing the static flag right after opening stops the dialog from being opened
            // again on the next frame.
            GameManager.IsActiveDialogBox = false;

        }

    }
    /// <summary>
    /// //RATEUS///
    /// </summary>
    public void RateUsThroughDialogBox()
	{

        // Closes the rating dialog, stores "Yes" so Update no longer raises it, and opens the
        // store page in the browser or store app.
        Analytics.CustomEvent("RateUsThroughDialogBox");
        GameManager.IsActiveDialogBox = false;
        mUIDialogBox.SetActive(false);
        PlayerPrefs.SetString("IsActiveDialogBox", "Yes");
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.game");
	}
	public void Dislike()
	{
		// Unlike RateUsThroughDialogBox, this closes the dialog without touching the stored
		// IsActiveDialogBox flag.
		GameManager.IsActiveDialogBox=false;
		mUIDialogBox.SetActive(false);
        Analytics.CustomEvent("RateUsThroughDialogBox:Dislike");

    }
	public void IsActiveDialogBox()
	{
        mUIDialogBox.SetActive(true);
	}    
     /// <summary>
     /// Closing with the cross stores 900 under DialogBoxTime and "No" under IsActiveDialogBox, so
     /// Update can show the dialog again once GameManager sets its flag.
     /// </summary>
     public void DialogBoxCross()
	{
            GameManager.IsActiveDialogBox=false;
        PlayerPrefs.SetInt("DialogBoxTime",900);
            PlayerPrefs.SetString("IsActiveDialogBox", "No");
            mUIDialogBox.SetActive(false);
            // Asks GameManager to start its coroutine again after DialogBoxTime has been written,
            // so the new value is in PlayerPrefs when the coroutine begins.
            GameManager.Instance.AgainStartCoroutine();
        }
	
    /// <summary>
    /// Shows the shop and closes the coin and key panels, so only one of the three panels is open.
    /// </summary>
    public void ShopOpen()
     {
        // IntNo counts panel openings; ShopOpen, openBuyKeysPanel and openBuyCoinsPanel each add
        // one.
        PlayerPrefs.SetInt("IntNo", PlayerPrefs.GetInt("IntNo") + 1);
      
        shopPanel.SetActive(true);
        // The close methods also send their analytics events even when their panel was already
        // closed.
        closeBuycoinsPanel();
        closeBuyKeyPanel();
        Analytics.CustomEvent("ShopOpen");
     }
     /// <summary>
     /// Also called by the buy-keys and buy-coins openers, so a ShopClosed event is logged each
     /// time one of them opens.
     /// </summary>
     public void ShopClosed()
     {
      
        shopPanel.SetActive(false);
        Analytics.CustomEvent("ShopClosed");

        
     }
    /// <summary>
    /// The slider value goes unchanged to the exposed mixer parameter Sfx and is saved under the
    /// same key.
    /// </summary>
    public void Sfx(float SfxValue)
    {
        audiomixer.SetFloat("Sfx", SfxValue);
        PlayerPrefs.SetFloat("Sfx", SfxValue);
    }
    /// <summary>
    /// Same as Sfx, but for the exposed mixer parameter and PlayerPrefs key named Music.
    /// </summary>
    public void Music(float MusicValue)
    {
        audiomixer.SetFloat("Music", MusicValue);
        PlayerPrefs.SetFloat("Music", MusicValue);
    }
    /// <summary>
    /// Only stores the value; nothing in this class reads Sensitivity.
    /// </summary>
    public void PlayerControlSensitivity(float sensitivity)
    {
        PlayerPrefs.SetFloat("Sensitivity", sensitivity);
    }
    /// <summary>
    /// Opens the keys panel and closes the shop and coin panels, so only the keys panel stays open.
    /// </summary>
    public void openBuyKeysPanel()
     {
        PlayerPrefs.SetInt("IntNo", PlayerPrefs.GetInt("IntNo") + 1);
        buyKeysPanel.SetActive(true);
         ShopClosed();
         closeBuycoinsPanel();
        Analytics.CustomEvent("openBuyKeysPanel");
    }   
     public void closeBuyKeyPanel()
     {
         buyKeysPanel.SetActive(false);
        Analytics.CustomEvent("closeBuyKeyPanel");

    }
    /// <summary>
    /// The same one-panel rule, ending with only the coins panel open.
    /// </summary>
    public void openBuyCoinsPanel()
    {
        PlayerPrefs.SetInt("IntNo", PlayerPrefs.GetInt("IntNo") + 1);
        closeBuyKeyPanel();
        ShopClosed();
        buyCoinsPanel.SetActive(true);
        Analytics.CustomEvent("openBuyCoinsPanel");
    }
    public void closeBuycoinsPanel()
    {

        buyCoinsPanel.SetActive(false);
        Analytics.CustomEvent("closeBuycoinsPanel");

    }
    /// <summary>
    /// Each key purchase follows the same steps with its own numbers; this one needs and takes 5
    /// diamonds and adds 5 keys, so 7 diamonds and 3 keys become 2 diamonds and 8 keys.
    /// </summary>
    public void buyFivekeysOnTenDiamonds()
    {
     
      // The balance is checked with >= before the same amount is subtracted, so these purchases
      // never push TotalDiamonds below zero.
      if(PlayerPrefs.GetInt("TotalDiamonds") >= 5)   
      {
            PlayerPrefs.SetInt("TotalKeys", PlayerPrefs.GetInt("TotalKeys") + 5);
            mainTotalKeys.text = PlayerPrefs.GetInt("TotalKeys").ToString();
            PlayerPrefs.SetInt("TotalDiamonds", PlayerPrefs.GetInt("TotalDiamonds") - 5);
            diamondtext.text = PlayerPrefs.GetInt("TotalDiamonds").ToString();
            BuyOrNOtAudioSource.clip = BuyClip;
            BuyOrNOtAudioSource.Play();
            // The keys panel is closed before the result panel is shown, so the reward panel is
            // not hidden behind the store panel.
            closeBuyKeyPanel();
            KeyRewardedTextNew.text = "You Got 5 Keys";
            keyRewardedPanel.SetActive(true);
        }
      else
        {
            // With too few diamonds nothing is stored; the keys panel closes and
            // notRewardedForKeyPanel opens.
            closeBuyKeyPanel();
            notRewardedForKeyPanel.SetActive(true);
            BuyOrNOtAudioSource.clip = NotBuyClip;
            BuyOrNOtAudioSource.Play();
        }
         // Logged after either branch, so the event counts attempts rather than completed
         // purchases.
         Analytics.CustomEvent("buyFivekeysOnTenDiamonds");
    }
    /// <summary>
    /// Needs and takes 10 diamonds and adds 12 keys.
    /// </summary>
    public void buyTenkeysOnTwelveDiamonds()
    {
        if (PlayerPrefs.GetInt("TotalDiamonds") >= 10)
        {
            PlayerPrefs.SetInt("TotalKeys", PlayerPrefs.GetInt("TotalKeys") + 12);
            mainTotalKeys.text = PlayerPrefs.GetInt("TotalKeys").ToString();
            PlayerPrefs.SetInt("TotalDiamonds", PlayerPrefs.GetInt("TotalDiamonds") - 10);
            diamondtext.text = PlayerPrefs.GetInt("TotalDiamonds").ToString();
            BuyOrNOtAudioSource.clip = BuyClip;
            BuyOrNOtAudioSource.Play();
            closeBuyKeyPanel();
            KeyRewardedTextNew.text = "You Got 12 Keys";
            keyRewardedPanel.SetActive(true);
        }
        else
        {
            closeBuyKeyPanel();
            notRewardedForKeyPanel.SetActive(true);
            BuyOrNOtAudioSource.clip = NotBuyClip;
            BuyOrNOtAudioSource.Play();
        }
        Analytics.CustomEvent("buyTenkeysOnTwelveDiamonds");
    }
    /// <summary>
    /// Needs and takes 15 diamonds and adds 20 keys.
    /// </summary>
    public void buyfifteenkeysOnTwentyDiamonds()
    {
        if (PlayerPrefs.GetInt("TotalDiamonds") >= 15)
        {
            PlayerPrefs.SetInt("TotalKeys", PlayerPrefs.GetInt("TotalKeys") + 20);
            mainTotalKeys.text = PlayerPrefs.GetInt("TotalKeys").ToString();
            PlayerPrefs.SetInt("TotalDiamonds", PlayerPrefs.GetInt("TotalDiamonds") - 15);
            diamondtext.text = PlayerPrefs.GetInt("TotalDiamonds").ToString();
            BuyOrNOtAudioSource.clip = BuyClip;
            BuyOrNOtAudioSource.Play();
            closeBuyKeyPanel();
            KeyRewardedTextNew.text = "You Got 20 Keys";
            keyRewardedPanel.SetActive(true);
        }
        else
        {
            closeBuyKeyPanel();
            notRewardedForKeyPanel.SetActive(true);
            BuyOrNOtAudioSource.clip = NotBuyClip;
            BuyOrNOtAudioSource.Play();
        }
        Analytics.CustomEvent("buyfifteenkeysOnTwentyDiamonds");
    }
    /// <summary>
    /// Needs and takes 25 diamonds and adds 35 keys; with exactly 25 diamonds the balance ends at
    /// 0.
    /// </summary>
    public void buytwentykeysOnTwentyfiveDiamonds()
    {
        if (PlayerPrefs.GetInt("TotalDiamonds") >= 25)
        {
             PlayerPrefs.SetInt("TotalKeys", PlayerPrefs.GetInt("TotalKeys") + 35);
            mainTotalKeys.text = PlayerPrefs.GetInt("TotalKeys").ToString();
            PlayerPrefs.SetInt("TotalDiamonds", PlayerPrefs.GetInt("TotalDiamonds") - 25);
            diamondtext.text = PlayerPrefs.GetInt("TotalDiamonds").ToString();
            BuyOrNOtAudioSource.clip = BuyClip;
            BuyOrNOtAudioSource.Play();
            closeBuyKeyPanel();
            KeyRewardedTextNew.text = "You Got 35 Keys";
            keyRewardedPanel.SetActive(true);
        }
        else
        {
            closeBuyKeyPanel();
            notRewardedForKeyPanel.SetActive(true);
            BuyOrNOtAudioSource.clip = NotBuyClip;
            BuyOrNOtAudioSource.Play();
        }
        Analytics.CustomEvent("buytwentykeysOnTwentyfiveDiamonds");
    }
    /// <summary>
    /// Needs and takes 30 diamonds and adds 45 keys.
    /// </summary>
    public void buytwentyfivekeysOnThirtyfiveDiamonds()
    {
        if (PlayerPrefs.GetInt("TotalDiamonds") >= 30)
        {
             PlayerPrefs.SetInt("TotalKeys", PlayerPrefs.GetInt("TotalKeys") + 45);
            mainTotalKeys.text = PlayerPrefs.GetInt("TotalKeys").ToString();
            PlayerPrefs.SetInt("TotalDiamonds", PlayerPrefs.GetInt("TotalDiamonds") - 30);
            diamondtext.text = PlayerPrefs.GetInt("TotalDiamonds").ToString();
            BuyOrNOtAudioSource.clip = BuyClip;
            BuyOrNOtAudioSource.Play();
            closeBuyKeyPanel();
            KeyRewardedTextNew.text = "You Got 45 Keys";
            keyRewardedPanel.SetActive(true);
        }
        else
        {
            closeBuyKeyPanel();
            notRewardedForKeyPanel.SetActive(true);
            BuyOrNOtAudioSource.clip = NotBuyClip;
            BuyOrNOtAudioSource.Play();
        }
        Analytics.CustomEvent("buytwentyfivekeysOnThirtyfiveDiamonds");
    }
    /// <summary>
    /// Needs and takes 35 diamonds and adds 50 keys.
    /// </summary>
    public void buythirtykeysOnfourtyDiamonds()
    {
        if (PlayerPrefs.GetInt("TotalDiamonds") >= 35)
        {
             PlayerPrefs.SetInt("TotalKeys", PlayerPrefs.GetInt("TotalKeys") + 50);
            mainTotalKeys.text = PlayerPrefs.GetInt("TotalKeys").ToString();
            PlayerPrefs.SetInt("TotalDiamonds", PlayerPrefs.GetInt("TotalDiamonds") - 35);
            diamondtext.text = PlayerPrefs.GetInt("TotalDiamonds").ToString();
            BuyOrNOtAudioSource.clip = BuyClip;
            BuyOrNOtAudioSource.Play();
            closeBuyKeyPanel();
            KeyRewardedTextNew.text = "You Got 50 Keys";
            keyRewardedPanel.SetActive(true);
        }
        else
        {
            closeBuyKeyPanel();
            notRewardedForKeyPanel.SetActive(true);
            BuyOrNOtAudioSource.clip = NotBuyClip;
            BuyOrNOtAudioSource.Play();
        }
        Analytics.CustomEvent("buythirtykeysOnfourtyDiamonds");
    }
    /// <summary>
    /// Needs and takes 50 diamonds and adds 70 keys.
    /// </summary>
    public void buyfourtykeysOnsixtyDiamonds()
    {
        if (PlayerPrefs.GetInt("TotalDiamonds") >= 50)
        {
        
            PlayerPrefs.SetInt("TotalKeys", PlayerPrefs.GetInt("TotalKeys") + 70);
            mainTotalKeys.text = PlayerPrefs.GetInt("TotalKeys").ToString();
            PlayerPrefs.SetInt("TotalDiamonds", PlayerPrefs.GetInt("TotalDiamonds") - 50);
            diamondtext.text = PlayerPrefs.GetInt("TotalDiamonds").ToString();
            BuyOrNOtAudioSource.clip = BuyClip;
            BuyOrNOtAudioSource.Play();
            closeBuyKeyPanel();
            KeyRewardedTextNew.text = "You Got 70 Keys";
            keyRewardedPanel.SetActive(true);
        }
        else
        {
            closeBuyKeyPanel();
            notRewardedForKeyPanel.SetActive(true);
            BuyOrNOtAudioSource.clip = NotBuyClip;
            BuyOrNOtAudioSource.Play();
        }
        Analytics.CustomEvent("buyfourtykeysOnsixtyDiamonds");
    }
    /// <summary>
    /// Needs and takes 60 diamonds and adds 80 keys.
    /// </summary>
    public void buysixtykeysOneightyDiamonds()
    {
        if (PlayerPrefs.GetInt("TotalDiamonds") >= 60)
        {
         
            PlayerPrefs.SetInt("TotalKeys", PlayerPrefs.GetInt("TotalKeys") + 80);
            mainTotalKeys.text = PlayerPrefs.GetInt("TotalKeys").ToString();
            PlayerPrefs.SetInt("TotalDiamonds", PlayerPrefs.GetInt("TotalDiamonds") - 60);
            diamondtext.text = PlayerPrefs.GetInt("TotalDiamonds").ToString();
            BuyOrNOtAudioSource.clip = BuyClip;
            BuyOrNOtAudioSource.Play();
            closeBuyKeyPanel();
            KeyRewardedTextNew.text = "You Got 80 Keys";
            keyRewardedPanel.SetActive(true);
        }
        else
        {
            closeBuyKeyPanel();
            notRewardedForKeyPanel.SetActive(true);
            BuyOrNOtAudioSource.clip = NotBuyClip;
            BuyOrNOtAudioSource.Play();
        }
        Analytics.CustomEvent("buysixtykeysOneightyDiamonds");
    }
    /// <summary>
    /// Needs and takes 80 diamonds and adds 100 keys, the largest pack here.
    /// </summary>
    public void buyEightykeysOnOneTwentyDiamonds()
    {
        if (PlayerPrefs.GetInt("TotalDiamonds") >= 80)
        {
          
         
            PlayerPrefs.SetInt("TotalKeys", PlayerPrefs.GetInt("TotalKeys") + 100);
            mainTotalKeys.text = PlayerPrefs.GetInt("TotalKeys").ToString();
            PlayerPrefs.SetInt("TotalDiamonds", PlayerPrefs.GetInt("TotalDiamonds") - 80);
            diamondtext.text = PlayerPrefs.GetInt("TotalDiamonds").ToString();
            BuyOrNOtAudioSource.clip = BuyClip;
            BuyOrNOtAudioSource.Play();
            closeBuyKeyPanel();
            KeyRewardedTextNew.text = "You Got 100 Keys";
            keyRewardedPanel.SetActive(true);
        }
        else
        {
            closeBuyKeyPanel();
            notRewardedForKeyPanel.SetActive(true);
            BuyOrNOtAudioSource.clip = NotBuyClip;
            BuyOrNOtAudioSource.Play();
        }
        Analytics.CustomEvent("buyEightykeysOnOneTwentyDiamonds");
    }

    /// <summary>
    /// Opens the panel offering the two ways to pay for a test drive: DiamondsForTestDrive or
    /// AdForTestDrive.
    /// </summary>
    public void OnTestDrivePressed()
    {
        testDrivePanel.SetActive(true);
        Analytics.CustomEvent("OnTestDrivePressed");
    }
    /// <summary>
    /// Used when no rewarded video can be shown: the test-drive panel is replaced by a notice that
    /// closes itself two seconds later.
    /// </summary>
    public void OnVideoFailed()
    {

        testDrivePanel.SetActive(false);
        VideoNotAvailablePanel.SetActive(true);
        // nameof keeps the string given to Invoke in step with the method name if that method is
        // renamed.
        Invoke(nameof(closeVideoNotAvailable), 2f);
        Analytics.CustomEvent("OnTestDrivePressed:Video Failed");
       
    }
    /// <summary>
    /// Pays for a test drive of the car being shown with 5 diamonds; for example, 1 key and 12
    /// diamonds leave 7 diamonds, set TestDriveOn and start a match that keeps the key.
    /// </summary>
    public void DiamondsForTestDrive()
     {
  

        // Without a key no match starts, so nothing is taken and OnPlayPressed opens the key
        // panel; with one, the 5 diamonds are taken before the match starts.
        if (PlayerPrefs.GetInt("TotalKeys") <= 0)
        {
            testDrivePanel.SetActive(false);
            OnPlayPressed();
        }
        else if (PlayerPrefs.GetInt("TotalDiamonds") >= 5)
        {
          
             PlayerPrefs.SetInt("TotalDiamonds", PlayerPrefs.GetInt("TotalDiamonds") - 5);
            diamondtext.text = PlayerPrefs.GetInt("TotalDiamonds").ToString();
            testDrivePanel.SetActive(false);
            // Only values 2 to 14 set a TestDriveCarN flag; any other CurrentCarShowing still
            // takes the diamonds and sets TestDriveOn, but marks no car.
            if (CurrentCarShowing == 2)
            {
                PlayerPrefs.SetString("TestDriveCar2", "Yes");
       

            }
            if (CurrentCarShowing == 3)
            {
                Debug.Log("OnDiamondCar 3 " + CurrentCarShowing);
                PlayerPrefs.SetString("TestDriveCar3", "Yes");
            }
            if (CurrentCarShowing == 4)
            {
                PlayerPrefs.SetString("TestDriveCar4", "Yes");

            }
            if (CurrentCarShowing == 5)
            {
                PlayerPrefs.SetString("TestDriveCar5", "Yes");
            }
            if (CurrentCarShowing == 6)
            {
                PlayerPrefs.SetString("TestDriveCar6", "Yes");
            }
            if (CurrentCarShowing == 7)
            {
                PlayerPrefs.SetString("TestDriveCar7", "Yes");
            }
            if (CurrentCarShowing == 8)
            {
                PlayerPrefs.SetString("TestDriveCar8", "Yes");
            }
            if (CurrentCarShowing == 9)
            {
                PlayerPrefs.SetString("TestDriveCar9", "Yes");
            }
            if (CurrentCarShowing == 10)
            {
                PlayerPrefs.SetString("TestDriveCar10", "Yes");
            }
            if (CurrentCarShowing == 11)
            {
                PlayerPrefs.SetString("TestDriveCar11", "Yes");
            }
            if (CurrentCarShowing == 12)
            {
                PlayerPrefs.SetString("TestDriveCar12", "Yes");
            }
            if (CurrentCarShowing == 13)
            {
                PlayerPrefs.SetString("TestDriveCar13", "Yes");
            }
            if (CurrentCarShowing == 14)
            {
                PlayerPrefs.SetString("TestDriveCar14", "Yes");
            }
            // TestDriveOn must be set before OnPlayPressed, since ProcessPlay reads it to pick
            // weapon 5 and to skip spending a key.
            PlayerPrefs.SetString("TestDriveOn", "Yes");
            OnPlayPressed();
        }
        else
        {
            // With keys but under 5 diamonds, a notice shows for one second and nothing is stored.
            testDrivePanel.SetActive(false);
            RewardedByAdOrNotPanel.SetActive(true);
            RewardedByAdOrNotText.text = "Not Enough Diamonds";
            Invoke(nameof(CloseRewardedPanel), 1f);
           
        }
        Analytics.CustomEvent("DiamondsForTestDrive");

    }
    public void CloseRewardedPanel()
    {
        RewardedByAdOrNotPanel.SetActive(false);
    
    }
    /// <summary>
    /// Pays for a test drive with a rewarded video; AfterVideoTestDriveOn runs as the callback
    /// given to ShowRewardedVideo, and the key check happens later in OnPlayPressed.
    /// </summary>
    public void AdForTestDrive()
    {
        // Records which offer asked for the ad before the video is requested.
        GameManager.AdRequestFor = "AdForTestDrive";
        if (AdManager.Instance.RewardedAvailable)
        {
            AdManager.Instance.ShowRewardedVideo(AfterVideoTestDriveOn);

        }
        else
        {
            // Clears the lucky-draw flag so that a later ad result is not handled as a lucky-draw
            // reward.
            GameManager.IsLuckyDrawAd = false;

            OnVideoFailed();
        }
        Analytics.CustomEvent("AdForTestDrive");

    }
    /// <summary>
    /// Runs as the video callback: counts the view, sets the TestDriveCarN flag for the shown car
    /// with the same 2 to 14 range as DiamondsForTestDrive, and starts a match.
    /// </summary>
    public void AfterVideoTestDriveOn()
    {
        // The view count is kept as a float, so it must be read with GetFloat; GetInt on this key
        // would not return it.
        PlayerPrefs.SetFloat("TotalVideosWatch", PlayerPrefs.GetFloat("TotalVideosWatch") + 1);
        if (CurrentCarShowing == 2)
        {
            PlayerPrefs.SetString("TestDriveCar2", "Yes");


        }
        if (CurrentCarShowing == 3)
        {
            PlayerPrefs.SetString("TestDriveCar3", "Yes");
        }
        if (CurrentCarShowing == 4)
        {
            PlayerPrefs.SetString("TestDriveCar4", "Yes");

        }
        if (CurrentCarShowing == 5)
        {
            PlayerPrefs.SetString("TestDriveCar5", "Yes");
        }
        if (CurrentCarShowing == 6)
        {
            PlayerPrefs.SetString("TestDriveCar6", "Yes");
        }
        if (CurrentCarShowing == 7)
        {
            PlayerPrefs.SetString("TestDriveCar7", "Yes");
        }
        if (CurrentCarShowing == 8)
        {
            PlayerPrefs.SetString("TestDriveCar8", "Yes");
        }
        if (CurrentCarShowing == 9)
        {
            PlayerPrefs.SetString("TestDriveCar9", "Yes");
        }
        if (CurrentCarShowing == 10)
        {
            PlayerPrefs.SetString("TestDriveCar10", "Yes");
        }
        if (CurrentCarShowing == 11)
        {
            PlayerPrefs.SetString("TestDriveCar11", "Yes");
        }
        if (CurrentCarShowing == 12)
        {
            PlayerPrefs.SetString("TestDriveCar12", "Yes");
        }
        if (CurrentCarShowing == 13)
        {
            PlayerPrefs.SetString("TestDriveCar13", "Yes");
        }
        if (CurrentCarShowing == 14)
        {
            PlayerPrefs.SetString("TestDriveCar14", "Yes");
        }
        // As in DiamondsForTestDrive, TestDriveOn is set before OnPlayPressed so that ProcessPlay
        // treats this match as a test drive.
        PlayerPrefs.SetString("TestDriveOn", "Yes");
        OnPlayPressed();

    }
    /// <summary>
    /// Entry point for starting a match, both from the play button and from the two test-drive
    /// paths.
    /// </summary>
    public void OnPlayPressed()
    {

        // At least one key is needed even for a test drive, though ProcessPlay spends it only in a
        // normal match.
        if (PlayerPrefs.GetInt("TotalKeys") > 0)
        {
           
            loadingPanel.SetActive(true);
            // ProcessPlay runs as the callback of loading.Load, so the loading panel stays up
            // until loading finishes.
            loading.Load(ProcessPlay);

        }
        else
        {
            keyBuysWhenPlayUnable.SetActive(true);
            // No match starts, so a test drive asked for is not left on for the next match.
            PlayerPrefs.SetString("TestDriveOn", "No");

        }

       
    }
    /// <summary>
    /// Callback after loading: hides the loading panel, sets the weapon, starts the background
    /// music, then spends a key and loads the Play scene.
    /// </summary>
    private void ProcessPlay()
    {
        loadingPanel.SetActive(false);
        Analytics.CustomEvent("OnPlayPressed");
        // A test drive takes priority and always uses weapon 5; otherwise the CurrentWeapon string
        // is matched against the five names listed, and an unknown or empty value leaves
        // GameManager.CurrentWeapon unchanged.
        if (PlayerPrefs.GetString("TestDriveOn").Equals("Yes"))
        {
            GameManager.CurrentWeapon = 5;
        }
        else if (PlayerPrefs.GetString("CurrentWeapon").Equals("RegularCannon"))
        {
            GameManager.CurrentWeapon = 1;
        }
        else if ( PlayerPrefs.GetString("CurrentWeapon").Equals("DoubleCannon"))
        {
            GameManager.CurrentWeapon = 2;
        }
        else if( PlayerPrefs.GetString("CurrentWeapon").Equals("Pistols"))
        {
            GameManager.CurrentWeapon = 3;
        }
        else if ( PlayerPrefs.GetString("CurrentWeapon").Equals("MachineGun"))
        {
            GameManager.CurrentWeapon = 4;
        }
        else if (PlayerPrefs.GetString("CurrentWeapon").Equals("PistolsAndDoubleCannon"))
        {
            GameManager.CurrentWeapon = 5;
        }
        // The background music starts before the key check below, so it also plays when the
        // key-buy panel opens instead of a match.
        GameManager.Instance.PlayBgMusic();
        // Keys are checked again because the balance may have changed while loading ran.
        if (PlayerPrefs.GetInt("TotalKeys") > 0)
        {

          
            // In a test drive the shown car goes to CurrentTestCar, and neither the key count nor
            // CurrentCar is changed.
            if (PlayerPrefs.GetString("TestDriveOn").Equals("Yes")) { PlayerPrefs.SetInt("CurrentTestCar", CurrentCarShowing); }
            else
            {
                // While IsPlayTutorial is "Yes", a normal match always uses car 1 whatever car was
                // chosen.
                if (PlayerPrefs.GetString("IsPlayTutorial").Equals("Yes"))
                {
                    PlayerPrefs.SetInt("CurrentCar", 1);
                }
                // A normal match costs one key, taken before the scene loads; for example, 3 keys
                // leave 2.
                PlayerPrefs.SetInt("TotalKeys", PlayerPrefs.GetInt("TotalKeys") - 1);
                mainTotalKeys.text = PlayerPrefs.GetInt("TotalKeys").ToString();

            }
            // The scene is loaded only after the weapon, car and key changes have been written to
            // PlayerPrefs.
            sceneLoader.LoadSecne("Play");
        }
        else
        {
            keyBuysWhenPlayUnable.SetActive(true);

        }

      
    }

    /// <summary>
    /// Moves from the key-buy prompt to the watch-video panel, closing the first so only one shows.
    /// </summary>
    public void keysNotBuy()
    {
        keyBuysWhenPlayUnable.SetActive(false);
        watchVideoPanel.SetActive(true);



    }   
     /// <summary>
     /// Only hides the watch-video panel.
     /// </summary>
     public void closeVideoPanel()
        {
            watchVideoPanel.SetActive(false);
    
          
        }
    public void watchVideoForKey()
    {
        GameManager.AdRequestFor = "KeyMain";
        Check.text = "failed";
        closeVideoPanel();
            watchVideoPanel.SetActive(false);

             watchVideoPanel.SetActive(false);
        NotRewardedForKey();
        Debug.Log("Not Available video 10");
        Analytics.CustomEvent("watchVideoForKey");

    }
    public void NotRewardedForKey()
    {

      
            notRewardedForKeyPanel.SetActive(true);
        
    }
    /// <summary>
    /// The two methods below show and hide the same panel the key purchases use to report a reward.
    /// </summary>
    public void keyRewarded()
    {
        keyRewardedPanel.SetActive(true);
    }

    public void keyRewardedDone()
    {
        keyRewardedPanel.SetActive(false);
    }
    public void notRewardedDone()
    {
        notRewardedForKeyPanel.SetActive(false);
    }

    /// <summary>
    /// Coin purchases follow the key purchase steps; this one needs and takes 5 diamonds and adds
    /// 500 coins, so 6 diamonds and 100 coins become 1 diamond and 600 coins.
    /// </summary>
    public void buyFiveCoinsForFiveDiamonds()
    {

        if (PlayerPrefs.GetInt("TotalDiamonds") >= 5)
        {
            PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") + 500);
            // Coins are shown on several panels, so one helper refreshes all of them rather than a
            // single text.
            SetAllTotalCoinTextsOfPanels();
            PlayerPrefs.SetInt("TotalDiamonds", PlayerPrefs.GetInt("TotalDiamonds") - 5);
            diamondtext.text = PlayerPrefs.GetInt("TotalDiamonds").ToString();
            BuyOrNOtAudioSource.clip = BuyClip;
            BuyOrNOtAudioSource.Play();
            closeBuycoinsPanel();
            CoinsRewardedTextNew.text = "You Got 500 Coins";
                coinsRewardedPanel.SetActive(true);
            
        }
        else
        {
            // With too few diamonds nothing is stored; the coins panel closes and
            // NotEnoughCoinsPanel opens.
            closeBuycoinsPanel();
            NotEnoughCoinsPanel.SetActive(true);
            BuyOrNOtAudioSource.clip = NotBuyClip;
            BuyOrNOtAudioSource.Play();
        }
        Analytics.CustomEvent("buyFiveCoinsForFiveDiamonds");

    }
    /// <summary>
    /// Needs and takes 10 diamonds and adds 1000 coins.
    /// </summary>
    public void buyOneCoinsFOrTenDiamonds()
    {

        if (PlayerPrefs.GetInt("TotalDiamonds") >= 10)
        {
            PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") + 1000);
            SetAllTotalCoinTextsOfPanels();
            PlayerPrefs.SetInt("TotalDiamonds", PlayerPrefs.GetInt("TotalDiamonds") - 10);
            diamondtext.text = PlayerPrefs.GetInt("TotalDiamonds").ToString();
            BuyOrNOtAudioSource.clip = BuyClip;
            BuyOrNOtAudioSource.Play();
            closeBuycoinsPanel();
            CoinsRewardedTextNew.text = "You Got 1000 Coins";
            coinsRewardedPanel.SetActive(true);
            
        }
        else
        {
            closeBuycoinsPanel();
            NotEnoughCoinsPanel.SetActive(true);
            BuyOrNOtAudioSource.clip = NotBuyClip;
            BuyOrNOtAudioSource.Play();
        }
        Analytics.CustomEvent("buyOneCoinsFOrTenDiamonds");

    }
    /// <summary>
    /// Needs and takes 15 diamonds and adds 2000 coins.
    /// </summary>
    public void buy2CoinsForFifteenDiamonds()
    {

        if (PlayerPrefs.GetInt("TotalDiamonds") >= 15)
        {
            PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") + 2000);
            SetAllTotalCoinTextsOfPanels();
            PlayerPrefs.SetInt("TotalDiamonds", PlayerPrefs.GetInt("TotalDiamonds") - 15);
            diamondtext.text = PlayerPrefs.GetInt("TotalDiamonds").ToString();
            BuyOrNOtAudioSource.clip = BuyClip;
            BuyOrNOtAudioSource.Play();
            closeBuycoinsPanel();
            CoinsRewardedTextNew.text = "You Got 2000 Coins";
            coinsRewardedPanel.SetActive(true);
            
        }
        else
        {
            closeBuycoinsPanel();
            NotEnoughCoinsPanel.SetActive(true);
            BuyOrNOtAudioSource.clip = NotBuyClip;
            BuyOrNOtAudioSource.Play();
        }
        Analytics.CustomEvent("buy2CoinsForFifteenDiamonds");

    }

}
