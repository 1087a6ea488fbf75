/*
 * Runs the in-game HUD and the end-of-run flow for a driving level, keeping most persistent state
 * in PlayerPrefs and shared flags on GameManager. Awake picks the road and enables the saved car
 * and drones, and Start loads audio levels, sliders and the level target. During play, Update
 * accumulates distance, while coins, kills and damage arrive through public methods such as
 * UpdatePlayCoins, UpdateKillScore and UpdateHealth, which are called from outside this class.
 * When health reaches zero, OnGameOver either offers a revive (rewarded video or 100 coins,
 * settled in AdRewardedOrNotCo) or runs the Calculations tally, which directResultShow can cut
 * short with DirectResult. The tally saves high score, level progress and rewards unless a test
 * drive is on, and then clears the test-drive flag.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Audio;
using UnityEngine.Analytics;


/// <summary>
/// Unity component whose public GameObject, Text and Slider fields are wired in the Inspector; the
/// dialog-box, pause and game-over handlers are public so UI buttons can call them.
/// </summary>
public class PlayUi : MonoBehaviour
{
    #region Ad Panels
    public GameObject gameOver100, gameOverVideo;
    /// <summary>
    /// Secondary drone set, enabled in Awake from the 1-based "CurrentRDrone" preference, where 0
    /// means none is enabled.
    /// </summary>
    public GameObject[] DronesR;
    public GameObject ResultSkipButton;
    public GameObject watchVideoPanel;
    /// <summary>
    /// Only hidden here, by keyrewardedpanelClosed.
    /// </summary>
    public GameObject keyrewardedPanel;
    #endregion

    #region Sounds
    public AudioSource CoinUpSfx;
    public Animator CoinsUpAnimator;
    /// <summary>
    /// Both exposed mixer parameters, "Sfx" and "Music", mirror the PlayerPrefs keys of the same
    /// names.
    /// </summary>
    public AudioMixer audiomixer;
    #endregion

    #region Slider
    public Slider SFXSlider, MusicSlider, PlayerControlSensitivitySlider;
    #endregion

    #region Particular Gameobject
    public GameObject PlayTutorialPanel, PlayPanel, PausePanel, GameOverPanel;
    public GameObject PlayerMovementSliderObj;
    public GameObject IncomingDanger, PlayCoinImageObj;
    public GameObject Damage;
    public GameObject GameOverHomeBtn, GameOverRestartBtn;
    public GameObject HoldYourFingerOnScreen, Great, SwipeLeftRight, GetReady;
    public Text DistanceCoverText, PlayCoinsText, CurrentLevelText, IncomingDangerEnemyLevelText;
    public Text ResultDistanceCoverText, ResultKillScoreText, ResultCoinsText, ResultTotalScoreText, ResultHighScoreText, ResultLevelCompleteBonusText;
    /// <summary>
    /// HealthSlider holds the live health during a run; LevelSlider shows progress toward the
    /// current level's target score.
    /// </summary>
    public Slider HealthSlider, LevelSlider;
    public GameObject GameOverAdpanel, GameOverPanelInner, LevelCompleted;
    /// <summary>
    /// OnGameOver sets whether the ad and coin revive buttons are interactable.
    /// </summary>
    public GameObject GameOverAdBtn, GameOverCoinBtn, RewardedOrNotPanel, GameOverTimer;
    public Text RewardedOrNotResultText;
    #endregion

    #region Vehicles
    public GameObject Tank1, Tank2, Heli, Van;
    [HideInInspector]
    public bool StopCountingDistance;
    #endregion

    #region Private
    /// <summary>
    /// Starts at 100 and is only reassigned in ResumeGame; damage is applied to HealthSlider
    /// instead.
    /// </summary>
    int Health = 100;
    float DistanceCover;
    int PlayCoins, KillScore, TotalScore;
    /// <summary>
    /// Coins added per pickup; Start overwrites the default of 1 from the upgrade level.
    /// </summary>
    int CoinsToAdAmount = 1;
    #endregion

    #region GameOverCount
    /// <summary>
    /// Read and written straight through PlayerPrefs, so the count persists across runs and scene
    /// loads.
    /// </summary>
    int GameOverCount
    {
        get { return PlayerPrefs.GetInt("GameOverCount"); }
        set { PlayerPrefs.SetInt("GameOverCount", value); }
    }
    #endregion

    #region Player, Countdown Sound And Missiles
    public GameObject PlayerObj;
    public GameObject CountdownSfxObj;
    public MissileShooting missileshooting;
    #endregion

    #region Cars And Drones
    /// <summary>
    /// Test drive enables Drones[9], so this array needs at least ten entries.
    /// </summary>
    public GameObject[] Drones;
    /// <summary>
    /// Stored car selections are 1-based, so selection n maps to Cars[n - 1].
    /// </summary>
    public GameObject[] Cars;
    #endregion

    #region dialogbox
    public GameObject dialogBox;
    private MainUi mui;
    private Timer timerscript;
    private bool st;

    #endregion
    private void Awake()
    {
        // Every car is hidden first so that only the one chosen below is active.
        foreach (var car in Cars)
        {
            car.SetActive(false);
        }
           
        GameManager.BoostIsOn = false;



        // Test drive always uses road 3. Otherwise the road cycles with the level: Level % 3 gives
        // 0 → road 1, 2 → road 2, 1 → road 3, so level 4 (4 % 3 = 1) drives on road 3.
        if (PlayerPrefs.GetString("TestDriveOn").Equals("Yes"))
        {
            GameManager.CurrentRoad = 3;
        }
        else
        {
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
        }

        if (PlayerPrefs.GetString("TestDriveOn").Equals("Yes"))
        {
            Drones[9].SetActive(true);
        }
        else
        {
            // A stored drone of 0 means no drone, so nothing is enabled.
            if (PlayerPrefs.GetInt("CurrentDrone") != 0)
            {
                Drones[PlayerPrefs.GetInt("CurrentDrone") - 1].SetActive(true);
            }
         
        }
       
        if (PlayerPrefs.GetString("TestDriveOn").Equals("Yes"))
        {
            DronesR[0].SetActive(true);
        }
        else
        {
            if (PlayerPrefs.GetInt("CurrentRDrone") != 0)
            {
                DronesR[PlayerPrefs.GetInt("CurrentRDrone") - 1].SetActive(true);
            }
         
        }
        // Unlike the drone checks, the test-drive branch has no zero check on the stored car
        // index.
        if (PlayerPrefs.GetString("TestDriveOn").Equals("Yes"))
        {
            Cars[PlayerPrefs.GetInt("CurrentTestCar") - 1].SetActive(true);
        }
        else
        {
            if (PlayerPrefs.GetInt("CurrentCar") != 0)
            {
                Cars[PlayerPrefs.GetInt("CurrentCar") - 1].SetActive(true);
            }

        }

    }

    void Start()
    {
	// Both revive flags are reset at the start of each run so that OnGameOver offers each revive
	// afresh.
	GameManager.RewardedForAd = "No";
        GameManager.RewardedForCoin = "No";
        ResultSkipButton.SetActive(true);
    // Both lookups return the first active instance in the scene, or null if there is none.
    timerscript = (Timer)FindObjectOfType(typeof(Timer));
    mui = (MainUi)FindObjectOfType(typeof(MainUi));

        // Upgrade level minus one gives the coins per pickup, so upgrade 3 yields 2 coins per
        // pickup.
        CoinsToAdAmount = PlayerPrefs.GetInt("CurrentDoubleCoinsPickupUpgrade") - 1;

        // Without a saved value, 0 is applied to the mixer and stored, so later reads and the
        // restore in AdRewardedOrNotCo always find a key.
        if (PlayerPrefs.HasKey("Sfx"))
        {
            audiomixer.SetFloat("Sfx", PlayerPrefs.GetFloat("Sfx"));
            SFXSlider.value = PlayerPrefs.GetFloat("Sfx");
        }
        else
        {
            audiomixer.SetFloat("Sfx", 0);
            PlayerPrefs.SetFloat("Sfx", 0);
            SFXSlider.value = PlayerPrefs.GetFloat("Sfx");
        }
        if (PlayerPrefs.HasKey("Music"))
        {
            audiomixer.SetFloat("Music", PlayerPrefs.GetFloat("Music"));
            MusicSlider.value = PlayerPrefs.GetFloat("Music");
        }
        else
        {
            audiomixer.SetFloat("Music", 0);
            PlayerPrefs.SetFloat("Music", 0);
            MusicSlider.value = PlayerPrefs.GetFloat("Music");
        }

        // Time.timeScale is global and survives scene loads, and pause sets it to 0 while game
        // over sets 0.3, so a fresh run resets it here.
        Time.timeScale = 1;
        PlayCoinsText.text = PlayCoins.ToString();
        // The bar starts full at the saved max armor: the max is set first, as the slider clamps
        // its value to it. The Health field stays separate.
        HealthSlider.maxValue = PlayerPrefs.GetInt("PlayerMaxArmor");
        HealthSlider.value = PlayerPrefs.GetInt("PlayerMaxArmor");
        LevelSlider.minValue = 0;
        // The target score depends on the level: level 1 needs 1000, levels 2–4 need Level × 2000
        // (level 3 → 6000), and later levels need Level × 2500 (level 5 → 12500).
        if (PlayerPrefs.GetInt("Level") == 1)
        {
            LevelSlider.maxValue = PlayerPrefs.GetInt("Level") * 1000;
        }
        else if (PlayerPrefs.GetInt("Level") == 2 || PlayerPrefs.GetInt("Level") == 3 || PlayerPrefs.GetInt("Level") == 4)
        {
            LevelSlider.maxValue = PlayerPrefs.GetInt("Level") * 2000;
        }
        else
        {
            LevelSlider.maxValue = PlayerPrefs.GetInt("Level") * 2500;
        }
        // Progress carried over from earlier runs of the same level, which Calculations adds to.
        LevelSlider.value = PlayerPrefs.GetInt("CurrentLevelScore");
        CurrentLevelText.text = PlayerPrefs.GetInt("Level").ToString();
        ResultDistanceCoverText.text = "0 m";
        ResultKillScoreText.text = "0";
        ResultTotalScoreText.text = "0";
        ResultCoinsText.text = "0";
        ResultHighScoreText.text = PlayerPrefs.GetInt("HighScore").ToString();
        PlayerControlSensitivitySlider.value = PlayerPrefs.GetFloat("Sensitivity");
        // Re-enables distance counting in test drive, in case the tutorial would otherwise hold it
        // off.
        if (PlayerPrefs.GetString("TestDriveOn").Equals("Yes"))
        {
            StopCountingDistance = false;
        }

    }

   /// <summary>
   /// Storing "Yes" under "IsActiveDialogBox" stops the pause, resume, home and restart checks from
   /// showing the box again.
   /// </summary>
   public void RateUsThroughDialogBox()
    {
        GameManager.IsActiveDialogBox = true;
        dialogBox.SetActive(false);
        PlayerPrefs.SetString("IsActiveDialogBox","Yes");
        Application.OpenURL("https://play.google.com/store/apps/details?id=YOUR_APP_ID");
        Analytics.CustomEvent("RateUsThroughDialogBox", null);
    }

    /// <summary>
    /// Hides the box and resets the game-over counter, but leaves the persisted "IsActiveDialogBox"
    /// value unchanged.
    /// </summary>
    public void Dislike()
    {
        GameManager.IsActiveDialogBox = true;
        dialogBox.SetActive(false);
        GameOverCount = 0;
        Analytics.CustomEvent("Dislike", null);
    }

    /// <summary>
    /// Shows the box without any of the flag checks used elsewhere.
    /// </summary>
    public void IsActiveDialogBox()
    {
        dialogBox.SetActive(true);
    }

    /// <summary>
    /// Clears the flags, stores "No" so the box can appear again, sets "DialogBoxTime" to 900, and
    /// asks GameManager to restart its coroutine.
    /// </summary>
    public void DialogBoxCross()
    {
           GameManager.IsActiveDialogBox = false;
           PlayerPrefs.SetInt("DialogBoxTime", 900);
           PlayerPrefs.SetInt("GameOverCount", 0);
           PlayerPrefs.SetString("IsActiveDialogBox", "No");
           dialogBox.SetActive(false);
           GameManager.Instance.AgainStartCoroutine();
    }

    /// <summary>
    /// Scripted tutorial of 4 + 2 + 4 + 2 = 12 seconds of scaled time, with distance paused. Only
    /// after the last prompt is the tutorial marked as done and enemy spawning and missile fire
    /// started.
    /// </summary>
    public IEnumerator PlayTutorial()
    {
        StopCountingDistance = true;
        PlayTutorialPanel.SetActive(true);
        HoldYourFingerOnScreen.SetActive(true);
        yield return new WaitForSeconds(4);
        HoldYourFingerOnScreen.SetActive(false);
        Great.SetActive(true);
        yield return new WaitForSeconds(2);
        Great.SetActive(false);
        SwipeLeftRight.SetActive(true);
        yield return new WaitForSeconds(4);
        SwipeLeftRight.SetActive(false);
        GetReady.SetActive(true);
        yield return new WaitForSeconds(2);
        GetReady.SetActive(false);
        PlayerPrefs.SetString("IsPlayTutorial", "No");
        // Started by name, so the coroutine runs on the pooling component and can be stopped by
        // that same name.
        EnemyVehiclePooling.instance.StartCoroutine("startinsvehicle");
        missileshooting.StartShootingMissile();
        PlayTutorialPanel.SetActive(false);
        StopCountingDistance = false;
    }

    /// <summary>
    /// Only saves the value; Start pushes it back into the slider on the next run.
    /// </summary>
    public void PlayerControlSensitivity(float sensitivity)
    {
        PlayerPrefs.SetFloat("Sensitivity", sensitivity);
    }
    /// <summary>
    /// Opens the store page and logs an analytics event.
    /// </summary>
    public void RateUs()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=YOUR_APP_ID");
        Analytics.CustomEvent("RateUs", null);
    }


    #region Settings
    /// <summary>
    /// Slider handler that applies the value to the mixer and saves it, so Start and
    /// AdRewardedOrNotCo can restore it.
    /// </summary>
    public void Sfx(float SfxValue)
    {
        audiomixer.SetFloat("Sfx", SfxValue);
        PlayerPrefs.SetFloat("Sfx", SfxValue);
    }
    public void Music(float MusicValue)
    {
        audiomixer.SetFloat("Music", MusicValue);
        PlayerPrefs.SetFloat("Music", MusicValue);
    }
    #endregion

    /// <summary>
    /// Returns the raw float distance, before the whole-number formatting applied to the HUD text.
    /// </summary>
    public float  RunTimeDistanceCover()
     {
        return DistanceCover;
     }
   
    /// <summary>
    /// Distance grows by 50 units per scaled second, so 10 seconds adds 500. With timeScale at 0
    /// (pause) deltaTime is 0 and the count freezes, and at 0.3 it slows.
    /// </summary>
    void Update()
    {
        if (!StopCountingDistance)
        {
            DistanceCover += Time.deltaTime * 50;
            // The "00" format rounds to a whole number with at least two digits, so 7.4 displays
            // as "07".
            DistanceCoverText.text = DistanceCover.ToString("00");
        }
    }
    
    /// <summary>
    /// The coin animation and sound play only while the counter is visible, and a sound already
    /// playing is not restarted. The total grows by the upgrade-based CoinsToAdAmount.
    /// </summary>
    public void UpdatePlayCoins()
    {
        if (CoinsUpAnimator.gameObject.activeInHierarchy)
        {
            CoinsUpAnimator.SetTrigger("Cup");
            if (!CoinUpSfx.isPlaying)
            {
                CoinUpSfx.Play();
            }
        }
        PlayCoins += CoinsToAdAmount;
        PlayCoinsText.text = PlayCoins.ToString();
    }

    /// <summary>
    /// Set by TwoXCo for the length of the double-score pickup; UpdateKillScore reads it.
    /// </summary>
    [HideInInspector]
    public bool TwoXIsOn;
    /// <summary>
    /// Holds the double-score window for the upgrade level minus three seconds' offset: i = upgrade
    /// − 1 and the wait is i + 3 seconds for i from 1 to 10, so upgrade 4 (i = 3) gives 6 s. Any
    /// other i, including 0 or values above 10, waits 13 s. The wait uses scaled time.
    /// </summary>
    public IEnumerator TwoXCo()
    {
        TwoXIsOn = true;
        int i = PlayerPrefs.GetInt("CurrentTwoXPickupUpgrade") - 1;
        if (i == 1)
        {
            yield return new WaitForSeconds(4);
        }
        else if (i == 2)
        {
            yield return new WaitForSeconds(5);
        }
        else if (i == 3)
        {
            yield return new WaitForSeconds(6);
        }
        else if (i == 4)
        {
            yield return new WaitForSeconds(7);
        }
        else if (i == 5)
        {
            yield return new WaitForSeconds(8);
        }
        else if (i == 6)
        {
            yield return new WaitForSeconds(9);
        }
        else if (i == 7)
        {
            yield return new WaitForSeconds(10);
        }
        else if (i == 8)
        {
            yield return new WaitForSeconds(11);
        }
        else if (i == 9)
        {
            yield return new WaitForSeconds(12);
        }
        else if (i == 10)
        {
            yield return new WaitForSeconds(13);
        }
        else
        {
            yield return new WaitForSeconds(13);
        }
        TwoXIsOn = false;
    }
    /// <summary>
    /// Kill points are doubled while TwoXIsOn, so a 20-point kill adds 40.
    /// </summary>
    public void UpdateKillScore(int score)
    {
        if (!TwoXIsOn)
        {
            KillScore += score;
        }
        else
        {
            score = score + score;
            KillScore += score;
        }
    }
    /// <summary>
    /// A positive argument is damage and a negative one heals: the value is negated and added,
    /// capped at the slider maximum. Vibration, camera shake and the damage overlay fire on every
    /// call, whatever the sign.
    /// </summary>
    public void UpdateHealth(int decreaseorIncreasehealth)
    {
        Vibration.CreateOneShot(50);
        CameraShake.Instance.Shake();
        Damage.SetActive(true);
        // Example: at value 90 with max 100, an argument of −30 would reach 120, so the bar is set
        // to 100; an argument of 30 leaves 60.
        if (HealthSlider.maxValue < HealthSlider.value + (-1 * decreaseorIncreasehealth))
        {
            HealthSlider.value = HealthSlider.maxValue;
        }
        else
        {
            HealthSlider.value = HealthSlider.value + (-1 * decreaseorIncreasehealth);
        }
        // At zero, the player's touch hold is released and its slider hidden, time is returned to
        // normal speed, the player object is told the run is over, and the game-over screen
        // follows one second later.
        if (HealthSlider.value <= 0)
        {
            HealthSlider.value = 0;
            PlayerMovementSliderObj.GetComponent<PlayerSliderMovement>().OnUp();
            PlayerMovementSliderObj.SetActive(false);
            Time.timeScale = 1;
            PlayerObj.GetComponent<PlayerManager>().OnGameOverPlayer();
            Invoke("OnGameOver", 1);
        }
    }
    /// <summary>
    /// Returns the Health field, not the slider value that UpdateHealth changes.
    /// </summary>
    public int GetHealth()
    {
        return Health;
    }

    /// <summary>
    /// The dialog box appears only while "IsActiveDialogBox" is still "No" and either the
    /// GameManager flag is set or the stored game-over count equals 12.
    /// </summary>
    public void OnPause()
    {
        if (PlayerPrefs.GetString("IsActiveDialogBox").Equals("No"))
        {

            if (GameManager.IsActiveDialogBox || PlayerPrefs.GetInt("GameOverCount") == 12)
            {
                dialogBox.SetActive(true);
            }
        }
            PlayPanel.SetActive(false);
        PausePanel.SetActive(true);
        // A timeScale of 0 stops scaled-time coroutines, Update's distance count and Invoke timers
        // until OnResume.
        Time.timeScale = 0;
        Analytics.CustomEvent("OnPause", null);
    }

    public void OnResume()
    {
        if (PlayerPrefs.GetString("IsActiveDialogBox").Equals("No"))
        {
            if (GameManager.IsActiveDialogBox || PlayerPrefs.GetInt("GameOverCount") == 12)
            {
                dialogBox.SetActive(true);
                
            }
        }
            PlayPanel.SetActive(true);
        PausePanel.SetActive(false);
        Time.timeScale = 1;
        Analytics.CustomEvent("OnResume", null);
    }

    /// <summary>
    /// Shows an interstitial when one is ready, stops the music, clears test-drive mode and returns
    /// to the Main scene.
    /// </summary>
    public void Home()
    {
        if (AdManager.Instance.InterstitialAvailable)
        {
            AdManager.Instance.ShowInterstitial();
        }
        if (PlayerPrefs.GetString("IsActiveDialogBox").Equals("No"))
        {
            if (GameManager.IsActiveDialogBox || PlayerPrefs.GetInt("GameOverCount") == 12)
            {
                dialogBox.SetActive(true);
              
            }
        }
        GameManager.Instance.StopBgMusic();
        if (PlayerPrefs.GetString("TestDriveOn").Equals("Yes"))
        {
            PlayerPrefs.SetString("TestDriveOn", "No");
        }
        // LoadScene completes on the next frame, so the PlayerPrefs write and the analytics event
        // below still run.
        SceneManager.LoadScene("Main");
        PlayerPrefs.SetInt("DialogBoxTime", 20);
        Analytics.CustomEvent("Home", null);
    }
    /// <summary>
    /// Hides the car that is currently in use, indexed by the test car or the saved car just as in
    /// Awake.
    /// </summary>
    public void turnOff()
    {
        if (PlayerPrefs.GetString("TestDriveOn").Equals("Yes"))
        {
            Cars[PlayerPrefs.GetInt("CurrentTestCar") - 1].SetActive(false);
        }
        
        else
        {
        Cars[PlayerPrefs.GetInt("CurrentCar") - 1].SetActive(false);
        }
    }

    #region Loadbar



    /// <summary>
    /// Progress bar whose Load callback ProcessRestart is invoked after it finishes.
    /// </summary>
    [SerializeField]
    LoadingBar loading;
    [SerializeField]
    GameObject loadingPanel;
    #endregion

    /// <summary>
    /// A restart needs at least one key: with keys, the loading bar runs first; without keys, the
    /// watch-video panel opens only if a rewarded video is ready, and otherwise nothing happens.
    /// </summary>
    public void Restart()
    {  
        if (PlayerPrefs.GetInt("TotalKeys") > 0)
          {          
            loadingPanel.SetActive(true);
            loading.Load(() =>ProcessRestart());

         }
        else
        {
            if (AdManager.Instance.RewardedAvailable)
            {
                watchVideoPanel.SetActive(true);
            }
        }
    }
    /// <summary>
    /// Re-checks the key count after loading, then reloads the Play scene and spends one key. This
    /// branch runs only outside test drive.
    /// </summary>
    void ProcessRestart()
    {
        loadingPanel.SetActive(false);
        if (PlayerPrefs.GetString("IsActiveDialogBox").Equals("No"))
        {
            if (GameManager.IsActiveDialogBox || PlayerPrefs.GetInt("GameOverCount") == 12)
            {
                dialogBox.SetActive(true);
            }
        }
        Analytics.CustomEvent("Restart", null);
        if (!PlayerPrefs.GetString("TestDriveOn").Equals("Yes"))
        {
            if (PlayerPrefs.GetInt("TotalKeys") > 0)
            {
                SceneManager.LoadScene("Play");
                PlayerPrefs.SetInt("TotalKeys", (PlayerPrefs.GetInt("TotalKeys") - 1));
            }
            else
            {
                if (AdManager.Instance.RewardedAvailable)
                {
                    watchVideoPanel.SetActive(true);
                }
            }
        }
    }

    public void close()
    {
        watchVideoPanel.SetActive(false);
    }

    /// <summary>
    /// A rewarded view sets the key total to 5, replacing the old count rather than adding to it,
    /// and increments the float counter "TotalVideosWatch".
    /// </summary>
    public void watchVideoForKeyinPlayUi()
    {
        GameManager.AdRequestFor = "key";
        if (AdManager.Instance.RewardedAvailable)
        {
            AdManager.Instance.ShowRewardedVideo(delegate
            {
                watchVideoPanel.SetActive(false);
                PlayerPrefs.SetFloat("TotalVideosWatch", PlayerPrefs.GetFloat("TotalVideosWatch") + 1);
                PlayerPrefs.SetInt("TotalKeys", 5);
            });
        }
        else
        {
            watchVideoPanel.SetActive(false);
        }
        Analytics.CustomEvent("watchVideoForKeyinPlayUi", null);
    }

    /// <summary>
    /// Each game over increments the persisted counter. On the fourth (count above 3) it resets to
    /// 0, shows an interstitial if one is ready, and shows the rating box once by storing "Yes".
    /// </summary>
    public void OnGameOver()
    {
        GameOverCount = GameOverCount + 1;
        if(GameOverCount > 3)
        {
            GameOverCount = 0;
            if (AdManager.Instance.InterstitialAvailable)
            {
                AdManager.Instance.ShowInterstitial();
            }
            if (PlayerPrefs.GetString("IsActiveDialogBox").Equals("No"))
            {
                PlayerPrefs.SetString("IsActiveDialogBox", "Yes");
                dialogBox.SetActive(true);
            }
           
        }
        StopCountingDistance = true;
        // Slow motion at 0.3, which is why the result coroutines wait in real time.
        Time.timeScale = 0.3f;
        PlayPanel.SetActive(false);
        GameOverPanel.SetActive(true);
        gameOver100.SetActive(false);
        gameOverVideo.SetActive(false);
        // The ad revive is clickable only when a rewarded video is ready, and the coin revive only
        // if coins have not been spent on a revive this run.
        GameOverAdBtn.GetComponent<Button>().interactable = AdManager.Instance.RewardedAvailable;
        GameOverCoinBtn.GetComponent<Button>().interactable = (GameManager.RewardedForCoin.Equals("No"));
        // Because && binds tighter than ||, the revive panel appears when no coin revive has
        // happened yet, or when no ad revive has happened and the ad button is enabled; otherwise
        // the tally starts at once.
        if (GameManager.RewardedForCoin.Equals("No")||GameManager.RewardedForAd.Equals("No")&&GameOverAdBtn.GetComponent<Button>().interactable)
        {
            GameOverAdpanel.SetActive(true);
        }
        else
        {
            StartCoroutine("Calculations");
        }

        Analytics.CustomEvent("OnGameOver", null);
    }

    /// <summary>
    /// Skips the revive offer and goes straight to the results tally.
    /// </summary>
    public void OnAdTimeOver()
    {
        StartCoroutine("Calculations");
    }


    /// <summary>
    /// In both branches the outcome is settled by AdRewardedOrNotCo; the rewarded path also counts
    /// the view in "TotalVideosWatch".
    /// </summary>
    public void OnTimerAdClick()
    {
        GameManager.AdRequestFor = "Resume";
        // The mixer is muted to -50 while the video plays, before either branch, so that
        // AdRewardedOrNotCo restores both channels from the saved PlayerPrefs values afterwards.
        audiomixer.SetFloat("Sfx", -50);
        audiomixer.SetFloat("Music", -50);
        if (AdManager.Instance.RewardedAvailable)
        {
            AdManager.Instance.ShowRewardedVideo(() => { PlayerPrefs.SetFloat("TotalVideosWatch", PlayerPrefs.GetFloat("TotalVideosWatch") + 1); AdRewardedOrNotCo("Rewarded"); });
        }
        else
        {
            GameOverTimer.SetActive(false);
            GameManager.NotRewardedFor = "Ad";
            AdRewardedOrNotCo("NotRewarded");
            Debug.Log("Not Available");
        }
        Analytics.CustomEvent("OnTimerAdClick", null);
    }

    /// <summary>
    /// A coin revive costs 100 saved coins (250 leaves 150) and marks the coin revive as used for
    /// this run; with fewer coins the "not enough coins" message is shown.
    /// </summary>
    public void OnCoinsClick()
    {
        if (PlayerPrefs.GetInt("TotalCoins") >= 100)
        {
            PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") - 100);
            GameManager.RewardedForCoin = "Yes";
            AdRewardedOrNotCo("Rewarded");
        }
        else
        {
            GameManager.NotRewardedFor = "Coins";
            AdRewardedOrNotCo("NotRewarded");
        }
        Analytics.CustomEvent("OnTimerAdClick:OnCoinsClick", null);
    }

    /// <summary>
    /// Animated results tally: distance counts up in steps of 150, kills in steps of 50 and coins
    /// in steps of 10, each then snapped to the exact value. TotalScore ends as distance + kills +
    /// coins, the level bar ends at the saved progress plus that sum, and the slider clamps the bar
    /// at its maximum.
    /// </summary>
    IEnumerator Calculations()
    {
        GameOverPanel.SetActive(true);
        GameOverAdpanel.SetActive(false);
        GameOverPanelInner.SetActive(true);
        int ResultDistanceCover = (int)DistanceCover;

        int Dis = 0;
        // The counter overshoots before the loop exits: for 400 m it shows 150, 300 and 450, then
        // the exact 400 replaces it. For 0 m the loop still runs once.
        while (Dis <= ResultDistanceCover)
        {
            Dis = Dis + 150;
            ResultDistanceCoverText.text = Dis.ToString() + " m";
            ResultTotalScoreText.text = (TotalScore + Dis).ToString();
            // Real-time waits still advance while timeScale is 0.3; the tiny duration makes each
            // step last about one frame.
            yield return new WaitForSecondsRealtime(0.00000001f);
        }
        // Assigned rather than added, so the total always restarts from the distance.
        TotalScore = ResultDistanceCover;
        ResultTotalScoreText.text = TotalScore.ToString();
        ResultDistanceCoverText.text = ResultDistanceCover.ToString() + " m";
        if (LevelSlider.value <= LevelSlider.maxValue)
        {
            LevelSlider.value = PlayerPrefs.GetInt("CurrentLevelScore") + ResultDistanceCover;
        }
        yield return new WaitForSecondsRealtime(0.00000001f);

        int Kill = 0;
        while (Kill <= KillScore)
        {
            Kill = Kill + 50;
            ResultKillScoreText.text = Kill.ToString();
            ResultTotalScoreText.text = (TotalScore + Kill).ToString();
            if (LevelSlider.value < LevelSlider.maxValue)
            {
                LevelSlider.value = LevelSlider.value + Kill;
            }
            yield return new WaitForSecondsRealtime(0.00000001f);
        }
        TotalScore = TotalScore + KillScore;
        ResultTotalScoreText.text = TotalScore.ToString();
        ResultKillScoreText.text = KillScore.ToString();
        if (LevelSlider.value < LevelSlider.maxValue)
        {
            LevelSlider.value = PlayerPrefs.GetInt("CurrentLevelScore") + ResultDistanceCover + KillScore;
        }
        yield return new WaitForSecondsRealtime(0.00000001f);

        int Coins = 0;
        while (Coins <= PlayCoins)
        {
            Coins = Coins + 10;
            ResultCoinsText.text = Coins.ToString();
            ResultTotalScoreText.text = (TotalScore + Coins).ToString();
            if (LevelSlider.value < LevelSlider.maxValue)
            {
                LevelSlider.value = LevelSlider.value + Coins;
            }
            yield return new WaitForSecondsRealtime(0.00000001f);
        }
        TotalScore = TotalScore + PlayCoins;
        ResultTotalScoreText.text = TotalScore.ToString();
        ResultCoinsText.text = PlayCoins.ToString();
        if (LevelSlider.value <= LevelSlider.maxValue)
        {
            LevelSlider.value = PlayerPrefs.GetInt("CurrentLevelScore") + ResultDistanceCover + KillScore + PlayCoins;
        }
        // The beaten high score is always shown and animated, but saved only outside test drive.
        if (TotalScore > PlayerPrefs.GetInt("HighScore"))
        {
            if (!PlayerPrefs.GetString("TestDriveOn").Equals("Yes"))
            {
                PlayerPrefs.SetInt("HighScore", TotalScore);
            }
            ResultHighScoreText.text = TotalScore.ToString();
            ResultHighScoreText.GetComponentInParent<Animator>().enabled = true;
        }
        // All persistent progress, including level score, coins, lifetime distance and coin
        // totals, is written only outside test drive.
        if (!PlayerPrefs.GetString("TestDriveOn").Equals("Yes"))
        {

            PlayerPrefs.SetInt("CurrentLevelScore", (PlayerPrefs.GetInt("CurrentLevelScore") + ResultDistanceCover + KillScore + PlayCoins));
            GameManager.Instance.BestScore(PlayerPrefs.GetInt("CurrentLevelScore"));

            PlayerPrefs.SetInt("TotalCoins", (PlayerPrefs.GetInt("TotalCoins") + PlayCoins));
            PlayerPrefs.SetFloat("TotalDistanceCover", (PlayerPrefs.GetFloat("TotalDistanceCover") + ResultDistanceCover));
            PlayerPrefs.SetFloat("TotalCoinsCollect", (PlayerPrefs.GetFloat("TotalCoinsCollect") + PlayCoins));
            // Level complete. The coin bonus uses the old level (level 3 gives +30) and is applied
            // before the increment, while the diamonds use the new level (level 4 gives +8).
            if (PlayerPrefs.GetInt("CurrentLevelScore") >= LevelSlider.maxValue)
            {
                PlayerPrefs.SetInt("TotalCoins", (PlayerPrefs.GetInt("TotalCoins") + (PlayerPrefs.GetInt("Level") * 10)));
                ResultLevelCompleteBonusText.text = "+" + (PlayerPrefs.GetInt("Level") * 10).ToString();
                PlayerPrefs.SetInt("Level", (PlayerPrefs.GetInt("Level") + 1));
                PlayerPrefs.SetInt("CurrentLevelScore", 0);
                LevelCompleted.SetActive(true);
                Analytics.CustomEvent("LevelCompleted", null);

                PlayerPrefs.SetInt("TotalDiamonds", (PlayerPrefs.GetInt("TotalDiamonds") + (PlayerPrefs.GetInt("Level") * 2)));
                // Keys are topped up to 5 when below it, otherwise raised by one, so 2 keys become
                // 5 and 7 become 8.
                if (PlayerPrefs.GetInt("TotalKeys") < 5)
                {
                    PlayerPrefs.SetInt("TotalKeys", 5);
                }
                else
                {
                    PlayerPrefs.SetInt("TotalKeys", (PlayerPrefs.GetInt("TotalKeys") + 1));
                }
                GameManager.ShowUpgradePanel = "True";
            }
        }
        // Clears "IsEnemyActive" once "IsBigEnemyDestroyed" is "Yes".
        if (PlayerPrefs.GetString("IsBigEnemyDestroyed").Equals("Yes"))
        {
            PlayerPrefs.SetString("IsEnemyActive", "No");
        }
        GameOverHomeBtn.SetActive(true);
        GameOverRestartBtn.SetActive(true);
        // Hiding the skip button here keeps directResultShow from running the tally a second time
        // after this one finishes.
        ResultSkipButton.SetActive(false);
        Time.timeScale = 1;
        // Test drive lasts one run; the flag is cleared after the tally has used it.
        if (PlayerPrefs.GetString("TestDriveOn").Equals("Yes"))
        {
            PlayerPrefs.SetString("TestDriveOn", "No");
        }
    }

   

    /// <summary>
    /// Plain method despite its name. The revive timer is hidden while the message panel is set and
    /// shown again afterwards. "Rewarded" leads to ResumeGame, and "NotRewarded" shows a reason
    /// from GameManager.NotRewardedFor and then moves on to the tally through NotRewarded.
    /// </summary>
    public void AdRewardedOrNotCo(string result)
    {
        GameOverTimer.SetActive(false);
        if (result.Equals("Rewarded"))
        {
            GameOverAdpanel.SetActive(false);
            GameOverPanel.SetActive(false);
            RewardedOrNotResultText.text = "resuming . . .";
            RewardedOrNotPanel.SetActive(true);
            StartCoroutine("ResumeGame");
        }
        else if (result.Equals("NotRewarded"))
        {
            GameOverAdpanel.SetActive(false);
            GameOverPanel.SetActive(false);
            if (GameManager.NotRewardedFor.Equals("Ad"))
            {
                RewardedOrNotResultText.text = "video not available";
            }
            else if (GameManager.NotRewardedFor.Equals("Coins"))
            {
                RewardedOrNotResultText.text = "not enough coins";
            }
            RewardedOrNotPanel.SetActive(true);
            StartCoroutine("NotRewarded");
        }
        GameOverTimer.SetActive(true);
        // Restores both mixer channels and sliders from the saved values, undoing the −50 mute
        // from OnTimerAdClick.
        audiomixer.SetFloat("Sfx", PlayerPrefs.GetFloat("Sfx"));
        SFXSlider.value = PlayerPrefs.GetFloat("Sfx");
        audiomixer.SetFloat("Music", PlayerPrefs.GetFloat("Music"));
        MusicSlider.value = PlayerPrefs.GetFloat("Music");

    }

    /// <summary>
    /// After a 2-second real-time wait, brings the player back with full health and the car
    /// restored but not colliding, then resumes the run.
    /// </summary>
    IEnumerator ResumeGame()
    {
        yield return new WaitForSecondsRealtime(2);
        Analytics.CustomEvent("ResumeGame", null);
        PlayerMovementSliderObj.SetActive(true);
        // The bar is set to 100 and the slider clamps it to its maximum, so a saved max armor
        // below 100 caps the value there.
        HealthSlider.value = 100;
        Health = 100;
        if (PlayerPrefs.GetString("TestDriveOn").Equals("Yes"))
        {
            Cars[PlayerPrefs.GetInt("CurrentTestCar") - 1].SetActive(true);
            // The collider is switched off and the NoCollision object shown, giving a grace period
            // after the revive.
            Cars[PlayerPrefs.GetInt("CurrentTestCar") - 1].GetComponent<BoxCollider2D>().enabled = false;
            Cars[PlayerPrefs.GetInt("CurrentTestCar") - 1].GetComponent<PlayerManager>().NoCollision.SetActive(true);
        }
        else
        {
            Cars[PlayerPrefs.GetInt("CurrentCar") - 1].SetActive(true);
            Cars[PlayerPrefs.GetInt("CurrentCar") - 1].GetComponent<BoxCollider2D>().enabled = false;
            Cars[PlayerPrefs.GetInt("CurrentCar") - 1].GetComponent<PlayerManager>().NoCollision.SetActive(true);
        }
        RewardedOrNotPanel.SetActive(false);
        PlayerObj.GetComponent<AudioSource>().Play();
        StopCountingDistance = false;
        Time.timeScale = 1;
        PlayPanel.SetActive(true);
        // Invoke uses scaled time and timeScale is 1 just above, so collisions return after 5
        // seconds of normal play.
        Invoke("OnPlayerCollision", 5);

        Instantiate(CountdownSfxObj);

        GameManager.BoostIsOn = false;
    }

    /// <summary>
    /// Ends the revive grace period by re-enabling the active car's collider and hiding
    /// NoCollision.
    /// </summary>
    void OnPlayerCollision()
    {
        if(PlayerPrefs.GetString("TestDriveOn").Equals("Yes"))
        {
            Cars[PlayerPrefs.GetInt("CurrentTestCar") - 1].GetComponent<BoxCollider2D>().enabled = true;
            Cars[PlayerPrefs.GetInt("CurrentTestCar") - 1].GetComponent<PlayerManager>().NoCollision.SetActive(false);
        }
        else
        {
            Cars[PlayerPrefs.GetInt("CurrentCar") - 1].GetComponent<BoxCollider2D>().enabled = true;
            Cars[PlayerPrefs.GetInt("CurrentCar") - 1].GetComponent<PlayerManager>().NoCollision.SetActive(false);
        }

    }

    /// <summary>
    /// After the "not rewarded" message has shown for 2 real-time seconds, runs the normal results
    /// tally.
    /// </summary>
    IEnumerator NotRewarded()
    {
        yield return new WaitForSecondsRealtime(2);
        RewardedOrNotPanel.SetActive(false);
        StartCoroutine("Calculations");
    }

    /// <summary>
    /// Skip button: stops the running tally and computes the results at once.
    /// </summary>
    public void directResultShow()
    {
        st = true;
        // Stopping by name works because Calculations is always started with its string name.
        StopCoroutine("Calculations");
        DirectResult();
        ResultSkipButton.SetActive(false);
    }

    /// <summary>
    /// Same results, saving and rewards as Calculations, but with no waits, so each intermediate
    /// value is overwritten in the same frame. It differs in that the distance loop also advances
    /// the level bar, no level-complete analytics event is sent, and the skip button is left to the
    /// caller.
    /// </summary>
    void DirectResult()
    {
        GameOverPanel.SetActive(true);
        GameOverAdpanel.SetActive(false);
        GameOverPanelInner.SetActive(true);
        int ResultDistanceCover = (int)DistanceCover;

        int Dis = 0;
        // Without a yield this loop only leaves its final state; the exact values assigned after
        // it are what the player sees.
        while (Dis <= ResultDistanceCover)
        {
            Dis = Dis + 150;
            ResultDistanceCoverText.text = Dis.ToString() + " m";
            ResultTotalScoreText.text = (TotalScore + Dis).ToString();
            if (LevelSlider.value < LevelSlider.maxValue)
            {
                LevelSlider.value = LevelSlider.value + Dis;
            }
        }
        TotalScore = ResultDistanceCover;
        ResultTotalScoreText.text = TotalScore.ToString();
        ResultDistanceCoverText.text = ResultDistanceCover.ToString() + " m";
        if (LevelSlider.value <= LevelSlider.maxValue)
        {
            LevelSlider.value = PlayerPrefs.GetInt("CurrentLevelScore") + ResultDistanceCover;
        }

        int Kill = 0;
        while (Kill <= KillScore)
        {
            Kill = Kill + 50;
            ResultKillScoreText.text = Kill.ToString();
            ResultTotalScoreText.text = (TotalScore + Kill).ToString();
            if (LevelSlider.value < LevelSlider.maxValue)
            {
                LevelSlider.value = LevelSlider.value + Kill;
            }
        }
        TotalScore = TotalScore + KillScore;
        ResultTotalScoreText.text = TotalScore.ToString();
        ResultKillScoreText.text = KillScore.ToString();
        if (LevelSlider.value < LevelSlider.maxValue)
        {
            LevelSlider.value = PlayerPrefs.GetInt("CurrentLevelScore") + ResultDistanceCover + KillScore;
        }

        int Coins = 0;
        while (Coins <= PlayCoins)
        {
            Coins = Coins + 10;
            ResultCoinsText.text = Coins.ToString();
            ResultTotalScoreText.text = (TotalScore + Coins).ToString();
            if (LevelSlider.value < LevelSlider.maxValue)
            {
                LevelSlider.value = LevelSlider.value + Coins;
            }
        }
        TotalScore = TotalScore + PlayCoins;
        ResultTotalScoreText.text = TotalScore.ToString();
        ResultCoinsText.text = PlayCoins.ToString();
        if (LevelSlider.value <= LevelSlider.maxValue)
        {
            LevelSlider.value = PlayerPrefs.GetInt("CurrentLevelScore") + ResultDistanceCover + KillScore + PlayCoins;
        }
        if (TotalScore > PlayerPrefs.GetInt("HighScore"))
        {
            if (!PlayerPrefs.GetString("TestDriveOn").Equals("Yes"))
            {
                PlayerPrefs.SetInt("HighScore", TotalScore);
            }
            ResultHighScoreText.text = TotalScore.ToString();
            ResultHighScoreText.GetComponentInParent<Animator>().enabled = true;
        }
        if (!PlayerPrefs.GetString("TestDriveOn").Equals("Yes"))
        {
            PlayerPrefs.SetInt("CurrentLevelScore", (PlayerPrefs.GetInt("CurrentLevelScore") + ResultDistanceCover + KillScore + PlayCoins));
            GameManager.Instance.BestScore(PlayerPrefs.GetInt("CurrentLevelScore"));
            PlayerPrefs.SetInt("TotalCoins", (PlayerPrefs.GetInt("TotalCoins") + PlayCoins));
            PlayerPrefs.SetFloat("TotalDistanceCover", (PlayerPrefs.GetFloat("TotalDistanceCover") + ResultDistanceCover));
            PlayerPrefs.SetFloat("TotalCoinsCollect", (PlayerPrefs.GetFloat("TotalCoinsCollect") + PlayCoins));
            if (PlayerPrefs.GetInt("CurrentLevelScore") >= LevelSlider.maxValue)
            {
                PlayerPrefs.SetInt("TotalCoins", (PlayerPrefs.GetInt("TotalCoins") + (PlayerPrefs.GetInt("Level") * 10)));
                ResultLevelCompleteBonusText.text = "+" + (PlayerPrefs.GetInt("Level") * 10).ToString();
                PlayerPrefs.SetInt("Level", (PlayerPrefs.GetInt("Level") + 1));
                PlayerPrefs.SetInt("CurrentLevelScore", 0);
                LevelCompleted.SetActive(true);

                PlayerPrefs.SetInt("TotalDiamonds", (PlayerPrefs.GetInt("TotalDiamonds") + (PlayerPrefs.GetInt("Level") * 2)));
                if (PlayerPrefs.GetInt("TotalKeys") < 5)
                {
                    PlayerPrefs.SetInt("TotalKeys", 5);
                }
                else
                {
                    PlayerPrefs.SetInt("TotalKeys", (PlayerPrefs.GetInt("TotalKeys") + 1));
                }
                GameManager.ShowUpgradePanel = "True";
            }
        }
        if (PlayerPrefs.GetString("IsBigEnemyDestroyed").Equals("Yes"))
        {
            PlayerPrefs.SetString("IsEnemyActive", "No");
        }
        GameOverHomeBtn.SetActive(true);
        GameOverRestartBtn.SetActive(true);
        Time.timeScale = 1;
        if (PlayerPrefs.GetString("TestDriveOn").Equals("Yes"))
        {
            PlayerPrefs.SetString("TestDriveOn", "No");
        }
    }
    public void keyrewardedpanelClosed()
    {
        keyrewardedPanel.SetActive(false);
    }

	
    /// <summary>
    /// Opens another store page and logs an analytics event.
    /// </summary>
    public void DeathRoad()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=YOUR_OTHER_APP_ID_1");
        Analytics.CustomEvent("Death Race Vol.1", null);
    }
    /// <summary>
    /// Opens another store page and logs an analytics event.
    /// </summary>
    public void PoliceRoadRiot()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=YOUR_OTHER_APP_ID_2");
        Analytics.CustomEvent("Death Race Vol.2", null);
    }
  
}
