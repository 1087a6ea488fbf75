/*
 * Keeps one GameManager object alive across scene loads and uses it for four jobs: seeding saved
 * progress in PlayerPrefs, running a timed dialog countdown, playing background music per road,
 * and tracking a best score. Awake is where it starts. The first instance to wake registers itself
 * in the static field, marks itself DontDestroyOnLoad, then writes a default for each saved key
 * that is not yet present, so existing saves are never overwritten; any later instance destroys
 * its own game object. The Instance getter builds a bare object when none exists yet. Public
 * static fields hold session-only flags shared across scenes; they are not saved and return to
 * their initializers on each launch. DialogBox, PlayBgMusic and BestScore read and write keys or
 * statics that Awake or other scripts prepare.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// Meant to sit on a scene object that also carries an AudioSource, because PlayBgMusic and
/// StopBgMusic fetch it with GetComponent on every call and have no fallback when none is attached.
/// </summary>
public class GameManager : MonoBehaviour
{
   
    /// <summary>
    /// Backing field for Instance, set by the first Awake to run and checked by each later Awake to
    /// decide whether to destroy itself; Unity's overloaded null test also treats a destroyed
    /// GameManager as absent.
    /// </summary>
    static GameManager instance = null;
   
    /// <summary>
    /// Session-only flag that DialogBox sets to true when its countdown runs out; being static it
    /// survives scene loads but resets to false on each launch, and it is stored apart from the
    /// saved "IsActiveDialogBox" string key.
    /// </summary>
    public static bool IsActiveDialogBox = false;
    /// <summary>
    /// Static session flag, false on each launch and separate in storage from the saved integer
    /// "GameOverCount" that Awake seeds with 2.
    /// </summary>
    public static bool IsGameOverCount = false;

    /// <summary>
    /// Static flag shared across scenes; it starts false on every launch and is never written to
    /// PlayerPrefs here.
    /// </summary>
    public static bool BoostIsOn = false;
    /// <summary>
    /// Static integer starting at 1 on each launch; it is a different value from the saved
    /// "CurrentWeapon" key, which Awake stores as the string name "RegularCannon" rather than a
    /// number.
    /// </summary>
    public static int CurrentWeapon=1;



    /// <summary>
    /// Chooses the clip in PlayBgMusic: 1, 2 and 3 pick AsphaltBgMusic, OffroadBgMusic and
    /// SnowBgMusic, while the initial 0 matches none of them and leaves the AudioSource clip as it
    /// was.
    /// </summary>
    public static int CurrentRoad = 0;

    /// <summary>
    /// Wraps the saved "TotalCoins" integer with no cached copy, so each get reads PlayerPrefs and
    /// each set is visible at once to any other code using the same key. It is an instance
    /// property, so callers reach it through Instance or a reference to the live object. A spend
    /// written as Coins -= 50 becomes one GetInt followed by one SetInt.
    /// </summary>
    public int Coins
    {
        // Each read goes to PlayerPrefs; if the key were missing, GetInt would return 0 rather
        // than the 100 that Awake seeds on a fresh save.
        get
        {
            return (PlayerPrefs.GetInt("TotalCoins"));
        }
        // The setter applies no range check, so a negative total is stored exactly as given, and
        // when it reaches disk is left to PlayerPrefs rather than to this property.
        set
        {
            PlayerPrefs.SetInt("TotalCoins", value);
        }
    }
    
   

   

    /// <summary>
    /// Static coin amount for the current session only; it starts at 0 on each launch and this
    /// class never saves it.
    /// </summary>
    public static int AdCoins = 0;

    /// <summary>
    /// The flags in this group are strings holding "Yes" or "No" rather than bools, so every check
    /// is an exact, case-sensitive comparison; a value such as "yes" would match neither side of a
    /// test written against these two literals.
    /// </summary>
    public static string RewardedForAd="No";
    /// <summary>
    /// Starts as "No" on each launch and, being static, keeps whatever value it is given across
    /// scene loads until the app restarts.
    /// </summary>
    public static string RewardedForAdMain = "No";
   
    /// <summary>
    /// Same "Yes"/"No" convention, starting at "No" each launch and not persisted.
    /// </summary>
    public static string RewardedForCoin = "No";
    
    /// <summary>
    /// Starts as "Yes" on every launch; a value set in one scene is still in place after the next
    /// scene loads.
    /// </summary>
    public static string ShowAdPanelOrNot = "Yes";
    /// <summary>
    /// Holds a free-form tag starting as "Coins"; as a plain string it accepts any text, so readers
    /// and writers have to agree on the exact literals they compare against.
    /// </summary>
    public static string AdRequestFor = "Coins";
    /// <summary>
    /// Another free-form tag, starting as "KeyMain" on each launch and kept in memory only.
    /// </summary>
    public static string AdRequestForKey = "KeyMain";

    /// <summary>
    /// Starts as the lowercase "key", so a comparison written against "Key" would not match it.
    /// </summary>
    public static string AdRequestForKeyInPlay = "key";
    /// <summary>
    /// Both lucky-draw flags are plain static bools that start false on each launch and are never
    /// saved by this class.
    /// </summary>
    public static bool IsLuckyDrawCoins = false;
    public static bool IsLuckyDrawAd = false;

    /// <summary>
    /// Uses the "Yes"/"No" string convention and starts as "No" on every launch.
    /// </summary>
    public static string WelcomeBack = "No";


   
    /// <summary>
    /// Unlike the "Yes"/"No" flags, this one and ShowUpgradePanel hold "True"/"False" strings; they
    /// are still strings, not bools, so a lowercase "true" would not equal them.
    /// </summary>
    public static string IsGameStart = "True";

    /// <summary>
    /// Starts as the string "False" on each launch and is not persisted.
    /// </summary>
    public static string ShowUpgradePanel = "False";

    /// <summary>
    /// Clip chosen when CurrentRoad is 1; it is set in the Inspector, so a GameManager created by
    /// the Instance getter leaves all three clips null.
    /// </summary>
    public AudioClip AsphaltBgMusic;
    /// <summary>
    /// Clip chosen when CurrentRoad is 2, assigned in the Inspector like the other two.
    /// </summary>
    public AudioClip OffroadBgMusic;
    /// <summary>
    /// Clip chosen when CurrentRoad is 3.
    /// </summary>
    public AudioClip SnowBgMusic;


    



    /// <summary>
    /// Has no initializer, so it is null until something assigns it; comparing it with == is fine
    /// while null, but calling a string method on it before assignment throws a
    /// NullReferenceException.
    /// </summary>
    public static string NotRewardedFor;

    /// <summary>
    /// Returns the live instance and creates one on first access when no scene object has woken
    /// yet. The created object carries only this component, with no AudioSource and no Inspector
    /// clips.
    /// </summary>
    public static GameManager Instance
    {
        get
        {
            // Unity's null test here is also true when the stored instance has been destroyed, so
            // a destroyed manager is replaced by a fresh one.
            if (instance == null)
            {
                // AddComponent runs Awake before it returns, so by the time this assignment runs
                // Awake has already stored the same component in instance and seeded every missing
                // PlayerPrefs default; the assignment stores it a second time.
                instance = new GameObject("GameManager").AddComponent<GameManager>();
            }
            return instance;
        }
    }

    /// <summary>
    /// Runs once for each GameManager component, whether it comes from a scene or from the Instance
    /// getter. The first one keeps itself and seeds the defaults; any later one destroys its own
    /// game object before touching PlayerPrefs, so the seeding below runs only for the surviving
    /// instance. DestroyImmediate removes the whole game object, including any other components
    /// placed on it.
    /// </summary>
    void Awake()
    {
        // Check if instance already exists
        if (instance)
        {
            // If yes, destroy this game object
            DestroyImmediate(this.gameObject);
        }
        //else if instance doesn't exist, set it as instance of this game object
        else
        {
            // Set before the defaults are written, so a duplicate waking in a scene loaded later
            // finds this object and removes itself.
            instance = this;
            //Set this game object as a protective against scene load.
            DontDestroyOnLoad(this.gameObject);

           
            // Every block below keeps one rule: write a default only when the key is absent, so
            // nothing a player has earned or changed is reset on relaunch. As a result, editing a
            // default here only affects fresh saves, or saves where that key has been deleted;
            // existing players keep their stored value.
            if (!PlayerPrefs.HasKey("IsMainTutorial"))

            {
                // Tutorial flags start as "Yes" on a fresh save and are written with SetString, so
                // they have to be read with GetString.
                PlayerPrefs.SetString("IsMainTutorial", "Yes");
            }

            // Second tutorial flag, following the same "Yes" start and string storage as the one
            // above.
            if (!PlayerPrefs.HasKey("IsPlayTutorial"))
            {
                PlayerPrefs.SetString("IsPlayTutorial", "Yes");
            }



            // Sfx starts at 0 and Music at -25; both are written with SetFloat, so code that reads
            // them should use GetFloat.
            if (!PlayerPrefs.HasKey("Sfx"))
            {
                PlayerPrefs.SetFloat("Sfx", 0);
            }
            
            // Seeded at -25 instead of 0, so a fresh save does not start with the same value for
            // Music as for Sfx.
            if (!PlayerPrefs.HasKey("Music"))
            {
                PlayerPrefs.SetFloat("Music", -25);
            }
            // Stored as a float with a default of 5.2.
            if (!PlayerPrefs.HasKey("Sensitivity"))
            {
                PlayerPrefs.SetFloat("Sensitivity", 5.2f);
            }

            // Starting coin balance on a fresh save; it is also what the Coins property returns
            // until the first spend or reward changes it.
            if (!PlayerPrefs.HasKey("TotalCoins"))
            {
                PlayerPrefs.SetInt("TotalCoins", 100);
            }

            // Seconds that DialogBox counts down. From 9 the loop runs at 9, 8 … 0 and stops once
            // the value reaches -1, so it takes about ten seconds. Each tick is saved, so a
            // countdown stopped partway resumes from its saved value the next time the coroutine
            // starts.
            if (!PlayerPrefs.HasKey("DialogBoxTime"))
            {
                PlayerPrefs.SetInt("DialogBoxTime", 9);
            }

            // Integer default of 2, stored apart from the static IsGameOverCount bool.
            if (!PlayerPrefs.HasKey("GameOverCount"))
            {
                PlayerPrefs.SetInt("GameOverCount", 2);
            }


            // Saved string flag starting at "No"; the static bool IsActiveDialogBox that DialogBox
            // sets is a separate value and does not change this key.
            if (!PlayerPrefs.HasKey("IsActiveDialogBox"))
            {
                PlayerPrefs.SetString("IsActiveDialogBox", "No");
            }

            // Keys and diamonds both start at 5 on a fresh save.
            if (!PlayerPrefs.HasKey("TotalKeys"))
            {
                PlayerPrefs.SetInt("TotalKeys", 5);
            }
            // Diamonds start at 5, stored as an integer like the other currencies.
            if (!PlayerPrefs.HasKey("TotalDiamonds"))
            {
                PlayerPrefs.SetInt("TotalDiamonds", 5);
            }
            // Level counting starts at 1, and the score for the current level starts at 0.
            if (!PlayerPrefs.HasKey("Level"))
            {
                PlayerPrefs.SetInt("Level", 1);
            }
            // Integer that starts at 0 on a fresh save.
            if (!PlayerPrefs.HasKey("CurrentLevelScore"))
            {
                PlayerPrefs.SetInt("CurrentLevelScore", 0);
            }
            // HighScore is a separate key from "BestScore", which the BestScore method keeps up to
            // date; this class neither compares nor syncs the two.
            if (!PlayerPrefs.HasKey("HighScore"))
            {
                PlayerPrefs.SetInt("HighScore", 0);
            }
            // Level counters for the four enemy vehicle types, each starting at 1.
            if (!PlayerPrefs.HasKey("Tank1Level"))
            {
                PlayerPrefs.SetInt("Tank1Level", 1);
            }
            if (!PlayerPrefs.HasKey("Tank2Level"))
            {
                PlayerPrefs.SetInt("Tank2Level", 1);
            }
            if (!PlayerPrefs.HasKey("HelicopterLevel"))
            {
                PlayerPrefs.SetInt("HelicopterLevel", 1);
            }
            if (!PlayerPrefs.HasKey("VanLevel"))
            {
                PlayerPrefs.SetInt("VanLevel", 1);
            }
            // Enemy state saved across sessions as strings: none active on a fresh save.
            if (!PlayerPrefs.HasKey("IsEnemyActive"))
            {
                PlayerPrefs.SetString("IsEnemyActive", "No");
            }

            // Stored as the name "Tank1" rather than an index, so any code that tests it does so
            // by exact string comparison.
            if (!PlayerPrefs.HasKey("CurrentBigEnemy"))
            {
                PlayerPrefs.SetString("CurrentBigEnemy", "Tank1");
            }

            // Starts as "No" on a fresh save, matching an enemy that is not yet active.
            if (!PlayerPrefs.HasKey("IsBigEnemyDestroyed"))
            {
                PlayerPrefs.SetString("IsBigEnemyDestroyed", "No");
            }


            // Of the weapon flags, only the regular cannon starts as "Yes"; the others start as
            // "No". The key "IsMachinGunUpgraded" is spelled exactly as written, and readers must
            // use the same spelling.
            if (!PlayerPrefs.HasKey("IsRegularCannonUpgraded"))
            {
                PlayerPrefs.SetString("IsRegularCannonUpgraded", "Yes");
            }
            if (!PlayerPrefs.HasKey("IsDoubleCannonUpgraded"))
            {
                // Starts as "No", like the other weapon flags apart from the regular cannon.
                PlayerPrefs.SetString("IsDoubleCannonUpgraded", "No");
            }
            if (!PlayerPrefs.HasKey("IsPistolsUpgraded"))
            {
                PlayerPrefs.SetString("IsPistolsUpgraded", "No");
            }
            // The spelling "MachinGun" is part of the key itself and is stored exactly this way.
            if (!PlayerPrefs.HasKey("IsMachinGunUpgraded"))
            {
                PlayerPrefs.SetString("IsMachinGunUpgraded", "No");
            }

            // Combined-weapon flag, also starting as "No".
            if (!PlayerPrefs.HasKey("IsPistolsAndDoubleCannonUpgraded"))
            {
                PlayerPrefs.SetString("IsPistolsAndDoubleCannonUpgraded", "No");
            }

            // Stored as the string name "RegularCannon", which agrees with the one weapon flag
            // that starts as "Yes" above.
            if (!PlayerPrefs.HasKey("CurrentWeapon"))
            {
                PlayerPrefs.SetString("CurrentWeapon", "RegularCannon");
            }

            // Paint 1 starts owned and paints 2 to 4 start unowned, so on a fresh save
            // CurrentPaint names a paint that the flags mark as owned.
            if (!PlayerPrefs.HasKey("IsPaint1Buy"))
            {
                PlayerPrefs.SetString("IsPaint1Buy", "Yes");
            }
            if (!PlayerPrefs.HasKey("IsPaint2Buy"))
            {
                // Unowned paints use "No", matching the string convention of the weapon flags.
                PlayerPrefs.SetString("IsPaint2Buy", "No");
            }
            if (!PlayerPrefs.HasKey("IsPaint3Buy"))
            {
                PlayerPrefs.SetString("IsPaint3Buy", "No");
            }
            if (!PlayerPrefs.HasKey("IsPaint4Buy"))
            {
                PlayerPrefs.SetString("IsPaint4Buy", "No");
            }

            if (!PlayerPrefs.HasKey("CurrentPaint"))
            {
                
                // The selected paint is stored by its name, "Paint1", not by a number.
                PlayerPrefs.SetString("CurrentPaint", "Paint1");
            }

            // Fourteen level values follow for each of several categories. The first key carries
            // no number, and entries 2 to 14 append the number directly, as in "MainWeaponLevel"
            // then "MainWeaponLevel2". Every one starts at 0.1 rather than 0 and is stored as a
            // float.
            if (!PlayerPrefs.HasKey("MainWeaponLevel"))
            {
                PlayerPrefs.SetFloat("MainWeaponLevel", 0.1f);
            }
            // Second entry of the main weapon level series, seeded with the same 0.1 float
            // default.
            if (!PlayerPrefs.HasKey("MainWeaponLevel2"))
            {
                PlayerPrefs.SetFloat("MainWeaponLevel2", 0.1f);
            }
            if (!PlayerPrefs.HasKey("MainWeaponLevel3"))
            {
                PlayerPrefs.SetFloat("MainWeaponLevel3", 0.1f);
            }
            if (!PlayerPrefs.HasKey("MainWeaponLevel4"))
            {
                PlayerPrefs.SetFloat("MainWeaponLevel4", 0.1f);
            }
            if (!PlayerPrefs.HasKey("MainWeaponLevel5"))
            {
                PlayerPrefs.SetFloat("MainWeaponLevel5", 0.1f);
            }
            if (!PlayerPrefs.HasKey("MainWeaponLevel6"))
            {
                PlayerPrefs.SetFloat("MainWeaponLevel6", 0.1f);
            }
            if (!PlayerPrefs.HasKey("MainWeaponLevel7"))
            {
                PlayerPrefs.SetFloat("MainWeaponLevel7", 0.1f);
            }
            if (!PlayerPrefs.HasKey("MainWeaponLevel8"))
            {
                // Entry 8 of the series; all fourteen share the same default.
                PlayerPrefs.SetFloat("MainWeaponLevel8", 0.1f);
            }
            if (!PlayerPrefs.HasKey("MainWeaponLevel9"))
            {
                PlayerPrefs.SetFloat("MainWeaponLevel9", 0.1f);
            }
            if (!PlayerPrefs.HasKey("MainWeaponLevel10"))
            {
                PlayerPrefs.SetFloat("MainWeaponLevel10", 0.1f);
            }
            if (!PlayerPrefs.HasKey("MainWeaponLevel11"))
            {
                PlayerPrefs.SetFloat("MainWeaponLevel11", 0.1f);
            }
            if (!PlayerPrefs.HasKey("MainWeaponLevel12"))
            {
                PlayerPrefs.SetFloat("MainWeaponLevel12", 0.1f);
            }
            if (!PlayerPrefs.HasKey("MainWeaponLevel13"))
            {
                PlayerPrefs.SetFloat("MainWeaponLevel13", 0.1f);
            }
            if (!PlayerPrefs.HasKey("MainWeaponLevel14"))
            {
                // Last of the fourteen main weapon level entries.
                PlayerPrefs.SetFloat("MainWeaponLevel14", 0.1f);
            }

            // Armor level series using the same naming: "ArmorLevel" for the first entry and
            // "ArmorLevel2" to "ArmorLevel14" after it, all at 0.1.
            if (!PlayerPrefs.HasKey("ArmorLevel"))
            {
                PlayerPrefs.SetFloat("ArmorLevel", 0.1f);
            }
            if (!PlayerPrefs.HasKey("ArmorLevel2"))
            {
                PlayerPrefs.SetFloat("ArmorLevel2", 0.1f);
            }
            if (!PlayerPrefs.HasKey("ArmorLevel3"))
            {
                PlayerPrefs.SetFloat("ArmorLevel3", 0.1f);
            }
            if (!PlayerPrefs.HasKey("ArmorLevel4"))
            {
                PlayerPrefs.SetFloat("ArmorLevel4", 0.1f);
            }
            if (!PlayerPrefs.HasKey("ArmorLevel5"))
            {
                PlayerPrefs.SetFloat("ArmorLevel5", 0.1f);
            }
            if (!PlayerPrefs.HasKey("ArmorLevel6"))
            {
                PlayerPrefs.SetFloat("ArmorLevel6", 0.1f);
            }
            if (!PlayerPrefs.HasKey("ArmorLevel7"))
            {
                PlayerPrefs.SetFloat("ArmorLevel7", 0.1f);
            }
            if (!PlayerPrefs.HasKey("ArmorLevel8"))
            {
                // Entry 8 of the armor series, starting at 0.1 like the rest.
                PlayerPrefs.SetFloat("ArmorLevel8", 0.1f);
            }
            if (!PlayerPrefs.HasKey("ArmorLevel9"))
            {
                PlayerPrefs.SetFloat("ArmorLevel9", 0.1f);
            }
            if (!PlayerPrefs.HasKey("ArmorLevel10"))
            {
                PlayerPrefs.SetFloat("ArmorLevel10", 0.1f);
            }
            if (!PlayerPrefs.HasKey("ArmorLevel11"))
            {
                PlayerPrefs.SetFloat("ArmorLevel11", 0.1f);
            }
            if (!PlayerPrefs.HasKey("ArmorLevel12"))
            {
                PlayerPrefs.SetFloat("ArmorLevel12", 0.1f);
            }
            if (!PlayerPrefs.HasKey("ArmorLevel13"))
            {
                PlayerPrefs.SetFloat("ArmorLevel13", 0.1f);
            }
            if (!PlayerPrefs.HasKey("ArmorLevel14"))
            {
                // Last of the fourteen armor level entries.
                PlayerPrefs.SetFloat("ArmorLevel14", 0.1f);
            }

            // Side weapon level series with the same fourteen-entry naming and 0.1 default.
            if (!PlayerPrefs.HasKey("SideWeaponLevel"))
            {
                PlayerPrefs.SetFloat("SideWeaponLevel", 0.1f);
            }
            // Second side weapon entry; the blank line before entry 3 does not break the pattern.
            if (!PlayerPrefs.HasKey("SideWeaponLevel2"))
            {
                PlayerPrefs.SetFloat("SideWeaponLevel2", 0.1f);
            }

            if (!PlayerPrefs.HasKey("SideWeaponLevel3"))
            {
                PlayerPrefs.SetFloat("SideWeaponLevel3", 0.1f);
            }
            if (!PlayerPrefs.HasKey("SideWeaponLevel4"))
            {
                PlayerPrefs.SetFloat("SideWeaponLevel4", 0.1f);
            }
            if (!PlayerPrefs.HasKey("SideWeaponLevel5"))
            {
                PlayerPrefs.SetFloat("SideWeaponLevel5", 0.1f);
            }
            if (!PlayerPrefs.HasKey("SideWeaponLevel6"))
            {
                PlayerPrefs.SetFloat("SideWeaponLevel6", 0.1f);
            }
            if (!PlayerPrefs.HasKey("SideWeaponLevel7"))
            {
                PlayerPrefs.SetFloat("SideWeaponLevel7", 0.1f);
            }
            if (!PlayerPrefs.HasKey("SideWeaponLevel8"))
            {
                PlayerPrefs.SetFloat("SideWeaponLevel8", 0.1f);
            }
            if (!PlayerPrefs.HasKey("SideWeaponLevel9"))
            {
                PlayerPrefs.SetFloat("SideWeaponLevel9", 0.1f);
            }
            if (!PlayerPrefs.HasKey("SideWeaponLevel10"))
            {
                PlayerPrefs.SetFloat("SideWeaponLevel10", 0.1f);
            }
            if (!PlayerPrefs.HasKey("SideWeaponLevel11"))
            {
                PlayerPrefs.SetFloat("SideWeaponLevel11", 0.1f);
            }
            if (!PlayerPrefs.HasKey("SideWeaponLevel12"))
            {
                PlayerPrefs.SetFloat("SideWeaponLevel12", 0.1f);
            }
            if (!PlayerPrefs.HasKey("SideWeaponLevel13"))
            {
                PlayerPrefs.SetFloat("SideWeaponLevel13", 0.1f);
            }
            if (!PlayerPrefs.HasKey("SideWeaponLevel14"))
            {
                // Last of the fourteen side weapon level entries.
                PlayerPrefs.SetFloat("SideWeaponLevel14", 0.1f);
            }

            // Top gun level series, again fourteen float entries starting at 0.1.
            if (!PlayerPrefs.HasKey("TopGunLevel"))
            {
                PlayerPrefs.SetFloat("TopGunLevel", 0.1f);
            }
            if (!PlayerPrefs.HasKey("TopGunLevel2"))
            {
                PlayerPrefs.SetFloat("TopGunLevel2", 0.1f);
            }
            if (!PlayerPrefs.HasKey("TopGunLevel3"))
            {
                PlayerPrefs.SetFloat("TopGunLevel3", 0.1f);
            }
            if (!PlayerPrefs.HasKey("TopGunLevel4"))
            {
                PlayerPrefs.SetFloat("TopGunLevel4", 0.1f);
            }
            if (!PlayerPrefs.HasKey("TopGunLevel5"))
            {
                PlayerPrefs.SetFloat("TopGunLevel5", 0.1f);
            }
            if (!PlayerPrefs.HasKey("TopGunLevel6"))
            {
                PlayerPrefs.SetFloat("TopGunLevel6", 0.1f);
            }
            if (!PlayerPrefs.HasKey("TopGunLevel7"))
            {
                PlayerPrefs.SetFloat("TopGunLevel7", 0.1f);
            }
            if (!PlayerPrefs.HasKey("TopGunLevel8"))
            {
                PlayerPrefs.SetFloat("TopGunLevel8", 0.1f);
            }
            if (!PlayerPrefs.HasKey("TopGunLevel9"))
            {
                PlayerPrefs.SetFloat("TopGunLevel9", 0.1f);
            }
            if (!PlayerPrefs.HasKey("TopGunLevel10"))
            {
                PlayerPrefs.SetFloat("TopGunLevel10", 0.1f);
            }
            if (!PlayerPrefs.HasKey("TopGunLevel11"))
            {
                PlayerPrefs.SetFloat("TopGunLevel11", 0.1f);
            }
            if (!PlayerPrefs.HasKey("TopGunLevel12"))
            {
                PlayerPrefs.SetFloat("TopGunLevel12", 0.1f);
            }
            if (!PlayerPrefs.HasKey("TopGunLevel13"))
            {
                PlayerPrefs.SetFloat("TopGunLevel13", 0.1f);
            }
            if (!PlayerPrefs.HasKey("TopGunLevel14"))
            {
                // Last of the fourteen top gun level entries.
                PlayerPrefs.SetFloat("TopGunLevel14", 0.1f);
            }

            // A single cannon level with no numbered variants, also starting at 0.1.
            if (!PlayerPrefs.HasKey("CannonLevel"))
            {
                PlayerPrefs.SetFloat("CannonLevel", 0.1f);
            }


            // Running statistics totals, all stored as floats starting at 0 even when they count
            // whole items, so code that adds to them has to pair GetFloat with SetFloat.
            if (!PlayerPrefs.HasKey("SVDestroy"))
            {
                PlayerPrefs.SetFloat("SVDestroy", 0);
            }

            if (!PlayerPrefs.HasKey("HVDestroy"))
            {
                PlayerPrefs.SetFloat("HVDestroy", 0);
            }


            // Float total starting at 0, alongside the other statistics.
            if (!PlayerPrefs.HasKey("AvoidHurdles"))
            {
                PlayerPrefs.SetFloat("AvoidHurdles", 0);
            }

            // Distance total, stored as a float so it can hold fractional amounts.
            if (!PlayerPrefs.HasKey("TotalDistanceCover"))
            {
                PlayerPrefs.SetFloat("TotalDistanceCover", 0);
            }

            // This collected-coins total is separate from "TotalCoins": it is a float statistic,
            // while the spendable balance is an integer.
            if (!PlayerPrefs.HasKey("TotalCoinsCollect"))
            {
                PlayerPrefs.SetFloat("TotalCoinsCollect", 0);
            }
            // Counter stored as a float, starting at 0.
            if (!PlayerPrefs.HasKey("TotalVideosWatch"))
            {
                PlayerPrefs.SetFloat("TotalVideosWatch", 0);
            }



            // Ten fill values, all starting at 0.1 and stored as floats. The eighth and ninth keys
            // are spelled "EightFill" and "NineFill", which differ from the ordinal names around
            // them, and readers must use these exact strings.
            if (!PlayerPrefs.HasKey("FirstFill"))
            {
                PlayerPrefs.SetFloat("FirstFill", 0.1f);
            }
            if (!PlayerPrefs.HasKey("SecondFill"))
            {
                PlayerPrefs.SetFloat("SecondFill", 0.1f);
            }
            if (!PlayerPrefs.HasKey("ThirdFill"))
            {
                PlayerPrefs.SetFloat("ThirdFill", 0.1f);
            }
            if (!PlayerPrefs.HasKey("FourthFill"))
            {
                PlayerPrefs.SetFloat("FourthFill", 0.1f);
            }
            if (!PlayerPrefs.HasKey("FifthFill"))
            {
                PlayerPrefs.SetFloat("FifthFill", 0.1f);
            }
            if (!PlayerPrefs.HasKey("SixthFill"))
            {
                PlayerPrefs.SetFloat("SixthFill", 0.1f);
            }
            if (!PlayerPrefs.HasKey("SeventhFill"))
            {
                PlayerPrefs.SetFloat("SeventhFill", 0.1f);
            }
            // Spelled "EightFill", not with an ordinal, and written exactly this way.
            if (!PlayerPrefs.HasKey("EightFill"))
            {
                PlayerPrefs.SetFloat("EightFill", 0.1f);
            }
            if (!PlayerPrefs.HasKey("NineFill"))
            {
                PlayerPrefs.SetFloat("NineFill", 0.1f);
            }
            if (!PlayerPrefs.HasKey("TenthFill"))
            {
                PlayerPrefs.SetFloat("TenthFill", 0.1f);
            }

            // Starts as "No", while the "R"-suffixed fill keys that follow are still seeded on a
            // fresh save.
            if (!PlayerPrefs.HasKey("RightDroneUnlocked"))
            {
                PlayerPrefs.SetString("RightDroneUnlocked", "No");
            }

            // A second set of ten fill keys that adds an "R" suffix to the names above, keeping
            // the same spellings, including "EightFillR" and "NineFillR", and the same 0.1
            // default.
            if (!PlayerPrefs.HasKey("FirstFillR"))
            {
                PlayerPrefs.SetFloat("FirstFillR", 0.1f);
            }
            if (!PlayerPrefs.HasKey("SecondFillR"))
            {
                PlayerPrefs.SetFloat("SecondFillR", 0.1f);
            }
            if (!PlayerPrefs.HasKey("ThirdFillR"))
            {
                PlayerPrefs.SetFloat("ThirdFillR", 0.1f);
            }
            if (!PlayerPrefs.HasKey("FourthFillR"))
            {
                PlayerPrefs.SetFloat("FourthFillR", 0.1f);
            }
            if (!PlayerPrefs.HasKey("FifthFillR"))
            {
                PlayerPrefs.SetFloat("FifthFillR", 0.1f);
            }
            if (!PlayerPrefs.HasKey("SixthFillR"))
            {
                PlayerPrefs.SetFloat("SixthFillR", 0.1f);
            }
            if (!PlayerPrefs.HasKey("SeventhFillR"))
            {
                PlayerPrefs.SetFloat("SeventhFillR", 0.1f);
            }
            if (!PlayerPrefs.HasKey("EightFillR"))
            {
                PlayerPrefs.SetFloat("EightFillR", 0.1f);
            }
            if (!PlayerPrefs.HasKey("NineFillR"))
            {
                PlayerPrefs.SetFloat("NineFillR", 0.1f);
            }
            if (!PlayerPrefs.HasKey("TenthFillR"))
            {
                PlayerPrefs.SetFloat("TenthFillR", 0.1f);
            }

            // Test-drive mode starts off as the string "No".
            if (!PlayerPrefs.HasKey("TestDriveOn"))
            {
                PlayerPrefs.SetString("TestDriveOn","No");
            }
            // The current test car is an integer index starting at 0.
            if (!PlayerPrefs.HasKey("CurrentTestCar"))
            {
             
                // Stored with SetInt, unlike the string flags around it.
                PlayerPrefs.SetInt("CurrentTestCar", 0);
            }

            // Test-drive flags are seeded only for 2 to 14; no "TestDriveCar1" key is written
            // here.
            if (!PlayerPrefs.HasKey("TestDriveCar2"))
            {
               
                PlayerPrefs.SetString("TestDriveCar2", "No");

            }

            if (!PlayerPrefs.HasKey("TestDriveCar3"))
            {

                PlayerPrefs.SetString("TestDriveCar3", "No");

            }
            if (!PlayerPrefs.HasKey("TestDriveCar4"))
            {

                PlayerPrefs.SetString("TestDriveCar4", "No");

            }
            if (!PlayerPrefs.HasKey("TestDriveCar5"))
            {

                PlayerPrefs.SetString("TestDriveCar5", "No");

            }
            if (!PlayerPrefs.HasKey("TestDriveCar6"))
            {

                PlayerPrefs.SetString("TestDriveCar6", "No");

            }
            if (!PlayerPrefs.HasKey("TestDriveCar7"))
            {

                PlayerPrefs.SetString("TestDriveCar7", "No");

            }
            if (!PlayerPrefs.HasKey("TestDriveCar8"))
            {

                PlayerPrefs.SetString("TestDriveCar8", "No");

            }
            if (!PlayerPrefs.HasKey("TestDriveCar9"))
            {

                PlayerPrefs.SetString("TestDriveCar9", "No");

            }
            if (!PlayerPrefs.HasKey("TestDriveCar10"))
            {

                PlayerPrefs.SetString("TestDriveCar10", "No");

            }
            if (!PlayerPrefs.HasKey("TestDriveCar11"))
            {

                PlayerPrefs.SetString("TestDriveCar11", "No");

            }
            if (!PlayerPrefs.HasKey("TestDriveCar12"))
            {

                PlayerPrefs.SetString("TestDriveCar12", "No");

            }
            if (!PlayerPrefs.HasKey("TestDriveCar13"))
            {

                PlayerPrefs.SetString("TestDriveCar13", "No");

            }
            if (!PlayerPrefs.HasKey("TestDriveCar14"))
            {

                PlayerPrefs.SetString("TestDriveCar14", "No");

            }

            //DailyChallengeSave

            if (!PlayerPrefs.HasKey("BestScore"))
            {
               
                // With BestScore seeded at 0, the BestScore method normally takes its compare
                // branch; its else branch runs only if the key is deleted after Awake.
                PlayerPrefs.SetInt("BestScore", 0);
                
            }
            // Daily challenge flag, starting as "No".
            if (!PlayerPrefs.HasKey("DailyChallengesWord"))
            {

                PlayerPrefs.SetString("DailyChallengesWord", "No");

            }
            // Integer counter starting at 1 on a fresh save.
            if (!PlayerPrefs.HasKey("IntNo"))
            {

                PlayerPrefs.SetInt("IntNo",1);

            }



            // Cost table for ten upgrade steps. Step 1 costs 0 and step i costs 150 × (i − 1), so
            // step 2 is 150, step 5 is 600 and step 10 is 1350. The key joins prefix, step number
            // and suffix with no separator, giving "MainSideWeapon1UpgradeAmount" through
            // "MainSideWeapon10UpgradeAmount".
            for (int i = 1; i <= 10; i++)
            {
                // Each step is checked on its own, so if only some steps of a table were ever
                // saved, the missing ones are still filled in and the saved ones are kept.
                if (!PlayerPrefs.HasKey("MainSideWeapon" + i + "UpgradeAmount"))
                {
                    // For i == 1 the formula 150 × (i − 1) would also give 0, so the table comes
                    // out the same as a single formula over all ten steps.
                    if (i == 1)
                    {
                        PlayerPrefs.SetInt("MainSideWeapon" + i + "UpgradeAmount", 0);
                    }
                    else
                    {
                        PlayerPrefs.SetInt("MainSideWeapon" + i + "UpgradeAmount", 150 * (i - 1));
                    }
                }
            }


            // Same 150-per-step table for the set with prefix "MainSideWeapon2": step 3 is stored
            // as "MainSideWeapon23UpgradeAmount" with cost 300, and step 10 as
            // "MainSideWeapon210UpgradeAmount" with cost 1350.
            for (int i = 1; i <= 10; i++)
            {
                if (!PlayerPrefs.HasKey("MainSideWeapon2" + i + "UpgradeAmount"))
                {
                    if (i == 1)
                    {
                        PlayerPrefs.SetInt("MainSideWeapon2" + i + "UpgradeAmount", 0);
                    }
                    else
                    {
                        PlayerPrefs.SetInt("MainSideWeapon2" + i + "UpgradeAmount", 150 * (i - 1));
                    }
                }
            }


            // The set with prefix "MainSideWeapon11" is seeded here, between sets 2 and 3. Order
            // does not matter, because each loop touches only its own keys; its step 1 key is
            // "MainSideWeapon111UpgradeAmount".
            for (int i = 1; i <= 10; i++)
            {
                if (!PlayerPrefs.HasKey("MainSideWeapon11" + i + "UpgradeAmount"))
                {
                    if (i == 1)
                    {
                        PlayerPrefs.SetInt("MainSideWeapon11" + i + "UpgradeAmount", 0);
                    }
                    else
                    {
                        PlayerPrefs.SetInt("MainSideWeapon11" + i + "UpgradeAmount", 150 * (i - 1));
                    }
                }
            }


            // Set 3 uses the same table: 0, 150, 300 … 1350.
            for (int i = 1; i <= 10; i++)
            {
                if (!PlayerPrefs.HasKey("MainSideWeapon3" + i + "UpgradeAmount"))
                {
                    if (i == 1)
                    {
                        PlayerPrefs.SetInt("MainSideWeapon3" + i + "UpgradeAmount", 0);
                    }
                    else
                    {
                        PlayerPrefs.SetInt("MainSideWeapon3" + i + "UpgradeAmount", 150 * (i - 1));
                    }
                }
            }

            // Set 4, same costs; step 4 here is "MainSideWeapon44UpgradeAmount" at 450.
            for (int i = 1; i <= 10; i++)
            {
                if (!PlayerPrefs.HasKey("MainSideWeapon4" + i + "UpgradeAmount"))
                {
                    if (i == 1)
                    {
                        PlayerPrefs.SetInt("MainSideWeapon4" + i + "UpgradeAmount", 0);
                    }
                    else
                    {
                        PlayerPrefs.SetInt("MainSideWeapon4" + i + "UpgradeAmount", 150 * (i - 1));
                    }
                }
            }


            // Set 5, same 150-per-step costs.
            for (int i = 1; i <= 10; i++)
            {
                if (!PlayerPrefs.HasKey("MainSideWeapon5" + i + "UpgradeAmount"))
                {
                    if (i == 1)
                    {
                        PlayerPrefs.SetInt("MainSideWeapon5" + i + "UpgradeAmount", 0);
                    }
                    else
                    {
                        PlayerPrefs.SetInt("MainSideWeapon5" + i + "UpgradeAmount", 150 * (i - 1));
                    }
                }
            }

            // Set 6, same costs; step 6 is 750.
            for (int i = 1; i <= 10; i++)
            {
                if (!PlayerPrefs.HasKey("MainSideWeapon6" + i + "UpgradeAmount"))
                {
                    if (i == 1)
                    {
                        PlayerPrefs.SetInt("MainSideWeapon6" + i + "UpgradeAmount", 0);
                    }
                    else
                    {
                        PlayerPrefs.SetInt("MainSideWeapon6" + i + "UpgradeAmount", 150 * (i - 1));
                    }
                }
            }

            // Set 7, with the same ten-step table.
            for (int i = 1; i <= 10; i++)
            {
                if (!PlayerPrefs.HasKey("MainSideWeapon7" + i + "UpgradeAmount"))
                {
                    if (i == 1)
                    {
                        PlayerPrefs.SetInt("MainSideWeapon7" + i + "UpgradeAmount", 0);
                    }
                    else
                    {
                        PlayerPrefs.SetInt("MainSideWeapon7" + i + "UpgradeAmount", 150 * (i - 1));
                    }
                }
            }

            // Set 8, same costs; step 8 is 1050.
            for (int i = 1; i <= 10; i++)
            {
                if (!PlayerPrefs.HasKey("MainSideWeapon8" + i + "UpgradeAmount"))
                {
                    if (i == 1)
                    {
                        PlayerPrefs.SetInt("MainSideWeapon8" + i + "UpgradeAmount", 0);
                    }
                    else
                    {
                        PlayerPrefs.SetInt("MainSideWeapon8" + i + "UpgradeAmount", 150 * (i - 1));
                    }
                }
            }

            // Set 9, same table.
            for (int i = 1; i <= 10; i++)
            {
                if (!PlayerPrefs.HasKey("MainSideWeapon9" + i + "UpgradeAmount"))
                {
                    if (i == 1)
                    {
                        PlayerPrefs.SetInt("MainSideWeapon9" + i + "UpgradeAmount", 0);
                    }
                    else
                    {
                        PlayerPrefs.SetInt("MainSideWeapon9" + i + "UpgradeAmount", 150 * (i - 1));
                    }
                }
            }

            // Set 10: its keys run from "MainSideWeapon101UpgradeAmount" to
            // "MainSideWeapon1010UpgradeAmount", which stay distinct from set 1's
            // "MainSideWeapon10UpgradeAmount".
            for (int i = 1; i <= 10; i++)
            {
                if (!PlayerPrefs.HasKey("MainSideWeapon10" + i + "UpgradeAmount"))
                {
                    if (i == 1)
                    {
                        PlayerPrefs.SetInt("MainSideWeapon10" + i + "UpgradeAmount", 0);
                    }
                    else
                    {
                        PlayerPrefs.SetInt("MainSideWeapon10" + i + "UpgradeAmount", 150 * (i - 1));
                    }
                }
            }

            // Set 12, same 150-per-step table.
            for (int i = 1; i <= 10; i++)
            {
                if (!PlayerPrefs.HasKey("MainSideWeapon12" + i + "UpgradeAmount"))
                {
                    if (i == 1)
                    {
                        PlayerPrefs.SetInt("MainSideWeapon12" + i + "UpgradeAmount", 0);
                    }
                    else
                    {
                        PlayerPrefs.SetInt("MainSideWeapon12" + i + "UpgradeAmount", 150 * (i - 1));
                    }
                }
            }

            // Set 13, same costs.
            for (int i = 1; i <= 10; i++)
            {
                if (!PlayerPrefs.HasKey("MainSideWeapon13" + i + "UpgradeAmount"))
                {
                    if (i == 1)
                    {
                        PlayerPrefs.SetInt("MainSideWeapon13" + i + "UpgradeAmount", 0);
                    }
                    else
                    {
                        PlayerPrefs.SetInt("MainSideWeapon13" + i + "UpgradeAmount", 150 * (i - 1));
                    }
                }
            }

            // Set 14, the last side-weapon cost table; step 10 is again 1350.
            for (int i = 1; i <= 10; i++)
            {
                if (!PlayerPrefs.HasKey("MainSideWeapon14" + i + "UpgradeAmount"))
                {
                    if (i == 1)
                    {
                        PlayerPrefs.SetInt("MainSideWeapon14" + i + "UpgradeAmount", 0);
                    }
                    else
                    {
                        PlayerPrefs.SetInt("MainSideWeapon14" + i + "UpgradeAmount", 150 * (i - 1));
                    }
                }
            }


            // Fourteen integers, all starting at 2, using the same naming as the level series: no
            // number for the first, then 2 to 14 appended.
            if (!PlayerPrefs.HasKey("MainSideWeaponUpgrade"))
            {
                PlayerPrefs.SetInt("MainSideWeaponUpgrade", 2);
            }

            if (!PlayerPrefs.HasKey("MainSideWeaponUpgrade2"))
            {
                PlayerPrefs.SetInt("MainSideWeaponUpgrade2", 2);
            }


            if (!PlayerPrefs.HasKey("MainSideWeaponUpgrade3"))
            {
                PlayerPrefs.SetInt("MainSideWeaponUpgrade3", 2);
            }

            if (!PlayerPrefs.HasKey("MainSideWeaponUpgrade4"))
            {
                PlayerPrefs.SetInt("MainSideWeaponUpgrade4", 2);
            }

            if (!PlayerPrefs.HasKey("MainSideWeaponUpgrade5"))
            {
                PlayerPrefs.SetInt("MainSideWeaponUpgrade5", 2);
            }
            if (!PlayerPrefs.HasKey("MainSideWeaponUpgrade6"))
            {
                PlayerPrefs.SetInt("MainSideWeaponUpgrade6", 2);
            }
            if (!PlayerPrefs.HasKey("MainSideWeaponUpgrade7"))
            {
                PlayerPrefs.SetInt("MainSideWeaponUpgrade7", 2);
            }
            if (!PlayerPrefs.HasKey("MainSideWeaponUpgrade8"))
            {
                PlayerPrefs.SetInt("MainSideWeaponUpgrade8", 2);
            }
            if (!PlayerPrefs.HasKey("MainSideWeaponUpgrade9"))
            {
                PlayerPrefs.SetInt("MainSideWeaponUpgrade9", 2);
            }
            if (!PlayerPrefs.HasKey("MainSideWeaponUpgrade10"))
            {
                PlayerPrefs.SetInt("MainSideWeaponUpgrade10", 2);
            }
            // Entry 11 of these fourteen counters, starting at 2 like the rest.
            if (!PlayerPrefs.HasKey("MainSideWeaponUpgrade11"))
            {
                PlayerPrefs.SetInt("MainSideWeaponUpgrade11", 2);
            }
            if (!PlayerPrefs.HasKey("MainSideWeaponUpgrade12"))
            {
                PlayerPrefs.SetInt("MainSideWeaponUpgrade12", 2);
            }
            if (!PlayerPrefs.HasKey("MainSideWeaponUpgrade13"))
            {
                PlayerPrefs.SetInt("MainSideWeaponUpgrade13", 2);
            }
            if (!PlayerPrefs.HasKey("MainSideWeaponUpgrade14"))
            {
                PlayerPrefs.SetInt("MainSideWeaponUpgrade14", 2);
            }

            // Top gun cost tables use the same 150 × (i − 1) rule as the side weapon tables, from
            // "MainTopGun1UpgradeAmount" at 0 to "MainTopGun10UpgradeAmount" at 1350.
            for (int i = 1; i <= 10; i++)
            {
                if (!PlayerPrefs.HasKey("MainTopGun" + i + "UpgradeAmount"))
                {
                    if (i == 1)
                    {
                        PlayerPrefs.SetInt("MainTopGun" + i + "UpgradeAmount", 0);
                    }
                    else
                    {
                        PlayerPrefs.SetInt("MainTopGun" + i + "UpgradeAmount", 150 * (i - 1));
                    }
                }
            }
            // Set 2 of the top gun costs: "MainTopGun22UpgradeAmount" is 150.
            for (int i = 1; i <= 10; i++)
            {
                if (!PlayerPrefs.HasKey("MainTopGun2" + i + "UpgradeAmount"))
                {
                    if (i == 1)
                    {
                        PlayerPrefs.SetInt("MainTopGun2" + i + "UpgradeAmount", 0);
                    }
                    else
                    {
                        PlayerPrefs.SetInt("MainTopGun2" + i + "UpgradeAmount", 150 * (i - 1));
                    }
                }
            }

            // Set 3, same table.
            for (int i = 1; i <= 10; i++)
            {
                if (!PlayerPrefs.HasKey("MainTopGun3" + i + "UpgradeAmount"))
                {
                    if (i == 1)
                    {
                        PlayerPrefs.SetInt("MainTopGun3" + i + "UpgradeAmount", 0);
                    }
                    else
                    {
                        PlayerPrefs.SetInt("MainTopGun3" + i + "UpgradeAmount", 150 * (i - 1));
                    }
                }
            }

            // Set 4, same table.
            for (int i = 1; i <= 10; i++)
            {
                if (!PlayerPrefs.HasKey("MainTopGun4" + i + "UpgradeAmount"))
                {
                    if (i == 1)
                    {
                        PlayerPrefs.SetInt("MainTopGun4" + i + "UpgradeAmount", 0);
                    }
                    else
                    {
                        PlayerPrefs.SetInt("MainTopGun4" + i + "UpgradeAmount", 150 * (i - 1));
                    }
                }
            }

            // Set 5; step 5 costs 600.
            for (int i = 1; i <= 10; i++)
            {
                if (!PlayerPrefs.HasKey("MainTopGun5" + i + "UpgradeAmount"))
                {
                    if (i == 1)
                    {
                        PlayerPrefs.SetInt("MainTopGun5" + i + "UpgradeAmount", 0);
                    }
                    else
                    {
                        PlayerPrefs.SetInt("MainTopGun5" + i + "UpgradeAmount", 150 * (i - 1));
                    }
                }
            }
            // Set 6, same table.
            for (int i = 1; i <= 10; i++)
            {
                if (!PlayerPrefs.HasKey("MainTopGun6" + i + "UpgradeAmount"))
                {
                    if (i == 1)
                    {
                        PlayerPrefs.SetInt("MainTopGun6" + i + "UpgradeAmount", 0);
                    }
                    else
                    {
                        PlayerPrefs.SetInt("MainTopGun6" + i + "UpgradeAmount", 150 * (i - 1));
                    }
                }
            }
            // Set 7, same table.
            for (int i = 1; i <= 10; i++)
            {
                if (!PlayerPrefs.HasKey("MainTopGun7" + i + "UpgradeAmount"))
                {
                    if (i == 1)
                    {
                        PlayerPrefs.SetInt("MainTopGun7" + i + "UpgradeAmount", 0);
                    }
                    else
                    {
                        PlayerPrefs.SetInt("MainTopGun7" + i + "UpgradeAmount", 150 * (i - 1));
                    }
                }
            }

            // Set 8, same table.
            for (int i = 1; i <= 10; i++)
            {
                if (!PlayerPrefs.HasKey("MainTopGun8" + i + "UpgradeAmount"))
                {
                    if (i == 1)
                    {
                        PlayerPrefs.SetInt("MainTopGun8" + i + "UpgradeAmount", 0);
                    }
                    else
                    {
                        PlayerPrefs.SetInt("MainTopGun8" + i + "UpgradeAmount", 150 * (i - 1));
                    }
                }
            }
            // Set 9, same table.
            for (int i = 1; i <= 10; i++)
            {
                if (!PlayerPrefs.HasKey("MainTopGun9" + i + "UpgradeAmount"))
                {
                    if (i == 1)
                    {
                        PlayerPrefs.SetInt("MainTopGun9" + i + "UpgradeAmount", 0);
                    }
                    else
                    {
                        PlayerPrefs.SetInt("MainTopGun9" + i + "UpgradeAmount", 150 * (i - 1));
                    }
                }
            }
            // Set 10, with keys from "MainTopGun101UpgradeAmount" to
            // "MainTopGun1010UpgradeAmount".
            for (int i = 1; i <= 10; i++)
            {
                if (!PlayerPrefs.HasKey("MainTopGun10" + i + "UpgradeAmount"))
                {
                    if (i == 1)
                    {
                        PlayerPrefs.SetInt("MainTopGun10" + i + "UpgradeAmount", 0);
                    }
                    else
                    {
                        PlayerPrefs.SetInt("MainTopGun10" + i + "UpgradeAmount", 150 * (i - 1));
                    }
                }
            }
            // Set 11, seeded in numeric order here, unlike the side weapon sets.
            for (int i = 1; i <= 10; i++)
            {
                if (!PlayerPrefs.HasKey("MainTopGun11" + i + "UpgradeAmount"))
                {
                    if (i == 1)
                    {
                        PlayerPrefs.SetInt("MainTopGun11" + i + "UpgradeAmount", 0);
                    }
                    else
                    {
                        PlayerPrefs.SetInt("MainTopGun11" + i + "UpgradeAmount", 150 * (i - 1));
                    }
                }
            }

            // Set 12, same table.
            for (int i = 1; i <= 10; i++)
            {
                if (!PlayerPrefs.HasKey("MainTopGun12" + i + "UpgradeAmount"))
                {
                    if (i == 1)
                    {
                        PlayerPrefs.SetInt("MainTopGun12" + i + "UpgradeAmount", 0);
                    }
                    else
                    {
                        PlayerPrefs.SetInt("MainTopGun12" + i + "UpgradeAmount", 150 * (i - 1));
                    }
                }
            }

            // Set 13, same table.
            for (int i = 1; i <= 10; i++)
            {
                if (!PlayerPrefs.HasKey("MainTopGun13" + i + "UpgradeAmount"))
                {
                    if (i == 1)
                    {
                        PlayerPrefs.SetInt("MainTopGun13" + i + "UpgradeAmount", 0);
                    }
                    else
                    {
                        PlayerPrefs.SetInt("MainTopGun13" + i + "UpgradeAmount", 150 * (i - 1));
                    }
                }
            }

            // Set 14, the last top gun cost table.
            for (int i = 1; i <= 10; i++)
            {
                if (!PlayerPrefs.HasKey("MainTopGun14" + i + "UpgradeAmount"))
                {
                    if (i == 1)
                    {
                        PlayerPrefs.SetInt("MainTopGun14" + i + "UpgradeAmount", 0);
                    }
                    else
                    {
                        PlayerPrefs.SetInt("MainTopGun14" + i + "UpgradeAmount", 150 * (i - 1));
                    }
                }
            }

            // Fourteen top gun counters, each starting at 2, named "TopGunUpgrade" then
            // "TopGunUpgrade2" to "TopGunUpgrade14".
            if (!PlayerPrefs.HasKey("TopGunUpgrade"))
            {
               
                PlayerPrefs.SetInt("TopGunUpgrade", 2);
            }

            if (!PlayerPrefs.HasKey("TopGunUpgrade2"))
            {

                PlayerPrefs.SetInt("TopGunUpgrade2", 2);
            }


            if (!PlayerPrefs.HasKey("TopGunUpgrade3"))
            {

                PlayerPrefs.SetInt("TopGunUpgrade3", 2);
            }

            if (!PlayerPrefs.HasKey("TopGunUpgrade4"))
            {

                PlayerPrefs.SetInt("TopGunUpgrade4", 2);
            }

            if (!PlayerPrefs.HasKey("TopGunUpgrade5"))
            {

                PlayerPrefs.SetInt("TopGunUpgrade5", 2);
            }
            if (!PlayerPrefs.HasKey("TopGunUpgrade6"))
            {

                PlayerPrefs.SetInt("TopGunUpgrade6", 2);
            }
            if (!PlayerPrefs.HasKey("TopGunUpgrade7"))
            {

                PlayerPrefs.SetInt("TopGunUpgrade7", 2);
            }
            if (!PlayerPrefs.HasKey("TopGunUpgrade8"))
            {

                PlayerPrefs.SetInt("TopGunUpgrade8", 2);
            }
            if (!PlayerPrefs.HasKey("TopGunUpgrade9"))
            {

                PlayerPrefs.SetInt("TopGunUpgrade9", 2);
            }
            // Entry 10 of these counters, starting at 2 like the others.
            if (!PlayerPrefs.HasKey("TopGunUpgrade10"))
            {

                PlayerPrefs.SetInt("TopGunUpgrade10", 2);
            }
            if (!PlayerPrefs.HasKey("TopGunUpgrade11"))
            {

                PlayerPrefs.SetInt("TopGunUpgrade11", 2);
            }
            if (!PlayerPrefs.HasKey("TopGunUpgrade12"))
            {

                PlayerPrefs.SetInt("TopGunUpgrade12", 2);
            }
            if (!PlayerPrefs.HasKey("TopGunUpgrade13"))
            {

                PlayerPrefs.SetInt("TopGunUpgrade13", 2);
            }
            if (!PlayerPrefs.HasKey("TopGunUpgrade14"))
            {

                PlayerPrefs.SetInt("TopGunUpgrade14", 2);
            }

            // Each pass seeds two keys for step i of the first main weapon set: a string flag that
            // is "Yes" only for step 1, and the step cost. On a fresh save step 1 is flagged and
            // free, and steps 2 to 10 are flagged "No". Across the fourteen sets the per-step rate
            // is 150, 200, 250, 300, 350, 400 and 450, then 500 for sets 8 to 10, 550 for set 11
            // and 600 for sets 12 to 14.
            for (int i = 1; i <= 10; i++)
            {
                if (!PlayerPrefs.HasKey("MainWeaponUpgradeNumber" + i))
                {
                    if (i == 1)
                    {
                        PlayerPrefs.SetString("MainWeaponUpgradeNumber" + i, "Yes");
                    }
                    else
                    {
                        PlayerPrefs.SetString("MainWeaponUpgradeNumber" + i, "No");
                    }
                }

                // The flag and the cost are checked separately, so a save that has one key but not
                // the other gets only the missing one written.
                if (!PlayerPrefs.HasKey("MainWeapon" + i + "UpgradeAmount"))
                {
                    if (i == 1)
                    {
                        PlayerPrefs.SetInt("MainWeapon" + i + "UpgradeAmount", 0);
                    }
                    else
                    {
                        PlayerPrefs.SetInt("MainWeapon" + i + "UpgradeAmount", 150 * (i - 1));
                    }
                }

            }
            // Counter for the first main weapon set, starting at 2 and written after all ten
            // steps.
            if (!PlayerPrefs.HasKey("CurrentMainWeaponUpgrade"))
            {
                PlayerPrefs.SetInt("CurrentMainWeaponUpgrade", 2);
            }


            // Set 2 charges 200 per step: step 2 is 200 and step 10 is 1800, stored as
            // "MainWeapon210UpgradeAmount".
            for (int i = 1; i <= 10; i++)
            {
                if (!PlayerPrefs.HasKey("MainWeaponUpgradeNumber2" + i))
                {
                    if (i == 1)
                    {
                        PlayerPrefs.SetString("MainWeaponUpgradeNumber2" + i, "Yes");
                    }
                    else
                    {
                        PlayerPrefs.SetString("MainWeaponUpgradeNumber2" + i, "No");
                    }
                }

                if (!PlayerPrefs.HasKey("MainWeapon2" + i + "UpgradeAmount"))
                {
                    if (i == 1)
                    {
                        PlayerPrefs.SetInt("MainWeapon2" + i + "UpgradeAmount", 0);
                    }
                    else
                    {
                        PlayerPrefs.SetInt("MainWeapon2" + i + "UpgradeAmount", 200 * (i - 1));
                    }
                }

            }
            // Counter for set 2, starting at 2.
            if (!PlayerPrefs.HasKey("CurrentMainWeaponUpgrade2"))
            {
                PlayerPrefs.SetInt("CurrentMainWeaponUpgrade2", 2);
            }

            // Set 3 charges 250 per step, so step 10 costs 2250.
            for (int i = 1; i <= 10; i++)
            {
                if (!PlayerPrefs.HasKey("MainWeaponUpgradeNumber3" + i))
                {
                    if (i == 1)
                    {
                        PlayerPrefs.SetString("MainWeaponUpgradeNumber3" + i, "Yes");
                    }
                    else
                    {
                        PlayerPrefs.SetString("MainWeaponUpgradeNumber3" + i, "No");
                    }
                }

                if (!PlayerPrefs.HasKey("MainWeapon3" + i + "UpgradeAmount"))
                {
                    if (i == 1)
                    {
                        PlayerPrefs.SetInt("MainWeapon3" + i + "UpgradeAmount", 0);
                    }
                    else
                    {
                        PlayerPrefs.SetInt("MainWeapon3" + i + "UpgradeAmount", 250 * (i - 1));
                    }
                }

            }
            if (!PlayerPrefs.HasKey("CurrentMainWeaponUpgrade3"))
            {
                PlayerPrefs.SetInt("CurrentMainWeaponUpgrade3", 2);
            }


            // Set 4 charges 300 per step, so step 10 costs 2700.
            for (int i = 1; i <= 10; i++)
            {
                if (!PlayerPrefs.HasKey("MainWeaponUpgradeNumber4" + i))
                {
                    if (i == 1)
                    {
                        PlayerPrefs.SetString("MainWeaponUpgradeNumber4" + i, "Yes");
                    }
                    else
                    {
                        PlayerPrefs.SetString("MainWeaponUpgradeNumber4" + i, "No");
                    }
                }

                if (!PlayerPrefs.HasKey("MainWeapon4" + i + "UpgradeAmount"))
                {
                    if (i == 1)
                    {
                        PlayerPrefs.SetInt("MainWeapon4" + i + "UpgradeAmount", 0);
                    }
                    else
                    {
                        PlayerPrefs.SetInt("MainWeapon4" + i + "UpgradeAmount", 300 * (i - 1));
                    }
                }

            }
            if (!PlayerPrefs.HasKey("CurrentMainWeaponUpgrade4"))
            {
                PlayerPrefs.SetInt("CurrentMainWeaponUpgrade4", 2);
            }

            // Set 5 charges 350 per step, so step 10 costs 3150.
            for (int i = 1; i <= 10; i++)
            {
                if (!PlayerPrefs.HasKey("MainWeaponUpgradeNumber5" + i))
                {
                    if (i == 1)
                    {
                        PlayerPrefs.SetString("MainWeaponUpgradeNumber5" + i, "Yes");
                    }
                    else
                    {
                        PlayerPrefs.SetString("MainWeaponUpgradeNumber5" + i, "No");
                    }
                }

                if (!PlayerPrefs.HasKey("MainWeapon5" + i + "UpgradeAmount"))
                {
                    if (i == 1)
                    {
                        PlayerPrefs.SetInt("MainWeapon5" + i + "UpgradeAmount", 0);
                    }
                    else
                    {
                        PlayerPrefs.SetInt("MainWeapon5" + i + "UpgradeAmount", 350 * (i - 1));
                    }
                }

            }
            if (!PlayerPrefs.HasKey("CurrentMainWeaponUpgrade5"))
            {
                PlayerPrefs.SetInt("CurrentMainWeaponUpgrade5", 2);
            }

            // Set 6 charges 400 per step, so step 10 costs 3600.
            for (int i = 1; i <= 10; i++)
            {
                if (!PlayerPrefs.HasKey("MainWeaponUpgradeNumber6" + i))
                {
                    if (i == 1)
                    {
                        PlayerPrefs.SetString("MainWeaponUpgradeNumber6" + i, "Yes");
                    }
                    else
                    {
                        PlayerPrefs.SetString("MainWeaponUpgradeNumber6" + i, "No");
                    }
                }

                if (!PlayerPrefs.HasKey("MainWeapon6" + i + "UpgradeAmount"))
                {
                    if (i == 1)
                    {
                        PlayerPrefs.SetInt("MainWeapon6" + i + "UpgradeAmount", 0);
                    }
                    else
                    {
                        PlayerPrefs.SetInt("MainWeapon6" + i + "UpgradeAmount", 400 * (i - 1));
                    }
                }

            }
            if (!PlayerPrefs.HasKey("CurrentMainWeaponUpgrade6"))
            {
                PlayerPrefs.SetInt("CurrentMainWeaponUpgrade6", 2);
            }

            // Set 7 charges 450 per step, so step 10 costs 4050.
            for (int i = 1; i <= 10; i++)
            {
                if (!PlayerPrefs.HasKey("MainWeaponUpgradeNumber7" + i))
                {
                    if (i == 1)
                    {
                        PlayerPrefs.SetString("MainWeaponUpgradeNumber7" + i, "Yes");
                    }
                    else
                    {
                        PlayerPrefs.SetString("MainWeaponUpgradeNumber7" + i, "No");
                    }
                }

                if (!PlayerPrefs.HasKey("MainWeapon7" + i + "UpgradeAmount"))
                {
                    if (i == 1)
                    {
                        PlayerPrefs.SetInt("MainWeapon7" + i + "UpgradeAmount", 0);
                    }
                    else
                    {
                        PlayerPrefs.SetInt("MainWeapon7" + i + "UpgradeAmount", 450 * (i - 1));
                    }
                }

            }
            if (!PlayerPrefs.HasKey("CurrentMainWeaponUpgrade7"))
            {
                PlayerPrefs.SetInt("CurrentMainWeaponUpgrade7", 2);
            }

            // Set 8 charges 500 per step, so step 10 costs 4500.
            for (int i = 1; i <= 10; i++)
            {
                if (!PlayerPrefs.HasKey("MainWeaponUpgradeNumber8" + i))
                {
                    if (i == 1)
                    {
                        PlayerPrefs.SetString("MainWeaponUpgradeNumber8" + i, "Yes");
                    }
                    else
                    {
                        PlayerPrefs.SetString("MainWeaponUpgradeNumber8" + i, "No");
                    }
                }

                if (!PlayerPrefs.HasKey("MainWeapon8" + i + "UpgradeAmount"))
                {
                    if (i == 1)
                    {
                        PlayerPrefs.SetInt("MainWeapon8" + i + "UpgradeAmount", 0);
                    }
                    else
                    {
                        PlayerPrefs.SetInt("MainWeapon8" + i + "UpgradeAmount", 500 * (i - 1));
                    }
                }

            }
            if (!PlayerPrefs.HasKey("CurrentMainWeaponUpgrade8"))
            {
                PlayerPrefs.SetInt("CurrentMainWeaponUpgrade8", 2);
            }

            // Set 9 keeps the 500 rate, so its table equals set 8's.
            for (int i = 1; i <= 10; i++)
            {
                if (!PlayerPrefs.HasKey("MainWeaponUpgradeNumber9" + i))
                {
                    if (i == 1)
                    {
                        PlayerPrefs.SetString("MainWeaponUpgradeNumber9" + i, "Yes");
                    }
                    else
                    {
                        PlayerPrefs.SetString("MainWeaponUpgradeNumber9" + i, "No");
                    }
                }

                if (!PlayerPrefs.HasKey("MainWeapon9" + i + "UpgradeAmount"))
                {
                    if (i == 1)
                    {
                        PlayerPrefs.SetInt("MainWeapon9" + i + "UpgradeAmount", 0);
                    }
                    else
                    {
                        PlayerPrefs.SetInt("MainWeapon9" + i + "UpgradeAmount", 500 * (i - 1));
                    }
                }

            }
            if (!PlayerPrefs.HasKey("CurrentMainWeaponUpgrade9"))
            {
                PlayerPrefs.SetInt("CurrentMainWeaponUpgrade9", 2);
            }

            // Set 10 also charges 500; its flag keys run from "MainWeaponUpgradeNumber101" to
            // "MainWeaponUpgradeNumber1010".
            for (int i = 1; i <= 10; i++)
            {
                if (!PlayerPrefs.HasKey("MainWeaponUpgradeNumber10" + i))
                {
                    if (i == 1)
                    {
                        PlayerPrefs.SetString("MainWeaponUpgradeNumber10" + i, "Yes");
                    }
                    else
                    {
                        PlayerPrefs.SetString("MainWeaponUpgradeNumber10" + i, "No");
                    }
                }

                if (!PlayerPrefs.HasKey("MainWeapon10" + i + "UpgradeAmount"))
                {
                    if (i == 1)
                    {
                        PlayerPrefs.SetInt("MainWeapon10" + i + "UpgradeAmount", 0);
                    }
                    else
                    {
                        PlayerPrefs.SetInt("MainWeapon10" + i + "UpgradeAmount", 500 * (i - 1));
                    }
                }

            }
            if (!PlayerPrefs.HasKey("CurrentMainWeaponUpgrade10"))
            {
                PlayerPrefs.SetInt("CurrentMainWeaponUpgrade10", 2);
            }

            // Set 11 charges 550 per step, so step 10 costs 4950.
            for (int i = 1; i <= 10; i++)
            {
                if (!PlayerPrefs.HasKey("MainWeaponUpgradeNumber11" + i))
                {
                    if (i == 1)
                    {
                        PlayerPrefs.SetString("MainWeaponUpgradeNumber11" + i, "Yes");
                    }
                    else
                    {
                        PlayerPrefs.SetString("MainWeaponUpgradeNumber11" + i, "No");
                    }
                }

                if (!PlayerPrefs.HasKey("MainWeapon11" + i + "UpgradeAmount"))
                {
                    if (i == 1)
                    {
                        PlayerPrefs.SetInt("MainWeapon11" + i + "UpgradeAmount", 0);
                    }
                    else
                    {
                        PlayerPrefs.SetInt("MainWeapon11" + i + "UpgradeAmount", 550 * (i - 1));
                    }
                }

            }
            if (!PlayerPrefs.HasKey("CurrentMainWeaponUpgrade11"))
            {
                PlayerPrefs.SetInt("CurrentMainWeaponUpgrade11", 2);
            }

            // Set 12 charges 600 per step, so step 10 costs 5400.
            for (int i = 1; i <= 10; i++)
            {
                if (!PlayerPrefs.HasKey("MainWeaponUpgradeNumber12" + i))
                {
                    if (i == 1)
                    {
                        PlayerPrefs.SetString("MainWeaponUpgradeNumber12" + i, "Yes");
                    }
                    else
                    {
                        PlayerPrefs.SetString("MainWeaponUpgradeNumber12" + i, "No");
                    }
                }

                if (!PlayerPrefs.HasKey("MainWeapon12" + i + "UpgradeAmount"))
                {
                    if (i == 1)
                    {
                        PlayerPrefs.SetInt("MainWeapon12" + i + "UpgradeAmount", 0);
                    }
                    else
                    {
                        PlayerPrefs.SetInt("MainWeapon12" + i + "UpgradeAmount", 600 * (i - 1));
                    }
                }

            }
            if (!PlayerPrefs.HasKey("CurrentMainWeaponUpgrade12"))
            {
                PlayerPrefs.SetInt("CurrentMainWeaponUpgrade12", 2);
            }

            // Set 13 keeps the 600 rate.
            for (int i = 1; i <= 10; i++)
            {
                if (!PlayerPrefs.HasKey("MainWeaponUpgradeNumber13" + i))
                {
                    if (i == 1)
                    {
                        PlayerPrefs.SetString("MainWeaponUpgradeNumber13" + i, "Yes");
                    }
                    else
                    {
                        PlayerPrefs.SetString("MainWeaponUpgradeNumber13" + i, "No");
                    }
                }

                if (!PlayerPrefs.HasKey("MainWeapon13" + i + "UpgradeAmount"))
                {
                    if (i == 1)
                    {
                        PlayerPrefs.SetInt("MainWeapon13" + i + "UpgradeAmount", 0);
                    }
                    else
                    {
                        PlayerPrefs.SetInt("MainWeapon13" + i + "UpgradeAmount", 600 * (i - 1));
                    }
                }

            }
            if (!PlayerPrefs.HasKey("CurrentMainWeaponUpgrade13"))
            {
                PlayerPrefs.SetInt("CurrentMainWeaponUpgrade13", 2);
            }

            // Set 14 keeps the 600 rate and is the last main weapon set.
            for (int i = 1; i <= 10; i++)
            {
                if (!PlayerPrefs.HasKey("MainWeaponUpgradeNumber14" + i))
                {
                    if (i == 1)
                    {
                        PlayerPrefs.SetString("MainWeaponUpgradeNumber14" + i, "Yes");
                    }
                    else
                    {
                        PlayerPrefs.SetString("MainWeaponUpgradeNumber14" + i, "No");
                    }
                }

                if (!PlayerPrefs.HasKey("MainWeapon14" + i + "UpgradeAmount"))
                {
                    if (i == 1)
                    {
                        PlayerPrefs.SetInt("MainWeapon14" + i + "UpgradeAmount", 0);
                    }
                    else
                    {
                        PlayerPrefs.SetInt("MainWeapon14" + i + "UpgradeAmount", 600 * (i - 1));
                    }
                }

            }
            // Counter for the last main weapon set, starting at 2.
            if (!PlayerPrefs.HasKey("CurrentMainWeaponUpgrade14"))
            {
                PlayerPrefs.SetInt("CurrentMainWeaponUpgrade14", 2);
            }


            // Armor sets follow the main weapon pattern, with a flag that is "Yes" only for step 1
            // and a cost per step, but every one of the fourteen armor sets uses 150 × (i − 1): 0,
            // 150 … 1350.
            for (int i = 1; i <= 10; i++)
            {
                if (!PlayerPrefs.HasKey("ArmorUpgradeNumber" + i))
                {
                    if (i == 1)
                    {
                        PlayerPrefs.SetString("ArmorUpgradeNumber" + i, "Yes");
                    }
                    else
                    {
                        PlayerPrefs.SetString("ArmorUpgradeNumber" + i, "No");
                    }
                }

                if (!PlayerPrefs.HasKey("Armor" + i + "UpgradeAmount"))
                {
                    if (i == 1)
                    {
                        PlayerPrefs.SetInt("Armor" + i + "UpgradeAmount", 0);
                    }
                    else
                    {
                        PlayerPrefs.SetInt("Armor" + i + "UpgradeAmount", 150 * (i - 1));
                    }
                }

            }
            // Each armor set also seeds a current-upgrade counter starting at 2.
            if (!PlayerPrefs.HasKey("CurrentArmorUpgrade"))
            {
                PlayerPrefs.SetInt("CurrentArmorUpgrade", 2);
            }

            // PlayerMaxArmor starts at 2, the same as CurrentArmorUpgrade, and each of the
            // fourteen armor sets seeds its own pair.
            if (!PlayerPrefs.HasKey("PlayerMaxArmor"))
            {
                PlayerPrefs.SetInt("PlayerMaxArmor", 2);
            }

            // Armor set 2, with keys such as "ArmorUpgradeNumber21" and "Armor22UpgradeAmount";
            // the costs match set 1.
            for (int i = 1; i <= 10; i++)
            {
                if (!PlayerPrefs.HasKey("ArmorUpgradeNumber2" + i))
                {
                    if (i == 1)
                    {
                        PlayerPrefs.SetString("ArmorUpgradeNumber2" + i, "Yes");
                    }
                    else
                    {
                        PlayerPrefs.SetString("ArmorUpgradeNumber2" + i, "No");
                    }
                }

                if (!PlayerPrefs.HasKey("Armor2" + i + "UpgradeAmount"))
                {
                    if (i == 1)
                    {
                        PlayerPrefs.SetInt("Armor2" + i + "UpgradeAmount", 0);
                    }
                    else
                    {
                        PlayerPrefs.SetInt("Armor2" + i + "UpgradeAmount", 150 * (i - 1));
                    }
                }

            }
            if (!PlayerPrefs.HasKey("CurrentArmorUpgrade2"))
            {
                PlayerPrefs.SetInt("CurrentArmorUpgrade2", 2);
            }

            if (!PlayerPrefs.HasKey("PlayerMaxArmor2"))
            {
                PlayerPrefs.SetInt("PlayerMaxArmor2", 2);
            }

            // Armor set 3, same flags and costs.
            for (int i = 1; i <= 10; i++)
            {
                if (!PlayerPrefs.HasKey("ArmorUpgradeNumber3" + i))
                {
                    if (i == 1)
                    {
                        PlayerPrefs.SetString("ArmorUpgradeNumber3" + i, "Yes");
                    }
                    else
                    {
                        PlayerPrefs.SetString("ArmorUpgradeNumber3" + i, "No");
                    }
                }

                if (!PlayerPrefs.HasKey("Armor3" + i + "UpgradeAmount"))
                {
                    if (i == 1)
                    {
                        PlayerPrefs.SetInt("Armor3" + i + "UpgradeAmount", 0);
                    }
                    else
                    {
                        PlayerPrefs.SetInt("Armor3" + i + "UpgradeAmount", 150 * (i - 1));
                    }
                }

            }
            if (!PlayerPrefs.HasKey("CurrentArmorUpgrade3"))
            {
                PlayerPrefs.SetInt("CurrentArmorUpgrade3", 2);
            }

            if (!PlayerPrefs.HasKey("PlayerMaxArmor3"))
            {
                PlayerPrefs.SetInt("PlayerMaxArmor3", 2);
            }

            // Armor set 4, same flags and costs.
            for (int i = 1; i <= 10; i++)
            {
                if (!PlayerPrefs.HasKey("ArmorUpgradeNumber4" + i))
                {
                    if (i == 1)
                    {
                        PlayerPrefs.SetString("ArmorUpgradeNumber4" + i, "Yes");
                    }
                    else
                    {
                        PlayerPrefs.SetString("ArmorUpgradeNumber4" + i, "No");
                    }
                }

                if (!PlayerPrefs.HasKey("Armor4" + i + "UpgradeAmount"))
                {
                    if (i == 1)
                    {
                        PlayerPrefs.SetInt("Armor4" + i + "UpgradeAmount", 0);
                    }
                    else
                    {
                        PlayerPrefs.SetInt("Armor4" + i + "UpgradeAmount", 150 * (i - 1));
                    }
                }

            }
            if (!PlayerPrefs.HasKey("CurrentArmorUpgrade4"))
            {
                PlayerPrefs.SetInt("CurrentArmorUpgrade4", 2);
            }

            if (!PlayerPrefs.HasKey("PlayerMaxArmor4"))
            {
                PlayerPrefs.SetInt("PlayerMaxArmor4", 2);
            }

            // Armor set 5, same flags and costs.
            for (int i = 1; i <= 10; i++)
            {
                if (!PlayerPrefs.HasKey("ArmorUpgradeNumber5" + i))
                {
                    if (i == 1)
                    {
                        PlayerPrefs.SetString("ArmorUpgradeNumber5" + i, "Yes");
                    }
                    else
                    {
                        PlayerPrefs.SetString("ArmorUpgradeNumber5" + i, "No");
                    }
                }

                if (!PlayerPrefs.HasKey("Armor5" + i + "UpgradeAmount"))
                {
                    if (i == 1)
                    {
                        PlayerPrefs.SetInt("Armor5" + i + "UpgradeAmount", 0);
                    }
                    else
                    {
                        PlayerPrefs.SetInt("Armor5" + i + "UpgradeAmount", 150 * (i - 1));
                    }
                }

            }
            if (!PlayerPrefs.HasKey("CurrentArmorUpgrade5"))
            {
                PlayerPrefs.SetInt("CurrentArmorUpgrade5", 2);
            }

            if (!PlayerPrefs.HasKey("PlayerMaxArmor5"))
            {
                PlayerPrefs.SetInt("PlayerMaxArmor5", 2);
            }

            // Armor set 6, same flags and costs.
            for (int i = 1; i <= 10; i++)
            {
                if (!PlayerPrefs.HasKey("ArmorUpgradeNumber6" + i))
                {
                    if (i == 1)
                    {
                        PlayerPrefs.SetString("ArmorUpgradeNumber6" + i, "Yes");
                    }
                    else
                    {
                        PlayerPrefs.SetString("ArmorUpgradeNumber6" + i, "No");
                    }
                }

                if (!PlayerPrefs.HasKey("Armor6" + i + "UpgradeAmount"))
                {
                    if (i == 1)
                    {
                        PlayerPrefs.SetInt("Armor6" + i + "UpgradeAmount", 0);
                    }
                    else
                    {
                        PlayerPrefs.SetInt("Armor6" + i + "UpgradeAmount", 150 * (i - 1));
                    }
                }

            }
            if (!PlayerPrefs.HasKey("CurrentArmorUpgrade6"))
            {
                PlayerPrefs.SetInt("CurrentArmorUpgrade6", 2);
            }

            if (!PlayerPrefs.HasKey("PlayerMaxArmor6"))
            {
                PlayerPrefs.SetInt("PlayerMaxArmor6", 2);
            }

            // Armor set 7, same flags and costs.
            for (int i = 1; i <= 10; i++)
            {
                if (!PlayerPrefs.HasKey("ArmorUpgradeNumber7" + i))
                {
                    if (i == 1)
                    {
                        PlayerPrefs.SetString("ArmorUpgradeNumber7" + i, "Yes");
                    }
                    else
                    {
                        PlayerPrefs.SetString("ArmorUpgradeNumber7" + i, "No");
                    }
                }

                if (!PlayerPrefs.HasKey("Armor7" + i + "UpgradeAmount"))
                {
                    if (i == 1)
                    {
                        PlayerPrefs.SetInt("Armor7" + i + "UpgradeAmount", 0);
                    }
                    else
                    {
                        PlayerPrefs.SetInt("Armor7" + i + "UpgradeAmount", 150 * (i - 1));
                    }
                }

            }
            if (!PlayerPrefs.HasKey("CurrentArmorUpgrade7"))
            {
                PlayerPrefs.SetInt("CurrentArmorUpgrade7", 2);
            }

            if (!PlayerPrefs.HasKey("PlayerMaxArmor7"))
            {
                PlayerPrefs.SetInt("PlayerMaxArmor7", 2);
            }

            // Armor set 8, same flags and costs.
            for (int i = 1; i <= 10; i++)
            {
                if (!PlayerPrefs.HasKey("ArmorUpgradeNumber8" + i))
                {
                    if (i == 1)
                    {
                        PlayerPrefs.SetString("ArmorUpgradeNumber8" + i, "Yes");
                    }
                    else
                    {
                        PlayerPrefs.SetString("ArmorUpgradeNumber8" + i, "No");
                    }
                }

                if (!PlayerPrefs.HasKey("Armor8" + i + "UpgradeAmount"))
                {
                    if (i == 1)
                    {
                        PlayerPrefs.SetInt("Armor8" + i + "UpgradeAmount", 0);
                    }
                    else
                    {
                        PlayerPrefs.SetInt("Armor8" + i + "UpgradeAmount", 150 * (i - 1));
                    }
                }

            }
            if (!PlayerPrefs.HasKey("CurrentArmorUpgrade8"))
            {
                PlayerPrefs.SetInt("CurrentArmorUpgrade8", 2);
            }

            if (!PlayerPrefs.HasKey("PlayerMaxArmor8"))
            {
                PlayerPrefs.SetInt("PlayerMaxArmor8", 2);
            }

            // Armor set 9, same flags and costs.
            for (int i = 1; i <= 10; i++)
            {
                if (!PlayerPrefs.HasKey("ArmorUpgradeNumber9" + i))
                {
                    if (i == 1)
                    {
                        PlayerPrefs.SetString("ArmorUpgradeNumber9" + i, "Yes");
                    }
                    else
                    {
                        PlayerPrefs.SetString("ArmorUpgradeNumber9" + i, "No");
                    }
                }

                if (!PlayerPrefs.HasKey("Armor9" + i + "UpgradeAmount"))
                {
                    if (i == 1)
                    {
                        PlayerPrefs.SetInt("Armor9" + i + "UpgradeAmount", 0);
                    }
                    else
                    {
                        PlayerPrefs.SetInt("Armor9" + i + "UpgradeAmount", 150 * (i - 1));
                    }
                }

            }
            if (!PlayerPrefs.HasKey("CurrentArmorUpgrade9"))
            {
                PlayerPrefs.SetInt("CurrentArmorUpgrade9", 2);
            }

            if (!PlayerPrefs.HasKey("PlayerMaxArmor9"))
            {
                PlayerPrefs.SetInt("PlayerMaxArmor9", 2);
            }

            // Armor set 10, with cost keys "Armor101UpgradeAmount" to "Armor1010UpgradeAmount".
            for (int i = 1; i <= 10; i++)
            {
                if (!PlayerPrefs.HasKey("ArmorUpgradeNumber10" + i))
                {
                    if (i == 1)
                    {
                        PlayerPrefs.SetString("ArmorUpgradeNumber10" + i, "Yes");
                    }
                    else
                    {
                        PlayerPrefs.SetString("ArmorUpgradeNumber10" + i, "No");
                    }
                }

                if (!PlayerPrefs.HasKey("Armor10" + i + "UpgradeAmount"))
                {
                    if (i == 1)
                    {
                        PlayerPrefs.SetInt("Armor10" + i + "UpgradeAmount", 0);
                    }
                    else
                    {
                        PlayerPrefs.SetInt("Armor10" + i + "UpgradeAmount", 150 * (i - 1));
                    }
                }

            }
            if (!PlayerPrefs.HasKey("CurrentArmorUpgrade10"))
            {
                PlayerPrefs.SetInt("CurrentArmorUpgrade10", 2);
            }

            if (!PlayerPrefs.HasKey("PlayerMaxArmor10"))
            {
                PlayerPrefs.SetInt("PlayerMaxArmor10", 2);
            }

            // Armor set 11, same flags and costs.
            for (int i = 1; i <= 10; i++)
            {
                if (!PlayerPrefs.HasKey("ArmorUpgradeNumber11" + i))
                {
                    if (i == 1)
                    {
                        PlayerPrefs.SetString("ArmorUpgradeNumber11" + i, "Yes");
                    }
                    else
                    {
                        PlayerPrefs.SetString("ArmorUpgradeNumber11" + i, "No");
                    }
                }

                if (!PlayerPrefs.HasKey("Armor11" + i + "UpgradeAmount"))
                {
                    if (i == 1)
                    {
                        PlayerPrefs.SetInt("Armor11" + i + "UpgradeAmount", 0);
                    }
                    else
                    {
                        PlayerPrefs.SetInt("Armor11" + i + "UpgradeAmount", 150 * (i - 1));
                    }
                }

            }
            if (!PlayerPrefs.HasKey("CurrentArmorUpgrade11"))
            {
                PlayerPrefs.SetInt("CurrentArmorUpgrade11", 2);
            }

            if (!PlayerPrefs.HasKey("PlayerMaxArmor11"))
            {
                PlayerPrefs.SetInt("PlayerMaxArmor11", 2);
            }

            // Armor set 12, same flags and costs.
            for (int i = 1; i <= 10; i++)
            {
                if (!PlayerPrefs.HasKey("ArmorUpgradeNumber12" + i))
                {
                    if (i == 1)
                    {
                        PlayerPrefs.SetString("ArmorUpgradeNumber12" + i, "Yes");
                    }
                    else
                    {
                        PlayerPrefs.SetString("ArmorUpgradeNumber12" + i, "No");
                    }
                }

                if (!PlayerPrefs.HasKey("Armor12" + i + "UpgradeAmount"))
                {
                    if (i == 1)
                    {
                        PlayerPrefs.SetInt("Armor12" + i + "UpgradeAmount", 0);
                    }
                    else
                    {
                        PlayerPrefs.SetInt("Armor12" + i + "UpgradeAmount", 150 * (i - 1));
                    }
                }

            }
            if (!PlayerPrefs.HasKey("CurrentArmorUpgrade12"))
            {
                PlayerPrefs.SetInt("CurrentArmorUpgrade12", 2);
            }

            if (!PlayerPrefs.HasKey("PlayerMaxArmor12"))
            {
                PlayerPrefs.SetInt("PlayerMaxArmor12", 2);
            }

            // Armor set 13, same flags and costs.
            for (int i = 1; i <= 10; i++)
            {
                if (!PlayerPrefs.HasKey("ArmorUpgradeNumber13" + i))
                {
                    if (i == 1)
                    {
                        PlayerPrefs.SetString("ArmorUpgradeNumber13" + i, "Yes");
                    }
                    else
                    {
                        PlayerPrefs.SetString("ArmorUpgradeNumber13" + i, "No");
                    }
                }

                if (!PlayerPrefs.HasKey("Armor13" + i + "UpgradeAmount"))
                {
                    if (i == 1)
                    {
                        PlayerPrefs.SetInt("Armor13" + i + "UpgradeAmount", 0);
                    }
                    else
                    {
                        PlayerPrefs.SetInt("Armor13" + i + "UpgradeAmount", 150 * (i - 1));
                    }
                }

            }
            if (!PlayerPrefs.HasKey("CurrentArmorUpgrade13"))
            {
                PlayerPrefs.SetInt("CurrentArmorUpgrade13", 2);
            }

            if (!PlayerPrefs.HasKey("PlayerMaxArmor13"))
            {
                PlayerPrefs.SetInt("PlayerMaxArmor13", 2);
            }

            // Armor set 14, the last armor set.
            for (int i = 1; i <= 10; i++)
            {
                if (!PlayerPrefs.HasKey("ArmorUpgradeNumber14" + i))
                {
                    if (i == 1)
                    {
                        PlayerPrefs.SetString("ArmorUpgradeNumber14" + i, "Yes");
                    }
                    else
                    {
                        PlayerPrefs.SetString("ArmorUpgradeNumber14" + i, "No");
                    }
                }

                if (!PlayerPrefs.HasKey("Armor14" + i + "UpgradeAmount"))
                {
                    if (i == 1)
                    {
                        PlayerPrefs.SetInt("Armor14" + i + "UpgradeAmount", 0);
                    }
                    else
                    {
                        PlayerPrefs.SetInt("Armor14" + i + "UpgradeAmount", 150 * (i - 1));
                    }
                }

            }
            if (!PlayerPrefs.HasKey("CurrentArmorUpgrade14"))
            {
                PlayerPrefs.SetInt("CurrentArmorUpgrade14", 2);
            }

            // The last PlayerMaxArmor entry, also starting at 2.
            if (!PlayerPrefs.HasKey("PlayerMaxArmor14"))
            {
                PlayerPrefs.SetInt("PlayerMaxArmor14", 2);
            }



            // New Cars Weapons Upgrades

            for (int i = 1; i <= 14; i++)
            {
                // For i == 1 the key has no number ("IsTopGunUpgraded"); from 2 on the number is
                // appended, matching the naming of the other fourteen-entry keys. Every flag
                // starts as "No".
                if (i==1)
                {
                    if (!PlayerPrefs.HasKey("IsTopGunUpgraded"))
                    {
                        PlayerPrefs.SetString("IsTopGunUpgraded", "No");
                    }
                }
                else
                {
                    if (!PlayerPrefs.HasKey("IsTopGunUpgraded" + i))
                    {
                        PlayerPrefs.SetString("IsTopGunUpgraded" + i, "No");
                    }
                }
              
            }


            // Fourteen side weapon flags, all starting as "No", named with no number for the first
            // and 2 to 14 appended after.
            if (!PlayerPrefs.HasKey("IsSideWeaponUpgraded"))
            {
                PlayerPrefs.SetString("IsSideWeaponUpgraded", "No");
            }
            if (!PlayerPrefs.HasKey("IsSideWeaponUpgraded2"))
            {
                PlayerPrefs.SetString("IsSideWeaponUpgraded2", "No");
            }
            if (!PlayerPrefs.HasKey("IsSideWeaponUpgraded3"))
            {
                PlayerPrefs.SetString("IsSideWeaponUpgraded3", "No");
            }
            if (!PlayerPrefs.HasKey("IsSideWeaponUpgraded4"))
            {
                PlayerPrefs.SetString("IsSideWeaponUpgraded4", "No");
            }
            if (!PlayerPrefs.HasKey("IsSideWeaponUpgraded5"))
            {
                PlayerPrefs.SetString("IsSideWeaponUpgraded5", "No");
            }
            if (!PlayerPrefs.HasKey("IsSideWeaponUpgraded6"))
            {
                PlayerPrefs.SetString("IsSideWeaponUpgraded6", "No");
            }
            if (!PlayerPrefs.HasKey("IsSideWeaponUpgraded7"))
            {
                PlayerPrefs.SetString("IsSideWeaponUpgraded7", "No");
            }
            if (!PlayerPrefs.HasKey("IsSideWeaponUpgraded8"))
            {
                PlayerPrefs.SetString("IsSideWeaponUpgraded8", "No");
            }
            if (!PlayerPrefs.HasKey("IsSideWeaponUpgraded9"))
            {
                PlayerPrefs.SetString("IsSideWeaponUpgraded9", "No");
            }
            if (!PlayerPrefs.HasKey("IsSideWeaponUpgraded10"))
            {
                PlayerPrefs.SetString("IsSideWeaponUpgraded10", "No");
            }
            if (!PlayerPrefs.HasKey("IsSideWeaponUpgraded11"))
            {
                PlayerPrefs.SetString("IsSideWeaponUpgraded11", "No");
            }
            if (!PlayerPrefs.HasKey("IsSideWeaponUpgraded12"))
            {
                PlayerPrefs.SetString("IsSideWeaponUpgraded12", "No");
            }
            if (!PlayerPrefs.HasKey("IsSideWeaponUpgraded13"))
            {
                PlayerPrefs.SetString("IsSideWeaponUpgraded13", "No");
            }
            if (!PlayerPrefs.HasKey("IsSideWeaponUpgraded14"))
            {
                // The last side weapon flag.
                PlayerPrefs.SetString("IsSideWeaponUpgraded14", "No");
            }

            if (!PlayerPrefs.HasKey("IsTopGunUpgraded"))
            {

                PlayerPrefs.SetString("IsTopGunUpgraded", "No");
            }

            if (!PlayerPrefs.HasKey("IsTopGunUpgraded2"))
            {
                PlayerPrefs.SetString("IsTopGunUpgraded2", "No");
            }
            if (!PlayerPrefs.HasKey("IsTopGunUpgraded3"))
            {

                PlayerPrefs.SetString("IsTopGunUpgraded3", "No");
            }
            if (!PlayerPrefs.HasKey("IsTopGunUpgraded4"))
            {

                PlayerPrefs.SetString("IsTopGunUpgraded4", "No");
            }
            if (!PlayerPrefs.HasKey("IsTopGunUpgraded5"))
            {

                PlayerPrefs.SetString("IsTopGunUpgraded5", "No");
            }
            if (!PlayerPrefs.HasKey("IsTopGunUpgraded6"))
            {

                PlayerPrefs.SetString("IsTopGunUpgraded6", "No");
            }
            if (!PlayerPrefs.HasKey("IsTopGunUpgraded7"))
            {

                PlayerPrefs.SetString("IsTopGunUpgraded7", "No");
            }
            if (!PlayerPrefs.HasKey("IsTopGunUpgraded8"))
            {

                PlayerPrefs.SetString("IsTopGunUpgraded8", "No");
            }

            if (!PlayerPrefs.HasKey("IsTopGunUpgraded9"))
            {

                PlayerPrefs.SetString("IsTopGunUpgraded9", "No");
            }
            if (!PlayerPrefs.HasKey("IsTopGunUpgraded10"))
            {

                PlayerPrefs.SetString("IsTopGunUpgraded10", "No");
            }
            if (!PlayerPrefs.HasKey("IsTopGunUpgraded11"))
            {

                PlayerPrefs.SetString("IsTopGunUpgraded11", "No");
            }
            if (!PlayerPrefs.HasKey("IsTopGunUpgraded12"))
            {

                PlayerPrefs.SetString("IsTopGunUpgraded12", "No");
            }
            if (!PlayerPrefs.HasKey("IsTopGunUpgraded13"))
            {

                PlayerPrefs.SetString("IsTopGunUpgraded13", "No");
            }
            if (!PlayerPrefs.HasKey("IsTopGunUpgraded"))
            {

                PlayerPrefs.SetString("IsTopGunUpgraded14", "No");
            }


            // Pickup upgrade costs charge 200 per step: step 1 is 0, step 2 is 200 and step 10 is
            // 1800, stored as "BoostPickup10UpgradeAmount".
            for (int i = 1; i <= 10; i++)
            {
                if (!PlayerPrefs.HasKey("BoostPickup" + i + "UpgradeAmount"))
                {
                    if (i == 1)
                    {
                        PlayerPrefs.SetInt("BoostPickup" + i + "UpgradeAmount", 0);
                    }
                    else
                    {
                        PlayerPrefs.SetInt("BoostPickup" + i + "UpgradeAmount", 200 * (i - 1));
                    }
                }
            }
            // Boost pickup counter, starting at 2 like the weapon and armor counters.
            if (!PlayerPrefs.HasKey("CurrentBoostPickupUpgrade"))
            {
                PlayerPrefs.SetInt("CurrentBoostPickupUpgrade", 2);
            }



            // Magnet pickup uses the same 200-per-step table.
            for (int i = 1; i <= 10; i++)
            {
                if (!PlayerPrefs.HasKey("MagnetPickup" + i + "UpgradeAmount"))
                {
                    if (i == 1)
                    {
                        PlayerPrefs.SetInt("MagnetPickup" + i + "UpgradeAmount", 0);
                    }
                    else
                    {
                        PlayerPrefs.SetInt("MagnetPickup" + i + "UpgradeAmount", 200 * (i - 1));
                    }
                }
            }
            // Magnet pickup counter, starting at 2.
            if (!PlayerPrefs.HasKey("CurrentMagnetPickupUpgrade"))
            {
                PlayerPrefs.SetInt("CurrentMagnetPickupUpgrade", 2);
            }



            // The two-times pickup uses the same 200-per-step table.
            for (int i = 1; i <= 10; i++)
            {
                if (!PlayerPrefs.HasKey("TwoXPickup" + i + "UpgradeAmount"))
                {
                    if (i == 1)
                    {
                        PlayerPrefs.SetInt("TwoXPickup" + i + "UpgradeAmount", 0);
                    }
                    else
                    {
                        PlayerPrefs.SetInt("TwoXPickup" + i + "UpgradeAmount", 200 * (i - 1));
                    }
                }
            }
            // Counter for the two-times pickup, starting at 2.
            if (!PlayerPrefs.HasKey("CurrentTwoXPickupUpgrade"))
            {
                PlayerPrefs.SetInt("CurrentTwoXPickupUpgrade", 2);
            }



            // Double bullets pickup uses the same 200-per-step table.
            for (int i = 1; i <= 10; i++)
            {
                if (!PlayerPrefs.HasKey("DoubleBulletsPickup" + i + "UpgradeAmount"))
                {
                    if (i == 1)
                    {
                        PlayerPrefs.SetInt("DoubleBulletsPickup" + i + "UpgradeAmount", 0);
                    }
                    else
                    {
                        PlayerPrefs.SetInt("DoubleBulletsPickup" + i + "UpgradeAmount", 200 * (i - 1));
                    }
                }
            }
            // Counter for the double bullets pickup, starting at 2.
            if (!PlayerPrefs.HasKey("CurrentDoubleBulletsPickupUpgrade"))
            {
                PlayerPrefs.SetInt("CurrentDoubleBulletsPickupUpgrade", 2);
            }

            // Only two steps here: step 1 is free and step 2 is a flat 5000 rather than a multiple
            // of the step number.
            for (int i = 1; i <= 2; i++)
            {
                if (!PlayerPrefs.HasKey("DoubleCoinsPickup" + i + "UpgradeAmount"))
                {
                    if (i == 1)
                    {
                        PlayerPrefs.SetInt("DoubleCoinsPickup" + i + "UpgradeAmount", 0);
                    }
                    else
                    {
                        PlayerPrefs.SetInt("DoubleCoinsPickup" + i + "UpgradeAmount", 5000);
                    }
                }
            }
            // Counter starting at 2, the same value used for the ten-step pickups.
            if (!PlayerPrefs.HasKey("CurrentDoubleCoinsPickupUpgrade"))
            {
                PlayerPrefs.SetInt("CurrentDoubleCoinsPickupUpgrade", 2);
            }

            // The current drone is an integer starting at 0, while the drone entries below are
            // numbered from 1.
            if (!PlayerPrefs.HasKey("CurrentDrone"))
            {
               
                PlayerPrefs.SetInt("CurrentDrone",0);
               
            }

            // Ten drone entries. Each flag starts as "No", and drone i costs 1000 × i, so unlike
            // the step tables the first entry is not free: drone 1 costs 1000 and drone 10 costs
            // 10000.
            for (int i = 1; i <=10; i++)
            {
                if (!PlayerPrefs.HasKey("DroneNumber" + i + "Upgraded"))
            
                {
                   

                    PlayerPrefs.SetString("DroneNumber" + i + "Upgraded", "No");
                   
                }
                // The price key is checked separately from the flag, so a save missing only prices
                // gets just those written.
                if (!PlayerPrefs.HasKey("Drone" + i + "UpgradeAmount"))
                {

                    PlayerPrefs.SetInt("Drone" + i + "UpgradeAmount", 1000 * i);
                }
            }

           

            // The "R" drone set starts at 0 too and mirrors the first drone set.
            if (!PlayerPrefs.HasKey("CurrentRDrone"))
            {
               
                PlayerPrefs.SetInt("CurrentRDrone", 0);
               
            }

            // Same ten entries and 1000 × i prices under "DroneRNumber…Upgraded" and
            // "DroneR…UpgradeAmount".
            for (int i = 1; i <= 10; i++)
            {
                if (!PlayerPrefs.HasKey("DroneRNumber" + i + "Upgraded"))

                {


                    PlayerPrefs.SetString("DroneRNumber" + i + "Upgraded", "No");

                }
                if (!PlayerPrefs.HasKey("DroneR" + i + "UpgradeAmount"))
                {

                    PlayerPrefs.SetInt("DroneR" + i + "UpgradeAmount", 1000 * i);
                }
            }

            // The selected car is an integer index starting at 0.
            if (!PlayerPrefs.HasKey("CurrentCar"))
            {
                PlayerPrefs.SetInt("CurrentCar", 0);
            }

            // Fourteen car entries. Car 1 starts selected and gets no price key; cars 2 to 14
            // start unselected and cost 100 × i, so car 2 costs 200 and car 14 costs 1400.
            for (int i = 1; i <= 14; i++)
            {
                if (i==1)
                {
                    if (!PlayerPrefs.HasKey("CarNumber" + i + "Selected"))
                    {
                        PlayerPrefs.SetString("CarNumber" + i + "Selected", "Yes");
                    }
                }
                else
                {
                    if (!PlayerPrefs.HasKey("CarNumber" + i + "Selected"))
                    {
                      
                        PlayerPrefs.SetString("CarNumber" + i + "Selected", "No");

                    }
                    // The price key is spelled "UpgradedAmount", unlike the "UpgradeAmount" keys
                    // above, and readers must use it exactly.
                    if (!PlayerPrefs.HasKey("Car" + i + "UpgradedAmount"))
                    {

                        PlayerPrefs.SetInt("Car" + i + "UpgradedAmount", 100*i);
                    }
                }
               
            }

        }
     }

    /// <summary>
    /// Coroutine that counts the saved "DialogBoxTime" down by one each second and raises
    /// IsActiveDialogBox when it runs out. From 9 it waits ten times and leaves the key at -1.
    /// Since the value then stays below zero, a later run skips the loop and sets the flag at once
    /// unless other code resets the key. If the key is missing, GetInt reads 0, which gives one
    /// wait before the flag is set.
    /// </summary>
    public IEnumerator DialogBox()
    {

        while (PlayerPrefs.GetInt("DialogBoxTime") >= 0)
        {
           
            // Logs once per tick, before each wait.
            Debug.Log("Let'sStart");
            // WaitForSeconds uses scaled time, so while Time.timeScale is 0 the countdown does not
            // advance.
            yield return new WaitForSeconds(1f);

            // Reads the key again after the wait instead of keeping a local copy, so a change made
            // elsewhere during that second is picked up; the write saves the remaining time.
            PlayerPrefs.SetInt("DialogBoxTime", PlayerPrefs.GetInt("DialogBoxTime") - 1);
        }
        // After the loop the value is below zero, so this branch is taken whenever the coroutine
        // gets here.
        if (PlayerPrefs.GetInt("DialogBoxTime") <= 0)
        {
            // Only the static flag is set: the saved "IsActiveDialogBox" stays "No" until the
            // player rates the game, and the readers open the dialog while it is "No".
            IsActiveDialogBox = true;
        }
    }

    /// <summary>
    /// Starts DialogBox by its string name, which allows it to be stopped later with
    /// StopCoroutine("DialogBox"). Calling this while a countdown is still running starts a second
    /// one, and since both decrement the same key, the time then drops by two each second.
    /// </summary>
    public void AgainStartCoroutine()
    {
        StartCoroutine("DialogBox");
    }

    /// <summary>
    /// Picks a clip from CurrentRoad and starts playback. For any value other than 1, 2 or 3 the
    /// clip is left unchanged, so whatever clip the AudioSource already holds plays again. It needs
    /// an AudioSource on this object.
    /// </summary>
    public void PlayBgMusic()
    {
        if (CurrentRoad == 1)
        {
            GetComponent<AudioSource>().clip = AsphaltBgMusic;
        }
        else if (CurrentRoad == 2)
        {
            GetComponent<AudioSource>().clip = OffroadBgMusic;
        }
        else if (CurrentRoad == 3)
        {
            GetComponent<AudioSource>().clip = SnowBgMusic;
        }
        
        // Play starts the clip from the beginning even if it is already playing.
        GetComponent<AudioSource>().Play();
    }

    /// <summary>
    /// Stops the AudioSource but leaves the clip assigned, so a later PlayBgMusic with an unmatched
    /// CurrentRoad replays the same track from the start.
    /// </summary>
    public void StopBgMusic()
    {
        GetComponent<AudioSource>().Stop();
    }

    /// <summary>
    /// Keeps the highest score seen under "BestScore". For example, with 120 saved, a call with 95
    /// changes nothing and a call with 140 stores 140. A score equal to the saved one is not
    /// rewritten, because the test is strictly less than.
    /// </summary>
    public void BestScore(int Score)
    {
        if (PlayerPrefs.HasKey("BestScore"))
        {
            // On a normal save Awake has already seeded 0 here, so the first positive score
            // becomes the best, while a negative score is never stored through this branch.
            if (PlayerPrefs.GetInt("BestScore")<Score)
            {
                PlayerPrefs.SetInt("BestScore", Score);
            }
           
        }
        else
        {
            // Reached only when the key is missing, for example after PlayerPrefs.DeleteAll; then
            // any score, even a negative one, becomes the best.
            PlayerPrefs.SetInt("BestScore",Score);
        }
    }
   
   
}
