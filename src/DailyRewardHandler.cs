/*
 * Runs a five-step daily login reward stored in PlayerPrefs: "PlayDate" holds the time of the last
 * claim (or of the first launch) and "Day" holds the next step, 1 to 5. Start shows the panel for
 * the current step. It then either enables the collect button, when 24 hours have passed, or
 * starts the Counting coroutine, which updates the countdown label until they have.
 * CollectDailyReward pays coins, moves the step on, stamps a new PlayDate, refreshes the coin
 * labels and restarts the countdown. The remaining public methods swap panels.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class DailyRewardHandler : MonoBehaviour
{
    /// <summary>
    /// Day1 to Day5 are the per-step panels; Start and CollectDailyReward keep only the one
    /// matching "Day" active.
    /// </summary>
    public GameObject Day1, Day2, Day3, Day4, Day5, MainPanel, DailyRewardPanel, CoinsRewardedPanel;
    public GameObject CollectDailyRewardObj;
    public Text RewardInNext, CoinsRewardedText, MainTotalCoins, LuckyDrawTotalCoins, UpgradeTotalCoins;

    /// <summary>
    /// Cached copy of PlayDate; Start and Counting both measure elapsed time from it, so it has to
    /// be reloaded whenever PlayDate is rewritten.
    /// </summary>
    System.DateTime oldDate;
    /// <summary>
    /// True once a full day has elapsed; Counting only refreshes the label while this is false.
    /// </summary>
    private bool CountdownOver;
    MainUi mui;


    // Start is called before the first frame update
    void Start()
    {
        mui = (MainUi)FindObjectOfType(typeof(MainUi));
        // On the first launch the current time is stamped, so the first reward becomes claimable
        // only a day later.
        if (!PlayerPrefs.HasKey("PlayDate"))
        {
            PlayerPrefs.SetString("PlayDate", System.DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss"));
        }
        if (!PlayerPrefs.HasKey("Day"))
        {

            // A missing "Day" key starts the sequence at step 1.
            PlayerPrefs.SetInt("Day", 1);
        }
        oldDate = System.Convert.ToDateTime(PlayerPrefs.GetString("PlayDate"));
        Debug.Log("LastDay: " + oldDate);
        Debug.Log("CurrDay: " + System.DateTime.Now);
        // A "Day" value outside 1 to 5 activates no step panel.
        if (PlayerPrefs.GetInt("Day") == 1)
        {
            Day1.SetActive(true);
        }
        else if (PlayerPrefs.GetInt("Day") == 2)
        {
            Day2.SetActive(true);
        }
        else if (PlayerPrefs.GetInt("Day") == 3)
        {
            Day3.SetActive(true);
        }
        else if (PlayerPrefs.GetInt("Day") == 4)
        {
            Day4.SetActive(true);
        }
        else if (PlayerPrefs.GetInt("Day") == 5)
        {
            Day5.SetActive(true);
        }

        // Days counts whole 24-hour spans, not calendar days: after a claim at 20:00, Days is
        // still 0 at 19:59 the next evening and the countdown keeps running.
        System.TimeSpan difference = System.DateTime.Now.Subtract(oldDate);
        if (difference.Days >= 1)
        {
            CollectDailyRewardObj.SetActive(true);
            RewardInNext.text = "time left 00 : 00 : 00 ";
            CountdownOver = true;
        }
        else
        {
            CountdownOver = false;
            StartCoroutine("Counting");
            CollectDailyRewardObj.SetActive(false);
        }
    }
    /// <summary>
    /// Ticks once a second while CountdownOver is false and stops once a whole day has passed, then
    /// enables the collect button.
    /// </summary>
    IEnumerator Counting()
    {
        while (true)
        {
            yield return new WaitForSeconds(1);
            if (!CountdownOver)
            {
                System.TimeSpan difference = System.DateTime.Now.Subtract(oldDate);
                // Remaining time is built from each component on its own, e.g. 2h10m5s elapsed
                // shows "21 : 49 : 54"; the seconds part runs from 59 down to 0.
                RewardInNext.text = "time left " + "" + (23 - difference.Hours) + " : " + (59 - difference.Minutes) + " : " + (59 - difference.Seconds);
                if (difference.Days >= 1)
                {
                    break;
                }
            }
        }
        CollectDailyRewardObj.SetActive(true);
        RewardInNext.text = "time left 00 : 00 : 00 ";
        CountdownOver = true;
    }
    /// <summary>
    /// Opens the reward panel in place of the main panel; BackToMain does the reverse.
    /// </summary>
    public void OnDailyCoinsReward()
    {
        MainPanel.SetActive(false);
        DailyRewardPanel.SetActive(true);
    }
    public void CollectDailyReward()
    {
        Debug.Log("New Reward!");
        System.DateTime currDate = System.DateTime.Now;
        // Stamping the time before paying out restarts the 24-hour wait from this claim.
        PlayerPrefs.SetString("PlayDate", System.Convert.ToString(currDate));

        // Payout per step is 200, 400, 600, 800, then 2000; each claim moves "Day" on by one and
        // swaps the visible step panel.
        if (PlayerPrefs.GetInt("Day") == 1)
        {
            PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") + 200);
            mui.MainTotalCoins.text = PlayerPrefs.GetInt("TotalCoins").ToString();
            PlayerPrefs.SetInt("Day", 2);
            Day1.SetActive(false);
            Day2.SetActive(true);
            CoinsRewardedText.text = "200 Coins Rewarded";
        }
        else if (PlayerPrefs.GetInt("Day") == 2)
        {
            PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") + 400);
            mui.MainTotalCoins.text = PlayerPrefs.GetInt("TotalCoins").ToString();
            PlayerPrefs.SetInt("Day", 3);
            Day2.SetActive(false);
            Day3.SetActive(true);
            CoinsRewardedText.text = "400 Coins Rewarded";
        }
        else if (PlayerPrefs.GetInt("Day") == 3)
        {
            PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") + 600);
            mui.MainTotalCoins.text = PlayerPrefs.GetInt("TotalCoins").ToString();
            PlayerPrefs.SetInt("Day", 4);
            Day3.SetActive(false);
            Day4.SetActive(true);
            CoinsRewardedText.text = "600 Coins Rewarded";
        }
        else if (PlayerPrefs.GetInt("Day") == 4)
        {
            PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") + 800);
            mui.MainTotalCoins.text = PlayerPrefs.GetInt("TotalCoins").ToString();
            PlayerPrefs.SetInt("Day", 5);
            Day4.SetActive(false);
            Day5.SetActive(true);
            CoinsRewardedText.text = "800 Coins Rewarded";
        }
        else if (PlayerPrefs.GetInt("Day") == 5)
        {
            // "Day" is not advanced here, so it stays 5 and every later claim pays 2000 again.
            PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") + 2000);
            mui.MainTotalCoins.text = PlayerPrefs.GetInt("TotalCoins").ToString();
            CoinsRewardedText.text = "2000 Coins Rewarded";
        }
        UpgradeTotalCoins.text = MainTotalCoins.text;
        LuckyDrawTotalCoins.text = MainTotalCoins.text;
        // Reloaded so that Counting measures from the new stamp.
        oldDate = System.Convert.ToDateTime(PlayerPrefs.GetString("PlayDate"));
        CollectDailyRewardObj.SetActive(false);
        CountdownOver = false;
        // CountdownOver is cleared first, or the coroutine would loop without updating the label.
        StartCoroutine("Counting");
        CoinsRewardedPanel.SetActive(true);
        // CoinsRewarded hides the rewarded banner two seconds later.
        Invoke("CoinsRewarded", 2);
    }
    void CoinsRewarded()
    {
        CoinsRewardedPanel.SetActive(false);
    }
    public void BackToMain()
    {
        MainPanel.SetActive(true);
        DailyRewardPanel.SetActive(false);
    }
}
