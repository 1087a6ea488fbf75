/*
 * Declares the inspector-wired state of a Unity MonoBehaviour: references to a scene loader and
 * loading bar, upgrade and sub-menu data, car and drone selectors for a left and a right side,
 * achievement rows, a lucky draw, audio settings, shop, key and reward panels, and currency texts.
 * Every declaration is a field. Unity restores each public or [SerializeField] field from the
 * scene or prefab before Awake runs, so these values come from inspector wiring, not from code.
 * Many groups are numbered parallel fields (1 to 10, 1 to 14) rather than arrays, so adding a slot
 * means declaring a field and wiring it by hand.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine;
using UnityEngine.Audio;

public partial class MainUi : MonoBehaviour {
    #region VARIABLES
    /// <summary>
    /// Private yet serialized, so the references assigned in the inspector survive scene loads
    /// while staying hidden from other classes.
    /// </summary>
    [SerializeField]private LoadScene sceneLoader;
    [SerializeField]private LoadingBar loading;
    [SerializeField]private GameObject loadingPanel;

    /// <summary>
    /// Without an access modifier these default to private, and the attribute is what makes Unity
    /// save them; without it they would stay null at runtime.
    /// </summary>
    [SerializeField]             UpgradePanelData upgradeMenu;
    [SerializeField]             SubMenuData subMenu;
    public GameObject CarBuyPanel;
    public GameObject SideWeaponUnlockPanel;
    public GameObject topGunUnlockPanel;
    public Text Check;
    /// <summary>
    /// Not serialized, so it starts false on every new instance and keeps no value between
    /// sessions.
    /// </summary>
    bool FirstDrone;
    /// <summary>
    /// A serialized array that is never assigned is given zero length by Unity rather than left
    /// null, so loops over it simply do nothing.
    /// </summary>
    [SerializeField]
    private CarData[] carsData;

    public GameObject VideoNotAvailablePanel;

    public GameObject NotEnoughGemsPanel;

    public Text CoinsRewardedTextNew;

    public Text KeyRewardedTextNew;

    public GameObject coinsRewardedPanel;

    public GameObject EarnGemButton;
    public GameObject EarnCoinButton;

    public GameObject EarnKeyButton;

    /// <summary>
    /// Typed as a GameObject, not as a script, so callers must fetch a component from it before
    /// using any of its behaviour.
    /// </summary>
    public GameObject CarSwipeScript;

    

    
    #region RIGHT DRONE DATA

    public GameObject testDrivePanel;
    public GameObject adAvailableButton;
    public GameObject testDriveButton;

    public GameObject rLockedImage;
    public GameObject rightLockedButton;
    public GameObject UpDroneBtnR;
    public GameObject DownDroneBtnR;

    /// <summary>
    /// Unlike the numbered fields below, this is an array whose length is whatever the inspector
    /// holds.
    /// </summary>
    public GameObject[] DroneUpgradesR;
    public GameObject DroneUpgradeBtnCoinImagObjeR;
    public GameObject DroneUpgradeBtnCoinTextObjR;
    public GameObject DroneUpgradeBtnSelectTextObjR;

    /// <summary>
    /// Ten separate fields instead of an array, so code cannot index them by number and must name
    /// each one.
    /// </summary>
    public Image d1R;
    public Image d2R;
    public Image d3R;
    public Image d4R;
    public Image d5R;
    public Image d6R;
    public Image d7R;
    public Image d8R;
    public Image d9R;
    public Image d10R;

    /// <summary>
    /// Each button is wired independently; nothing here ties a button to the image or drone that
    /// shares its number.
    /// </summary>
    public Button b1R;
    public Button b2R;
    public Button b3R;
    public Button b4R;
    public Button b5R;
    public Button b6R;
    public Button b7R;
    public Button b8R;
    public Button b9R;
    public Button b10R;




    /// <summary>
    /// These ten objects are likewise separate slots; an unassigned one is null at runtime.
    /// </summary>
    public GameObject Drone1R;
    public GameObject Drone2R;
    public GameObject Drone3R;
    public GameObject Drone4R;
    public GameObject Drone5R;
    public GameObject Drone6R;
    public GameObject Drone7R;
    public GameObject Drone8R;
    public GameObject Drone9R;
    public GameObject Drone10R;

    public GameObject RightDroneBuyButton;

  
    #endregion


    // LEFT Panels

    public GameObject carButton;
    /// <summary>
    /// Filled independently of Cars further down; nothing declared here keeps the two arrays the
    /// same length or in the same order.
    /// </summary>
    public GameObject[] MainCars;



    /// <summary>
    /// Six achievement buttons, each with an Image and Text pair declared below; the name
    /// heavyCehivleDestroyButton differs from heavyVehicleDestroyImage, so searches must use both
    /// spellings.
    /// </summary>
    public Button smallVehicleDestroyButton;
    public Button heavyCehivleDestroyButton;
    public Button avoidHurdlesButton;
    public Button totalDistanceCoverButton;
    public Button totalCoinsCollectButton;
    public Button videoWatchButton;

    public Image smallVehicleDestroyImage;
    public Text smallVehicleDestroyText;

    public Image heavyVehicleDestroyImage;
    public Text heavyVehicleDestroyText;

    public Image avoidHurdlesImage;
    public Text avoidHurdlesText;

    public Image totalDistanceCoverImage;
    public Text totalDistanceCoverText;

    public Image totalCoinsCollectImage;
    public Text totalCoinsCollecttext;

    public Image videoWatchImage;
    public Text videoWatchText;

    public GameObject achievementPanel;


    /// <summary>
    /// One declaration with six fields, each its own inspector slot that must be assigned
    /// separately.
    /// </summary>
    public GameObject buyKeysPanel, buyCoinsPanel, keyBuysWhenPlayUnable, watchVideoPanel, notRewardedForKeyPanel, keyRewardedPanel;



    /// <summary>
    /// Three on/off pairs, one pair each for car upgrade, drone and pickup.
    /// </summary>
    public GameObject upgradeCarOnImage, upgradeCarOffImage, droneOnImage, droneOffImage, pickupOnImage, pickupOffImage;

    /// <summary>
    /// These three arrays are sized separately in the inspector, so code that walks them in step
    /// depends on them having equal lengths.
    /// </summary>
    public GameObject[] LuckyDrawItems;
    public GameObject[] LuckyDrawIsAwarded;
    public Image[] LuckyDrawHighLightedImages;
    public GameObject LuckyDrawPanel;                          //Lucky draw Panel
    public GameObject LuckyDrawTapToContinueBtn;            
    public GameObject DiceBtn;
    public GameObject LuckDrawHighLightedImagesHolder;
    public GameObject LuckyDrawByCoinsBtn;
    public GameObject LuckyDrawByAdBtn;
    /// <summary>
    /// Two sources allow a buy or no-buy sound to play alongside lucky draw audio without one
    /// cutting off the other.
    /// </summary>
    public AudioSource BuyOrNOtAudioSource, LuckyDrawAudioSource;

    public AudioClip BuyClip, NotBuyClip;


    #region Main Upgrade Data
    /// <summary>
    /// Fourteen arrays share the GameObject[] element type that the dictionary below stores as its
    /// values.
    /// </summary>
    public GameObject[] MainWeaponUpgrade;
    public GameObject[] MainWeaponUpgrade2;
    public GameObject[] MainWeaponUpgrade3;
    public GameObject[] MainWeaponUpgrade4;
    public GameObject[] MainWeaponUpgrade5;
    public GameObject[] MainWeaponUpgrade6;
    public GameObject[] MainWeaponUpgrade7;
    public GameObject[] MainWeaponUpgrade8;
    public GameObject[] MainWeaponUpgrade9;
    public GameObject[] MainWeaponUpgrade10;
    public GameObject[] MainWeaponUpgrade11;
    public GameObject[] MainWeaponUpgrade12;
    public GameObject[] MainWeaponUpgrade13;
    public GameObject[] MainWeaponUpgrade14;

    public Button UpgradeCarBtn;

    public Button UpgradePickupsBtn;

    public Button CodexBtn;

    public GameObject UpgradeCarContainer;

    public GameObject UpgradePickupsContainer;

    public GameObject CodexContainer;

    public GameObject UpgradePopUpPanel;

    public GameObject MainEarnCoins;

    public GameObject EarnCoinsPanel;





    /// <summary>
    /// Unity does not serialize a Dictionary, so this map is empty on every new instance; the field
    /// initializer runs when the component is created, so it is never null unless reassigned.
    /// </summary>
    Dictionary<int, GameObject[]> mainWeaponUpgradesDictionary = new Dictionary<int, GameObject[]>();
    #endregion


    #region AudioSettingsPanel
    /// <summary>
    /// An AudioMixer from UnityEngine.Audio, paired with the sliders below for sound, music and
    /// control sensitivity.
    /// </summary>
    public AudioMixer audiomixer;
    /// <summary>
    /// A Slider defaults to a 0 to 1 range unless its minimum and maximum are changed in the
    /// inspector.
    /// </summary>
    public Slider SFXSlider;
    public Slider MusicSlider;
    public Slider PlayerControlSensitivitySlider;
    #endregion


    #region speciifc panels

    /// <summary>
    /// Two separate slots declared together; each must be wired.
    /// </summary>
    public GameObject InstructionsPanel, MainPanel;
    public GameObject SettingsPanel; 
        public GameObject UpgradeCarPanel;

    #endregion
    // UI VARIABLES
    public Text MainTotalCoins;
    /// <summary>
    /// Legacy UnityEngine.UI.Text fields; each shows only what code writes into its text.
    /// </summary>
    public Text mainTotalKeys;
    public Text InstructionsDesText, InstructionsBtnText;


    #region Lucky Draw Text

    public Text LuckyDrawTotalCoins;

    #endregion

    #region NEW UI
    public GameObject[] Upgrades;
    /// <summary>
    /// Five arrays in one declaration, each with its own length set in the inspector.
    /// </summary>
    public GameObject[] SubMenuMainWeaponUpgrade, SubSideWeaponUpgrade, SubTopGunUpgrade, SubMenuArmorUpgrade, SubMenuPaint;
    public GameObject NotEnoughCoinsPanel;
    /// <summary>
    /// Two more independent arrays; nothing here enforces a length or an order.
    /// </summary>
    public GameObject[] SidePistolsObj, TopMachineGunObj;

    public Text UpgradeTotalCoins;
    /// <summary>
    /// The unsuffixed set is the first of fourteen; sets 2 to 14 follow, each with the same four
    /// categories.
    /// </summary>
    public Text MainWeaponUpgradeBtnText, ArmorUpgradeBtnText, SideWeaponUpgradeBtnText, TopGunUpgradeBtnText;
    public Text MainWeaponUpgradeBtnText2, ArmorUpgradeBtnText2, SideWeaponUpgradeBtnText2, TopGunUpgradeBtnText2;
    public Text MainWeaponUpgradeBtnText3, ArmorUpgradeBtnText3, SideWeaponUpgradeBtnText3, TopGunUpgradeBtnText3;
    public Text MainWeaponUpgradeBtnText4, ArmorUpgradeBtnText4, SideWeaponUpgradeBtnText4, TopGunUpgradeBtnText4;
    public Text MainWeaponUpgradeBtnText5, ArmorUpgradeBtnText5, SideWeaponUpgradeBtnText5, TopGunUpgradeBtnText5;
    public Text MainWeaponUpgradeBtnText6, ArmorUpgradeBtnText6, SideWeaponUpgradeBtnText6, TopGunUpgradeBtnText6;
    public Text MainWeaponUpgradeBtnText7, ArmorUpgradeBtnText7, SideWeaponUpgradeBtnText7, TopGunUpgradeBtnText7;
    public Text MainWeaponUpgradeBtnText8, ArmorUpgradeBtnText8, SideWeaponUpgradeBtnText8, TopGunUpgradeBtnText8;
    public Text MainWeaponUpgradeBtnText9, ArmorUpgradeBtnText9, SideWeaponUpgradeBtnText9, TopGunUpgradeBtnText9;
    public Text MainWeaponUpgradeBtnText10, ArmorUpgradeBtnText10, SideWeaponUpgradeBtnText10, TopGunUpgradeBtnText10;
    public Text MainWeaponUpgradeBtnText11, ArmorUpgradeBtnText11, SideWeaponUpgradeBtnText11, TopGunUpgradeBtnText11;
    public Text MainWeaponUpgradeBtnText12, ArmorUpgradeBtnText12, SideWeaponUpgradeBtnText12, TopGunUpgradeBtnText12;
    public Text MainWeaponUpgradeBtnText13, ArmorUpgradeBtnText13, SideWeaponUpgradeBtnText13, TopGunUpgradeBtnText13;
    public Text MainWeaponUpgradeBtnText14, ArmorUpgradeBtnText14, SideWeaponUpgradeBtnText14, TopGunUpgradeBtnText14;

    /// <summary>
    /// An Image shows partial fill only when its type is Filled, and fillAmount is clamped to 0 to
    /// 1, so a level of 3 out of 10 would be set as 0.3.
    /// </summary>
    public Image MainWeaponLevelFillImage, SideWeaponLevelFillImage, ArmorLevelFillImage, TopGunLevelFillImage;
    /// <summary>
    /// The Sub set is a second group of the same four categories, separate from the Main set above.
    /// </summary>
    public Image SubMainWeaponLevelFillImage, SubSideWeaponLevelFillImage, SubArmorLevelFillImage, SubTopGunLevelFillImage;

    public Image MainWeaponLevelFillImage2, SideWeaponLevelFillImage2, ArmorLevelFillImage2, TopGunLevelFillImage2;
    public Image SubMainWeaponLevelFillImage2, SubSideWeaponLevelFillImage2, SubArmorLevelFillImage2, SubTopGunLevelFillImage2;

    public Image MainWeaponLevelFillImage3, SideWeaponLevelFillImage3, ArmorLevelFillImage3, TopGunLevelFillImage3;
    public Image SubMainWeaponLevelFillImage3, SubSideWeaponLevelFillImage3, SubArmorLevelFillImage3, SubTopGunLevelFillImage3;

    public Image MainWeaponLevelFillImage4, SideWeaponLevelFillImage4, ArmorLevelFillImage4, TopGunLevelFillImage4;
    public Image SubMainWeaponLevelFillImage4, SubSideWeaponLevelFillImage4, SubArmorLevelFillImage4, SubTopGunLevelFillImage4;

    public Image MainWeaponLevelFillImage5, SideWeaponLevelFillImage5, ArmorLevelFillImage5, TopGunLevelFillImage5;
    public Image SubMainWeaponLevelFillImage5, SubSideWeaponLevelFillImage5, SubArmorLevelFillImage5, SubTopGunLevelFillImage5;

    public Image MainWeaponLevelFillImage6, SideWeaponLevelFillImage6, ArmorLevelFillImage6, TopGunLevelFillImage6;
    public Image SubMainWeaponLevelFillImage6, SubSideWeaponLevelFillImage6, SubArmorLevelFillImage6, SubTopGunLevelFillImage6;

    public Image MainWeaponLevelFillImage7, SideWeaponLevelFillImage7, ArmorLevelFillImage7, TopGunLevelFillImage7;
    public Image SubMainWeaponLevelFillImage7, SubSideWeaponLevelFillImage7, SubArmorLevelFillImage7, SubTopGunLevelFillImage7;

    public Image MainWeaponLevelFillImage8, SideWeaponLevelFillImage8, ArmorLevelFillImage8, TopGunLevelFillImage8;
    public Image SubMainWeaponLevelFillImage8, SubSideWeaponLevelFillImage8, SubArmorLevelFillImage8, SubTopGunLevelFillImage8;

    public Image MainWeaponLevelFillImage9, SideWeaponLevelFillImage9, ArmorLevelFillImage9, TopGunLevelFillImage9;
    public Image SubMainWeaponLevelFillImage9, SubSideWeaponLevelFillImage9, SubArmorLevelFillImage9, SubTopGunLevelFillImage9;

    public Image MainWeaponLevelFillImage10, SideWeaponLevelFillImage10, ArmorLevelFillImage10, TopGunLevelFillImage10;
    public Image SubMainWeaponLevelFillImage10, SubSideWeaponLevelFillImage10, SubArmorLevelFillImage10, SubTopGunLevelFillImage10;
    
    public Image MainWeaponLevelFillImage11, SideWeaponLevelFillImage11, ArmorLevelFillImage11, TopGunLevelFillImage11;
    public Image SubMainWeaponLevelFillImage11, SubSideWeaponLevelFillImage11, SubArmorLevelFillImage11, SubTopGunLevelFillImage11;
    
    public Image MainWeaponLevelFillImage12, SideWeaponLevelFillImage12, ArmorLevelFillImage12, TopGunLevelFillImage12;
    public Image SubMainWeaponLevelFillImage12, SubSideWeaponLevelFillImage12, SubArmorLevelFillImage12, SubTopGunLevelFillImage12;
    
    public Image MainWeaponLevelFillImage13, SideWeaponLevelFillImage13, ArmorLevelFillImage13, TopGunLevelFillImage13;
    public Image SubMainWeaponLevelFillImage13, SubSideWeaponLevelFillImage13, SubArmorLevelFillImage13, SubTopGunLevelFillImage13;
    
    public Image MainWeaponLevelFillImage14, SideWeaponLevelFillImage14, ArmorLevelFillImage14, TopGunLevelFillImage14;
    public Image SubMainWeaponLevelFillImage14, SubSideWeaponLevelFillImage14, SubArmorLevelFillImage14, SubTopGunLevelFillImage14;


    /// <summary>
    /// DoubleCoins has a description panel, level text and button but no button text or fill image,
    /// unlike the other four pickups.
    /// </summary>
    public GameObject BoostDecriptionPanel, MagnetDecriptionPanel, DoubleBulletsDecriptionPanel, TwoXDecriptionPanel, DoubleCoinsDecriptionPanel;
    public Text BoostPickupUpgradeBtnText, MagnetPickupUpgradeBtnText, DoubleBulletsPickupUpgradeBtnText, TwoXPickupUpgradeBtnText;
    public Text BoostPickupUpgradeLevelText, MagnetPickupUpgradeLevelText, DoubleBulletsPickupUpgradeLevelText, TwoXPickupUpgradeLevelText, DoubleCoinsPickupUpgradeLevelText;
    public Image BoostPickupLevelFillImage, MagnetPickupLevelFillImage, DoubleBulletsPickupLevelFillImage, TwoXPickupLevelFillImage;
    /// <summary>
    /// A GameObject rather than an Image, so it is shown or hidden instead of filled.
    /// </summary>
    public GameObject DoubleCoinsFillSecondImage;
    public GameObject BoostPickupUpgradeBtn, MagnetPickupUpgradeBtn, DoubleBulletsPickupUpgradeBtn, TwoXPickupUpgradeBtn, DoubleCoinsPickupUpgradeBtn;

    /// <summary>
    /// Buttons, while the up and down controls next to them are plain GameObjects.
    /// </summary>
    public Button DroneUpgradeOrSelectBtn, CarSelectButton;
    public GameObject UpDroneBtn, DownDroneBtn,UpCarButton,DownCarButton;
    public GameObject[] Cars, DroneUpgrades;
    /// <summary>
    /// Three objects that make up the drone upgrade button's coin image, coin text and select text.
    /// </summary>
    public GameObject DroneUpgradeBtnCoinImagObje, DroneUpgradeBtnCoinTextObj, DroneUpgradeBtnSelectTextObj;
    public GameObject CarCoinImage, CarCoinTextObj, CarSelectTextObj;
    public GameObject shopPanel;


    /// <summary>
    /// Four paint objects but only three text objects, numbered 2 to 4.
    /// </summary>
    public GameObject PaintText2, PaintText3, PaintText4, Paint1, Paint2, Paint3, Paint4;
    /// <summary>
    /// Sprites that can be assigned to Image.sprite, such as CarImage below.
    /// </summary>
    public Sprite Paint1Sprite,Paint2Sprite,Paint3Sprite,Paint4Sprite;
    public Image CarImage;
    public GameObject RewardedAdVideoBtn;

    public Text NotEnoughCoinsDesText;

    public GameObject RewardedByAdOrNotPanel;
    public Text RewardedByAdOrNotText;

   
    /// <summary>
    /// Five key objects declared one by one rather than as an array.
    /// </summary>
    public GameObject firstKey;

    public GameObject secondKey;

    public GameObject thirdKey;

    public GameObject fourthKey;

    public GameObject fifthKey;

    public Text diamondtext;
    #endregion

    #endregion
    public GameObject mUIDialogBox;
    
  #region LEFT DRONE DATA
    /// <summary>
    /// The left side repeats the right-side layout: ten images, ten buttons and ten drone objects,
    /// each a separate field.
    /// </summary>
    public Image d1;
    public Image d2;
    public Image d3;
    public Image d4;
    public Image d5;
    public Image d6;
    public Image d7;
    public Image d8;
    public Image d9;
    public Image d10;


    public Button b1;
    public Button b2;
    public Button b3;
    public Button b4;
    public Button b5;
    public Button b6;
    public Button b7;
    public Button b8;
    public Button b9;
    public Button b10;




    public GameObject Drone1;
    public GameObject Drone2;
    public GameObject Drone3;
    public GameObject Drone4;
    public GameObject Drone5;
    public GameObject Drone6;
    public GameObject Drone7;
    public GameObject Drone8;
    public GameObject Drone9;
    public GameObject Drone10;

    /// <summary>
    /// Left-side counterpart of RightDroneBuyButton.
    /// </summary>
    public GameObject LeftDroneBuyButton;

    /// <summary>
    /// One video button for each side, declared together.
    /// </summary>
    public GameObject leftVideoButton, rightVideoButton;
    #endregion
    
}
