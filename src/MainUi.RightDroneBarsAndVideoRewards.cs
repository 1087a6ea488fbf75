/*
 * Runs the main menu's right-hand drone upgrade bars and its rewarded-video rewards, all backed by
 * PlayerPrefs. Each upgradeDroneNR handler spends 500 of the stored "TotalCoins" to add 0.1 to
 * that bar's saved fill value, copies the value onto its Image and disables the bar's button once
 * it reads full. The video handlers tag GameManager.AdRequestFor, ask AdManager for a rewarded
 * video with a completion callback, and those callbacks add coins, gems or keys, count the video
 * in "TotalVideosWatch" and show a result panel. Invoke later closes that panel by method name.
 * Every public handler here that sends an analytics event sends it whether or not anything was
 * bought or shown.
 */
using System;
using UnityEngine;
using UnityEngine.Analytics;
using UnityEngine.UI;
using Random = UnityEngine.Random;

public partial class MainUi : MonoBehaviour
{
	/// <summary>
	/// Drone index used to build the "DroneRNumber{n}Upgraded" key that gates every right-hand bar
	/// upgrade below.
	/// </summary>
	private int CurrentDroneShowingR = 1;
	private int CurrentWeaponDisplaying = 1;
	private int CurrentDroneShowing= 1;
	public int CurrentCarShowing = 1;

	/// <summary>
	/// Buys one step on the second bar. The upgraded check reads the currently shown drone, not
	/// this bar, so if that drone is not marked "Yes" the press does nothing but log analytics.
	/// </summary>
	public void upgradeDrone2R()
	{
		if (PlayerPrefs.GetString("DroneRNumber" + CurrentDroneShowingR + "Upgraded").Equals("Yes")&&(d2R.fillAmount <= 1))
		{
			if (PlayerPrefs.GetInt("TotalCoins") >= 500)
			{
				// Example: with 1200 coins the balance becomes 700. The coin texts are refreshed
				// right after so every panel shows the new total.
				PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") - 500);
				SetAllTotalCoinTextsOfPanels();
				// GetFloat returns 0 for a missing key, so the first purchase stores 0.1. The
				// Image is then set from the saved value, which keeps the bar and PlayerPrefs in
				// agreement.
				PlayerPrefs.SetFloat("SecondFillR", PlayerPrefs.GetFloat("SecondFillR") + 0.1f);
				d2R.fillAmount = PlayerPrefs.GetFloat("SecondFillR");

				// Once the bar reads full its button stops taking presses.
				if (d2R.fillAmount == 1)
				{
					b2R.interactable = false;
				}
			}
			else
			{
				// No coins are taken on this path, and the bar is left unchanged.
				NotEnoughCoinsPanel.SetActive(true);
			}
		}

		Analytics.CustomEvent("upgradeDrone2R");
	}
	
	/// <summary>
	/// Same flow as upgradeDrone2R for the third bar, using d3R, b3R and the "ThirdFillR" key. Each
	/// bar has its own key, so one bar's progress never moves another.
	/// </summary>
	public void upgradeDrone3R()
	{
		if (PlayerPrefs.GetString("DroneRNumber" + CurrentDroneShowingR + "Upgraded").Equals("Yes")&&(d3R.fillAmount <= 1))
		{
			if (PlayerPrefs.GetInt("TotalCoins") >= 500)
			{
				PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") - 500);
				SetAllTotalCoinTextsOfPanels();
				PlayerPrefs.SetFloat("ThirdFillR", PlayerPrefs.GetFloat("ThirdFillR") + 0.1f);
				d3R.fillAmount = PlayerPrefs.GetFloat("ThirdFillR");
				if (d3R.fillAmount == 1)
				{
					b3R.interactable = false;
				}
			}
			else
			{
				NotEnoughCoinsPanel.SetActive(true);
			}
		}
		Analytics.CustomEvent("upgradeDrone3R");
	}
	
	/// <summary>
	/// Same flow for the fourth bar ("FourthFillR", d4R, b4R).
	/// </summary>
	public void upgradeDrone4R()
	{
		if (PlayerPrefs.GetString("DroneRNumber" + CurrentDroneShowingR + "Upgraded").Equals("Yes")&&(d4R.fillAmount <= 1))
		{
			if (PlayerPrefs.GetInt("TotalCoins") >= 500)
			{
				PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") - 500);
				SetAllTotalCoinTextsOfPanels();
				PlayerPrefs.SetFloat("FourthFillR", PlayerPrefs.GetFloat("FourthFillR") + 0.1f);
				d4R.fillAmount = PlayerPrefs.GetFloat("FourthFillR");
				if (d4R.fillAmount == 1)
				{
					b4R.interactable = false;
				}
			}
			else
			{
				NotEnoughCoinsPanel.SetActive(true);
			}
		}
		Analytics.CustomEvent("upgradeDrone4R");
	}
	
	/// <summary>
	/// Same flow for the fifth bar ("FifthFillR", d5R, b5R).
	/// </summary>
	public void upgradeDrone5R()
	{
		if (PlayerPrefs.GetString("DroneRNumber" + CurrentDroneShowingR + "Upgraded").Equals("Yes")&&(d5R.fillAmount <= 1))
		{
			if (PlayerPrefs.GetInt("TotalCoins") >= 500)
			{
				PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") - 500);
				SetAllTotalCoinTextsOfPanels();
				PlayerPrefs.SetFloat("FifthFillR", PlayerPrefs.GetFloat("FifthFillR") + 0.1f);
				d5R.fillAmount = PlayerPrefs.GetFloat("FifthFillR");
				if (d5R.fillAmount == 1)
				{
					b5R.interactable = false;
				}
			}
			else
			{
				NotEnoughCoinsPanel.SetActive(true);
			}
		}
		Analytics.CustomEvent("upgradeDrone5R");
	}

	/// <summary>
	/// Same flow for the sixth bar ("SixthFillR", d6R, b6R).
	/// </summary>
	public void upgradeDrone6R()
	{
		if (PlayerPrefs.GetString("DroneRNumber" + CurrentDroneShowingR + "Upgraded").Equals("Yes")&&(d6R.fillAmount <= 1))
		{
			if (PlayerPrefs.GetInt("TotalCoins") >= 500)
			{
				PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") - 500);
				SetAllTotalCoinTextsOfPanels();
				PlayerPrefs.SetFloat("SixthFillR", PlayerPrefs.GetFloat("SixthFillR") + 0.1f);
				d6R.fillAmount = PlayerPrefs.GetFloat("SixthFillR");
				if (d6R.fillAmount == 1)
				{
					b6R.interactable = false;
				}
			}
			else
			{
				NotEnoughCoinsPanel.SetActive(true);
			}
		}
		Analytics.CustomEvent("upgradeDrone6R");
	}
	
	/// <summary>
	/// Same flow for the seventh bar ("SeventhFillR", d7R, b7R).
	/// </summary>
	public void upgradeDrone7R()
	{
		if (PlayerPrefs.GetString("DroneRNumber" + CurrentDroneShowingR + "Upgraded").Equals("Yes")&&(d7R.fillAmount <= 1))
		{
			if (PlayerPrefs.GetInt("TotalCoins") >= 500)
			{
				PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") - 500);
				SetAllTotalCoinTextsOfPanels();
				PlayerPrefs.SetFloat("SeventhFillR", PlayerPrefs.GetFloat("SeventhFillR") + 0.1f);
				d7R.fillAmount = PlayerPrefs.GetFloat("SeventhFillR");
				if (d7R.fillAmount == 1)
				{
					b7R.interactable = false;
				}
			}
			else
			{
				NotEnoughCoinsPanel.SetActive(true);
			}
		}
		Analytics.CustomEvent("upgradeDrone7R");
	}
	
	/// <summary>
	/// Same flow for the eighth bar. Its key is spelled "EightFillR", and any code reading it must
	/// match that spelling.
	/// </summary>
	public void upgradeDrone8R()
	{
		if (PlayerPrefs.GetString("DroneRNumber" + CurrentDroneShowingR + "Upgraded").Equals("Yes")&&(d8R.fillAmount <= 1))
		{
			if (PlayerPrefs.GetInt("TotalCoins") >= 500)
			{
				PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") - 500);
				SetAllTotalCoinTextsOfPanels();
				PlayerPrefs.SetFloat("EightFillR", PlayerPrefs.GetFloat("EightFillR") + 0.1f);
				d8R.fillAmount = PlayerPrefs.GetFloat("EightFillR");
				if (d8R.fillAmount == 1)
				{
					b8R.interactable = false;
				}
			}
			else
			{
				NotEnoughCoinsPanel.SetActive(true);
			}
		}
		Analytics.CustomEvent("upgradeDrone8R");
	}
	
	/// <summary>
	/// Same flow for the ninth bar under the key "NineFillR".
	/// </summary>
	public void upgradeDrone9R()
	{
		if (PlayerPrefs.GetString("DroneRNumber" + CurrentDroneShowingR + "Upgraded").Equals("Yes")&&(d9R.fillAmount <= 1))
		{
			if (PlayerPrefs.GetInt("TotalCoins") >= 500)
			{
				PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") - 500);
				SetAllTotalCoinTextsOfPanels();
				PlayerPrefs.SetFloat("NineFillR", PlayerPrefs.GetFloat("NineFillR") + 0.1f);
				d9R.fillAmount = PlayerPrefs.GetFloat("NineFillR");
				if (d9R.fillAmount == 1)
				{
					b9R.interactable = false;
				}
			}
			else
			{
				NotEnoughCoinsPanel.SetActive(true);
			}
		}
		Analytics.CustomEvent("upgradeDrone9R");
	}
	
	/// <summary>
	/// Same flow for the tenth bar ("TenthFillR", d10R, b10R).
	/// </summary>
	public void upgradeDrone10R()
	{
		if (PlayerPrefs.GetString("DroneRNumber" + CurrentDroneShowingR + "Upgraded").Equals("Yes")&&(d10R.fillAmount <= 1))
		{
			if (PlayerPrefs.GetInt("TotalCoins") >= 500)
			{
				PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") - 500);
				SetAllTotalCoinTextsOfPanels();
				PlayerPrefs.SetFloat("TenthFillR", PlayerPrefs.GetFloat("TenthFillR") + 0.1f);
				d10R.fillAmount = PlayerPrefs.GetFloat("TenthFillR");
				if (d10R.fillAmount == 1)
				{
					b10R.interactable = false;
				}
			}
			else
			{
				NotEnoughCoinsPanel.SetActive(true);
			}
		}
		Analytics.CustomEvent("upgradeDrone10R");
	}

	public void AdAvailableCall()
	{
		adAvailableButton.SetActive(true);
		EarnGemButton.SetActive(true);
		EarnCoinButton.SetActive(true);
		EarnKeyButton.SetActive(true);
	}

	/// <summary>
	/// Shows the message and closes it after 2 seconds. Invoke finds closeVideoNotAvailable by its
	/// string name, so renaming that method silently breaks the close.
	/// </summary>
	public void AdNotAvailable()
	{
		VideoNotAvailablePanel.SetActive(true);
		Invoke("closeVideoNotAvailable",2f);
	}

	public void closeVideoNotAvailable()
	{
		VideoNotAvailablePanel.SetActive(false);
	}

	public void ShowAdOnAdAvailable()
	{
		// The request tag is set before the ad is asked for, so it is already in place when
		// GiveCoins runs as the completion callback.
		GameManager.AdRequestFor = "IsAdAvailable";
		if (AdManager.Instance.RewardedAvailable)
		{
			AdManager.Instance.ShowRewardedVideo(GiveCoins);
		}
		else
		{
			AdNotAvailable();
		}
		Analytics.CustomEvent("ShowAdOnAdAvailable");
	}

	/// <summary>
	/// Reward for the generic video: 50 coins, compared with 20 from EarnCoinVideoComplete. The
	/// panel hides after 2 seconds through AfterRewarded.
	/// </summary>
	public void GiveCoins()
	{
		PlayerPrefs.SetFloat("TotalVideosWatch", PlayerPrefs.GetFloat("TotalVideosWatch") + 1);
		RewardedByAdOrNotPanel.SetActive(true);
		RewardedByAdOrNotText.text = "You Got 50 Coins";
		PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins")+50);
		SetAllTotalCoinTextsOfPanels();
		Check.text = "givecoins";
		Invoke("AfterRewarded",2f);
	}

	/// <summary>
	/// Unlike the other message paths, this one schedules "CloseRewardedPanel" after 1 second
	/// rather than AfterRewarded after 2.
	/// </summary>
	public void AdNotAvailableOnMain()
	{
		RewardedByAdOrNotPanel.SetActive(true);
		RewardedByAdOrNotText.text = "Video Not Available";
		Invoke("CloseRewardedPanel",1f);
	}

	/// <summary>
	/// Shared close for every reward and failure message in this file.
	/// </summary>
	public void AfterRewarded()
	{
		RewardedByAdOrNotPanel.SetActive(false);
	}


	/// <summary>
	/// The three Earn*Video handlers differ only in the AdRequestFor tag and the callback handed to
	/// ShowRewardedVideo. An unavailable video falls back to the timed not-available panel.
	/// </summary>
	public void EarnGemsVideo()
	{
		GameManager.AdRequestFor = "AdToEarnGem";
		if (AdManager.Instance.RewardedAvailable)
		{
			AdManager.Instance.ShowRewardedVideo(EarnGemVideoComplete);
		}
		else
		{
			AdNotAvailable();
		}
		Analytics.CustomEvent("EarnGemsVideo");
		
	}
	public void EarnCoinsVideo()
	{
		GameManager.AdRequestFor = "AdToEarnCoin";
		if (AdManager.Instance.RewardedAvailable)
		{
			AdManager.Instance.ShowRewardedVideo(EarnCoinVideoComplete);
		}
		else
		{
			AdNotAvailable();
		}
		Analytics.CustomEvent("EarnCoinsVideo");
	}
	public void EarnKeyVideo()
	{
		GameManager.AdRequestFor = "AdToEarnKey";
		if (AdManager.Instance.RewardedAvailable)
		{
			AdManager.Instance.ShowRewardedVideo(EarnKeyVideoComplete);
		}
		else
		{
			AdNotAvailable();
		}
		Analytics.CustomEvent("EarnKeyVideo");
	}


	/// <summary>
	/// Closes the shop, adds one diamond to "TotalDiamonds" and writes the count straight into
	/// diamondtext, because SetAllTotalCoinTextsOfPanels is only used for coins.
	/// </summary>
	public void EarnGemVideoComplete()
	{
		PlayerPrefs.SetFloat("TotalVideosWatch", PlayerPrefs.GetFloat("TotalVideosWatch") + 1);
		ShopClosed();
		PlayerPrefs.SetInt("TotalDiamonds", PlayerPrefs.GetInt("TotalDiamonds") + 1);
		diamondtext.text = "" + PlayerPrefs.GetInt("TotalDiamonds");
		RewardedByAdOrNotPanel.SetActive(true);
		RewardedByAdOrNotText.text = "1 GEM AWARDED";
		Invoke("AfterRewarded",2f);
	}
	/// <summary>
	/// Each *Failed variant closes the same panel as its success counterpart and shows the
	/// not-available message, but grants nothing and does not count a watched video.
	/// </summary>
	public void EarnGemVideoFailed()
	{
		ShopClosed();
		RewardedByAdOrNotPanel.SetActive(true);
		RewardedByAdOrNotText.text = "Video Not Available";
		Invoke("AfterRewarded",2f);
	}

	public void EarnCoinVideoComplete()
	{
		PlayerPrefs.SetFloat("TotalVideosWatch", PlayerPrefs.GetFloat("TotalVideosWatch") + 1);
		closeBuycoinsPanel();
		RewardedByAdOrNotPanel.SetActive(true);
		PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") + 20);
		SetAllTotalCoinTextsOfPanels();
		RewardedByAdOrNotText.text = "20 Coins Awarded";
		Invoke("AfterRewarded",2f);
	}
	public void EarnCoinVideoFailed()
	{
		closeBuycoinsPanel();
		RewardedByAdOrNotPanel.SetActive(true);
		RewardedByAdOrNotText.text = "Video Not Available";
		Invoke("AfterRewarded",2f);
	}
	
	/// <summary>
	/// Adds one key to "TotalKeys" and updates mainTotalKeys directly after closing the key shop.
	/// </summary>
	public void EarnKeyVideoComplete()
	{
		PlayerPrefs.SetFloat("TotalVideosWatch", PlayerPrefs.GetFloat("TotalVideosWatch") + 1);
		closeBuyKeyPanel();
		PlayerPrefs.SetInt("TotalKeys", PlayerPrefs.GetInt("TotalKeys") + 1);
		mainTotalKeys.text = "" + PlayerPrefs.GetInt("TotalKeys");
		RewardedByAdOrNotPanel.SetActive(true);
		RewardedByAdOrNotText.text = "1 Key Awarded";
		Invoke("AfterRewarded",2f);
	}
	public void EarnKeyVideoFailed()
	{
		closeBuyKeyPanel();
		RewardedByAdOrNotPanel.SetActive(true);
		RewardedByAdOrNotText.text = "Video Not Available";
		Invoke("AfterRewarded",2f);
	}
	
	public void LoginButton()
	{
		
	}
	public void CarbuyPanelClose()
	{
		CarBuyPanel.SetActive(false);
		
	}
	public void SideWeaponUpgradePanelClose()
	{
		SideWeaponUnlockPanel.SetActive(false);
	}
	public void TopGunUpgradePanelCLose()
	{
		topGunUnlockPanel.SetActive(false);
	}
	public void testDrivePanelCLose()
	{
		testDrivePanel.SetActive(false);
	}
}
