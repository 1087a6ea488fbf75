/*
 * Sells upgrade steps for top guns 5 to 14 and side weapons 1 to 3, and keeps all of its state in
 * PlayerPrefs. Each method reads its weapon's step counter and builds a price key from it. When
 * TotalCoins covers that price, the method deducts the coins, advances the counter and a 0-to-1
 * level float, then copies the float into two fill images. Steps below 10 add 0.1 to the level and
 * refresh the button's price text. The purchase at step 10 pins the level to 1, sets the counter
 * to 11 and calls BackFromSubMenu. Every method sends its own Analytics custom event whether or
 * not a purchase happened.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Analytics;

public partial class MainUi : MonoBehaviour
{
    /// <summary>
    /// Example: with TopGunUpgrade5 at 3, the price is read from "MainTopGun53UpgradeAmount".
    /// PlayerPrefs.GetInt returns 0 for a key that was never set, so an unset price passes the
    /// check and deducts nothing.
    /// </summary>
    public void TopGunUpgrade5()
    {
		// The price key is rebuilt from the counter's current value at every read. This check and
		// the deduction below must run before the counter is incremented, or they would use the
		// next step's price.
		if (PlayerPrefs.GetInt("TotalCoins") >= PlayerPrefs.GetInt("MainTopGun5" + PlayerPrefs.GetInt("TopGunUpgrade5") + "UpgradeAmount"))
        {
			// Coins are taken before the branch below. The purchase at step 10 is charged like any
			// other. A call with the counter already at 11 charges whatever
			// "MainTopGun511UpgradeAmount" holds and changes nothing else.
			PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") - PlayerPrefs.GetInt("MainTopGun5" + PlayerPrefs.GetInt("TopGunUpgrade5") + "UpgradeAmount"));
            // Runs after the deduction, so it sees the reduced TotalCoins.
            SetAllTotalCoinTextsOfPanels();

			// Steps 0 through 9 take this branch. Their ten additions raise the level from 0 to
			// about 1.0; the float sum can land slightly off 1.
			if (PlayerPrefs.GetInt("TopGunUpgrade5") < 10)
			{
				// The counter is written before the button text is read, so the text shows the
				// price of the next step.
				PlayerPrefs.SetInt("TopGunUpgrade5", PlayerPrefs.GetInt("TopGunUpgrade5") + 1);
				// Example: moving from step 3 to 4 displays the value stored under
				// "MainTopGun54UpgradeAmount".
				TopGunUpgradeBtnText5.text = PlayerPrefs.GetInt("MainTopGun5" + PlayerPrefs.GetInt("TopGunUpgrade5") + "UpgradeAmount").ToString();

				// GetFloat returns 0 for an unset level, so after n purchases the level is about n
				// * 0.1, for example 0.3 after three.
				PlayerPrefs.SetFloat("TopGunLevel5", PlayerPrefs.GetFloat("TopGunLevel5") + 0.1f);
			}
			else if (PlayerPrefs.GetInt("TopGunUpgrade5") == 10)
			{
				// Writing exactly 1, rather than adding 0.1, removes any drift left by the ten
				// earlier additions. The button text is not refreshed on this path.
				PlayerPrefs.SetFloat("TopGunLevel5", 1);
				// Jumping to 11 makes both the < 10 and the == 10 tests fail on later calls, so
				// the level stays at 1.
				PlayerPrefs.SetInt("TopGunUpgrade5", 11);
				// Runs only on the maxing purchase. Every top gun method passes the same submenu
				// name.
				BackFromSubMenu("SubMenuTopGun");
			}

			// Both images are set from the stored value even when neither branch ran, so they
			// always match PlayerPrefs after an affordable call.
			TopGunLevelFillImage5.fillAmount = PlayerPrefs.GetFloat("TopGunLevel5");
			SubTopGunLevelFillImage5.fillAmount = PlayerPrefs.GetFloat("TopGunLevel5");
        }	
		                              
        // Fires on every call, including unaffordable ones, so it counts calls rather than
        // completed purchases.
        Analytics.CustomEvent("TopGunUpgrade5", null);
    }

	/// <summary>
	/// Follows the same flow as TopGunUpgrade5, with every key built around 6.
	/// </summary>
	public void TopGunUpgrade6()
	{
		if (PlayerPrefs.GetInt("TotalCoins") >= PlayerPrefs.GetInt("MainTopGun6" + PlayerPrefs.GetInt("TopGunUpgrade6") + "UpgradeAmount"))
		{
			PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") - PlayerPrefs.GetInt("MainTopGun6" + PlayerPrefs.GetInt("TopGunUpgrade6") + "UpgradeAmount"));
			SetAllTotalCoinTextsOfPanels();

			if (PlayerPrefs.GetInt("TopGunUpgrade6") < 10)
			{
				PlayerPrefs.SetInt("TopGunUpgrade6", PlayerPrefs.GetInt("TopGunUpgrade6") + 1);
				// Example: going from step 9 to 10 reads "MainTopGun610UpgradeAmount", the price
				// of the final, maxing step.
				TopGunUpgradeBtnText6.text = PlayerPrefs.GetInt("MainTopGun6" + PlayerPrefs.GetInt("TopGunUpgrade6") + "UpgradeAmount").ToString();

				PlayerPrefs.SetFloat("TopGunLevel6", PlayerPrefs.GetFloat("TopGunLevel6") + 0.1f);
			}
			else if (PlayerPrefs.GetInt("TopGunUpgrade6") == 10)
			{
				// The float is pinned to 1 here because the earlier additions may leave it
				// slightly off 1.
				PlayerPrefs.SetFloat("TopGunLevel6", 1);
				PlayerPrefs.SetInt("TopGunUpgrade6", 11);
				BackFromSubMenu("SubMenuTopGun");
			}

			TopGunLevelFillImage6.fillAmount = PlayerPrefs.GetFloat("TopGunLevel6");
			SubTopGunLevelFillImage6.fillAmount = PlayerPrefs.GetFloat("TopGunLevel6");
		}	

		Analytics.CustomEvent("TopGunUpgrade6", null);
	}

	/// <summary>
	/// Follows the same flow with keys built around 7. Because the counter and the level are
	/// separate keys, both must be edited together to keep them consistent.
	/// </summary>
	public void TopGunUpgrade7()
	{
		if (PlayerPrefs.GetInt("TotalCoins") >= PlayerPrefs.GetInt("MainTopGun7" + PlayerPrefs.GetInt("TopGunUpgrade7") + "UpgradeAmount"))
		{
			PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") - PlayerPrefs.GetInt("MainTopGun7" + PlayerPrefs.GetInt("TopGunUpgrade7") + "UpgradeAmount"));
			SetAllTotalCoinTextsOfPanels();

			if (PlayerPrefs.GetInt("TopGunUpgrade7") < 10)
			{
				PlayerPrefs.SetInt("TopGunUpgrade7", PlayerPrefs.GetInt("TopGunUpgrade7") + 1);
				// The new text is the price for the next call. Nothing updates this text when the
				// weapon reaches step 11.
				TopGunUpgradeBtnText7.text = PlayerPrefs.GetInt("MainTopGun7" + PlayerPrefs.GetInt("TopGunUpgrade7") + "UpgradeAmount").ToString();

				PlayerPrefs.SetFloat("TopGunLevel7", PlayerPrefs.GetFloat("TopGunLevel7") + 0.1f);
			}
			else if (PlayerPrefs.GetInt("TopGunUpgrade7") == 10)
			{
				PlayerPrefs.SetFloat("TopGunLevel7", 1);
				PlayerPrefs.SetInt("TopGunUpgrade7", 11);
				BackFromSubMenu("SubMenuTopGun");
			}

			TopGunLevelFillImage7.fillAmount = PlayerPrefs.GetFloat("TopGunLevel7");
			SubTopGunLevelFillImage7.fillAmount = PlayerPrefs.GetFloat("TopGunLevel7");
		}	

		Analytics.CustomEvent("TopGunUpgrade7", null);
	}

	/// <summary>
	/// Follows the same flow with keys built around 8.
	/// </summary>
	public void TopGunUpgrade8()
	{
		if (PlayerPrefs.GetInt("TotalCoins") >= PlayerPrefs.GetInt("MainTopGun8" + PlayerPrefs.GetInt("TopGunUpgrade8") + "UpgradeAmount"))
		{
			PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") - PlayerPrefs.GetInt("MainTopGun8" + PlayerPrefs.GetInt("TopGunUpgrade8") + "UpgradeAmount"));
			SetAllTotalCoinTextsOfPanels();

			// The counter value read here is the one from before the increment below, so a counter
			// at 9 takes this branch and ends at 10.
			if (PlayerPrefs.GetInt("TopGunUpgrade8") < 10)
			{
				PlayerPrefs.SetInt("TopGunUpgrade8", PlayerPrefs.GetInt("TopGunUpgrade8") + 1);
				TopGunUpgradeBtnText8.text = PlayerPrefs.GetInt("MainTopGun8" + PlayerPrefs.GetInt("TopGunUpgrade8") + "UpgradeAmount").ToString();

				PlayerPrefs.SetFloat("TopGunLevel8", PlayerPrefs.GetFloat("TopGunLevel8") + 0.1f);
			}
			else if (PlayerPrefs.GetInt("TopGunUpgrade8") == 10)
			{
				PlayerPrefs.SetFloat("TopGunLevel8", 1);
				PlayerPrefs.SetInt("TopGunUpgrade8", 11);
				// Closes the top gun submenu only after the counter and level are saved, so the
				// maxed state is already stored when the menu changes.
				BackFromSubMenu("SubMenuTopGun");
			}

			TopGunLevelFillImage8.fillAmount = PlayerPrefs.GetFloat("TopGunLevel8");
			SubTopGunLevelFillImage8.fillAmount = PlayerPrefs.GetFloat("TopGunLevel8");
		}	

		Analytics.CustomEvent("TopGunUpgrade8", null);
	}

	/// <summary>
	/// Follows the same flow with keys built around 9.
	/// </summary>
	public void TopGunUpgrade9()
	{
		if (PlayerPrefs.GetInt("TotalCoins") >= PlayerPrefs.GetInt("MainTopGun9" + PlayerPrefs.GetInt("TopGunUpgrade9") + "UpgradeAmount"))
		{
			PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") - PlayerPrefs.GetInt("MainTopGun9" + PlayerPrefs.GetInt("TopGunUpgrade9") + "UpgradeAmount"));
			SetAllTotalCoinTextsOfPanels();

			if (PlayerPrefs.GetInt("TopGunUpgrade9") < 10)
			{
				PlayerPrefs.SetInt("TopGunUpgrade9", PlayerPrefs.GetInt("TopGunUpgrade9") + 1);
				TopGunUpgradeBtnText9.text = PlayerPrefs.GetInt("MainTopGun9" + PlayerPrefs.GetInt("TopGunUpgrade9") + "UpgradeAmount").ToString();

				PlayerPrefs.SetFloat("TopGunLevel9", PlayerPrefs.GetFloat("TopGunLevel9") + 0.1f);
			}
			else if (PlayerPrefs.GetInt("TopGunUpgrade9") == 10)
			{
				PlayerPrefs.SetFloat("TopGunLevel9", 1);
				PlayerPrefs.SetInt("TopGunUpgrade9", 11);
				BackFromSubMenu("SubMenuTopGun");
			}

			// Image.fillAmount accepts 0 to 1, which matches the range the level float is kept in
			// by this method.
			TopGunLevelFillImage9.fillAmount = PlayerPrefs.GetFloat("TopGunLevel9");
			SubTopGunLevelFillImage9.fillAmount = PlayerPrefs.GetFloat("TopGunLevel9");
		}	

		Analytics.CustomEvent("TopGunUpgrade9", null);
	}

	/// <summary>
	/// Follows the same flow with keys built around 10. Two-digit weapon numbers are followed
	/// directly by the counter.
	/// </summary>
	public void TopGunUpgrade10()
	{
		// Example: at step 1 this reads "MainTopGun101UpgradeAmount", and at step 10 it reads
		// "MainTopGun1010UpgradeAmount".
		if (PlayerPrefs.GetInt("TotalCoins") >= PlayerPrefs.GetInt("MainTopGun10" + PlayerPrefs.GetInt("TopGunUpgrade10") + "UpgradeAmount"))
		{
			PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") - PlayerPrefs.GetInt("MainTopGun10" + PlayerPrefs.GetInt("TopGunUpgrade10") + "UpgradeAmount"));
			SetAllTotalCoinTextsOfPanels();

			if (PlayerPrefs.GetInt("TopGunUpgrade10") < 10)
			{
				PlayerPrefs.SetInt("TopGunUpgrade10", PlayerPrefs.GetInt("TopGunUpgrade10") + 1);
				TopGunUpgradeBtnText10.text = PlayerPrefs.GetInt("MainTopGun10" + PlayerPrefs.GetInt("TopGunUpgrade10") + "UpgradeAmount").ToString();

				PlayerPrefs.SetFloat("TopGunLevel10", PlayerPrefs.GetFloat("TopGunLevel10") + 0.1f);
			}
			else if (PlayerPrefs.GetInt("TopGunUpgrade10") == 10)
			{
				PlayerPrefs.SetFloat("TopGunLevel10", 1);
				PlayerPrefs.SetInt("TopGunUpgrade10", 11);
				BackFromSubMenu("SubMenuTopGun");
			}

			TopGunLevelFillImage10.fillAmount = PlayerPrefs.GetFloat("TopGunLevel10");
			SubTopGunLevelFillImage10.fillAmount = PlayerPrefs.GetFloat("TopGunLevel10");
		}	

		Analytics.CustomEvent("TopGunUpgrade10", null);
	}

	/// <summary>
	/// Follows the same flow with keys built around 11.
	/// </summary>
	public void TopGunUpgrade11()
	{
		if (PlayerPrefs.GetInt("TotalCoins") >= PlayerPrefs.GetInt("MainTopGun11" + PlayerPrefs.GetInt("TopGunUpgrade11") + "UpgradeAmount"))
		{
			PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") - PlayerPrefs.GetInt("MainTopGun11" + PlayerPrefs.GetInt("TopGunUpgrade11") + "UpgradeAmount"));
			SetAllTotalCoinTextsOfPanels();

			if (PlayerPrefs.GetInt("TopGunUpgrade11") < 10)
			{
				// Going from step 0 to 1 means the button then shows the value of
				// "MainTopGun111UpgradeAmount".
				PlayerPrefs.SetInt("TopGunUpgrade11", PlayerPrefs.GetInt("TopGunUpgrade11") + 1);
				TopGunUpgradeBtnText11.text = PlayerPrefs.GetInt("MainTopGun11" + PlayerPrefs.GetInt("TopGunUpgrade11") + "UpgradeAmount").ToString();

				PlayerPrefs.SetFloat("TopGunLevel11", PlayerPrefs.GetFloat("TopGunLevel11") + 0.1f);
			}
			else if (PlayerPrefs.GetInt("TopGunUpgrade11") == 10)
			{
				PlayerPrefs.SetFloat("TopGunLevel11", 1);
				PlayerPrefs.SetInt("TopGunUpgrade11", 11);
				BackFromSubMenu("SubMenuTopGun");
			}

			TopGunLevelFillImage11.fillAmount = PlayerPrefs.GetFloat("TopGunLevel11");
			SubTopGunLevelFillImage11.fillAmount = PlayerPrefs.GetFloat("TopGunLevel11");
		}	

		Analytics.CustomEvent("TopGunUpgrade11", null);
	}

	/// <summary>
	/// Follows the same flow with keys built around 12.
	/// </summary>
	public void TopGunUpgrade12()
	{
		if (PlayerPrefs.GetInt("TotalCoins") >= PlayerPrefs.GetInt("MainTopGun12" + PlayerPrefs.GetInt("TopGunUpgrade12") + "UpgradeAmount"))
		{
			PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") - PlayerPrefs.GetInt("MainTopGun12" + PlayerPrefs.GetInt("TopGunUpgrade12") + "UpgradeAmount"));
			SetAllTotalCoinTextsOfPanels();

			if (PlayerPrefs.GetInt("TopGunUpgrade12") < 10)
			{
				// Incrementing by one per affordable call means ten calls move the counter from 0
				// to 10, and the eleventh maxes it.
				PlayerPrefs.SetInt("TopGunUpgrade12", PlayerPrefs.GetInt("TopGunUpgrade12") + 1);
				TopGunUpgradeBtnText12.text = PlayerPrefs.GetInt("MainTopGun12" + PlayerPrefs.GetInt("TopGunUpgrade12") + "UpgradeAmount").ToString();

				PlayerPrefs.SetFloat("TopGunLevel12", PlayerPrefs.GetFloat("TopGunLevel12") + 0.1f);
			}
			else if (PlayerPrefs.GetInt("TopGunUpgrade12") == 10)
			{
				PlayerPrefs.SetFloat("TopGunLevel12", 1);
				PlayerPrefs.SetInt("TopGunUpgrade12", 11);
				BackFromSubMenu("SubMenuTopGun");
			}

			TopGunLevelFillImage12.fillAmount = PlayerPrefs.GetFloat("TopGunLevel12");
			SubTopGunLevelFillImage12.fillAmount = PlayerPrefs.GetFloat("TopGunLevel12");
		}	

		Analytics.CustomEvent("TopGunUpgrade12", null);
	}

	/// <summary>
	/// Follows the same flow with keys built around 13.
	/// </summary>
	public void TopGunUpgrade13()
	{
		if (PlayerPrefs.GetInt("TotalCoins") >= PlayerPrefs.GetInt("MainTopGun13" + PlayerPrefs.GetInt("TopGunUpgrade13") + "UpgradeAmount"))
		{
			PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") - PlayerPrefs.GetInt("MainTopGun13" + PlayerPrefs.GetInt("TopGunUpgrade13") + "UpgradeAmount"));
			SetAllTotalCoinTextsOfPanels();

			if (PlayerPrefs.GetInt("TopGunUpgrade13") < 10)
			{
				PlayerPrefs.SetInt("TopGunUpgrade13", PlayerPrefs.GetInt("TopGunUpgrade13") + 1);
				TopGunUpgradeBtnText13.text = PlayerPrefs.GetInt("MainTopGun13" + PlayerPrefs.GetInt("TopGunUpgrade13") + "UpgradeAmount").ToString();

				PlayerPrefs.SetFloat("TopGunLevel13", PlayerPrefs.GetFloat("TopGunLevel13") + 0.1f);
			}
			else if (PlayerPrefs.GetInt("TopGunUpgrade13") == 10)
			{
				PlayerPrefs.SetFloat("TopGunLevel13", 1);
				PlayerPrefs.SetInt("TopGunUpgrade13", 11);
				// Maxing any top gun, including this one, returns from the same "SubMenuTopGun"
				// name.
				BackFromSubMenu("SubMenuTopGun");
			}

			TopGunLevelFillImage13.fillAmount = PlayerPrefs.GetFloat("TopGunLevel13");
			SubTopGunLevelFillImage13.fillAmount = PlayerPrefs.GetFloat("TopGunLevel13");
		}	

		Analytics.CustomEvent("TopGunUpgrade13", null);
	}

	/// <summary>
	/// Follows the same flow with keys built around 14, the last top gun handled here.
	/// </summary>
	public void TopGunUpgrade14()
	{
		if (PlayerPrefs.GetInt("TotalCoins") >= PlayerPrefs.GetInt("MainTopGun14" + PlayerPrefs.GetInt("TopGunUpgrade14") + "UpgradeAmount"))
		{
			PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") - PlayerPrefs.GetInt("MainTopGun14" + PlayerPrefs.GetInt("TopGunUpgrade14") + "UpgradeAmount"));
			SetAllTotalCoinTextsOfPanels();

			if (PlayerPrefs.GetInt("TopGunUpgrade14") < 10)
			{
				PlayerPrefs.SetInt("TopGunUpgrade14", PlayerPrefs.GetInt("TopGunUpgrade14") + 1);
				TopGunUpgradeBtnText14.text = PlayerPrefs.GetInt("MainTopGun14" + PlayerPrefs.GetInt("TopGunUpgrade14") + "UpgradeAmount").ToString();

				PlayerPrefs.SetFloat("TopGunLevel14", PlayerPrefs.GetFloat("TopGunLevel14") + 0.1f);
			}
			else if (PlayerPrefs.GetInt("TopGunUpgrade14") == 10)
			{
				PlayerPrefs.SetFloat("TopGunLevel14", 1);
				PlayerPrefs.SetInt("TopGunUpgrade14", 11);
				BackFromSubMenu("SubMenuTopGun");
			}

			TopGunLevelFillImage14.fillAmount = PlayerPrefs.GetFloat("TopGunLevel14");
			SubTopGunLevelFillImage14.fillAmount = PlayerPrefs.GetFloat("TopGunLevel14");
		}	

		// Each event name matches its method name, so every weapon's calls are tallied separately.
		Analytics.CustomEvent("TopGunUpgrade14", null);
	}

	/// <summary>
	/// Side weapon 1 uses keys with no number: "MainSideWeapon", "MainSideWeaponUpgrade" and
	/// "SideWeaponLevel".
	/// </summary>
	public void SideGunUpgrade1()
	{
		// Example: at step 2 the price is read from "MainSideWeapon2UpgradeAmount".
		if (PlayerPrefs.GetInt("TotalCoins") >= PlayerPrefs.GetInt("MainSideWeapon" + PlayerPrefs.GetInt("MainSideWeaponUpgrade") + "UpgradeAmount"))
		{
			PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") - PlayerPrefs.GetInt("MainSideWeapon" + PlayerPrefs.GetInt("MainSideWeaponUpgrade") + "UpgradeAmount"));
			SetAllTotalCoinTextsOfPanels();

			if (PlayerPrefs.GetInt("MainSideWeaponUpgrade") < 10)
			{
				PlayerPrefs.SetInt("MainSideWeaponUpgrade", PlayerPrefs.GetInt("MainSideWeaponUpgrade") + 1);
				// Writes to SideWeaponUpgradeBtnText, which has no number, matching this weapon's
				// unnumbered keys.
				SideWeaponUpgradeBtnText.text = PlayerPrefs.GetInt("MainSideWeapon" + PlayerPrefs.GetInt("MainSideWeaponUpgrade") + "UpgradeAmount").ToString();

				PlayerPrefs.SetFloat("SideWeaponLevel", PlayerPrefs.GetFloat("SideWeaponLevel") + 0.1f);
			}
			else if (PlayerPrefs.GetInt("MainSideWeaponUpgrade") == 10)
			{
				PlayerPrefs.SetFloat("SideWeaponLevel", 1);
				PlayerPrefs.SetInt("MainSideWeaponUpgrade", 11);
				// Side weapons return from "SubMenuSideWeapon" rather than the top gun submenu.
				BackFromSubMenu("SubMenuSideWeapon");
			}

			SideWeaponLevelFillImage.fillAmount = PlayerPrefs.GetFloat("SideWeaponLevel");
			SubSideWeaponLevelFillImage.fillAmount = PlayerPrefs.GetFloat("SideWeaponLevel");
		}	

		Analytics.CustomEvent("SideGunUpgrade1", null);
	}

	/// <summary>
	/// Follows the side weapon flow with keys built around 2.
	/// </summary>
	public void SideGunUpgrade2()
	{
		// The counter follows the 2 directly: at step 3 the key is
		// "MainSideWeapon23UpgradeAmount". Side weapon 1 would read that key only at step 23, and
		// these methods stop counters at 11.
		if (PlayerPrefs.GetInt("TotalCoins") >= PlayerPrefs.GetInt("MainSideWeapon2" + PlayerPrefs.GetInt("MainSideWeaponUpgrade2") + "UpgradeAmount"))
		{
			PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") - PlayerPrefs.GetInt("MainSideWeapon2" + PlayerPrefs.GetInt("MainSideWeaponUpgrade2") + "UpgradeAmount"));
			SetAllTotalCoinTextsOfPanels();

			if (PlayerPrefs.GetInt("MainSideWeaponUpgrade2") < 10)
			{
				PlayerPrefs.SetInt("MainSideWeaponUpgrade2", PlayerPrefs.GetInt("MainSideWeaponUpgrade2") + 1);
				SideWeaponUpgradeBtnText2.text = PlayerPrefs.GetInt("MainSideWeapon2" + PlayerPrefs.GetInt("MainSideWeaponUpgrade2") + "UpgradeAmount").ToString();

				// The level key gets the same numeric suffix as the counter and button text for
				// this weapon.
				PlayerPrefs.SetFloat("SideWeaponLevel2", PlayerPrefs.GetFloat("SideWeaponLevel2") + 0.1f);
			}
			else if (PlayerPrefs.GetInt("MainSideWeaponUpgrade2") == 10)
			{
				PlayerPrefs.SetFloat("SideWeaponLevel2", 1);
				PlayerPrefs.SetInt("MainSideWeaponUpgrade2", 11);
				BackFromSubMenu("SubMenuSideWeapon");
			}

			SideWeaponLevelFillImage2.fillAmount = PlayerPrefs.GetFloat("SideWeaponLevel2");
			SubSideWeaponLevelFillImage2.fillAmount = PlayerPrefs.GetFloat("SideWeaponLevel2");
		}	

		Analytics.CustomEvent("SideGunUpgrade2", null);
	}

	/// <summary>
	/// Follows the side weapon flow with keys built around 3.
	/// </summary>
	public void SideGunUpgrade3()
	{
		if (PlayerPrefs.GetInt("TotalCoins") >= PlayerPrefs.GetInt("MainSideWeapon3" + PlayerPrefs.GetInt("MainSideWeaponUpgrade3") + "UpgradeAmount"))
		{
			PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") - PlayerPrefs.GetInt("MainSideWeapon3" + PlayerPrefs.GetInt("MainSideWeaponUpgrade3") + "UpgradeAmount"));
			SetAllTotalCoinTextsOfPanels();

			if (PlayerPrefs.GetInt("MainSideWeaponUpgrade3") < 10)
			{
				PlayerPrefs.SetInt("MainSideWeaponUpgrade3", PlayerPrefs.GetInt("MainSideWeaponUpgrade3") + 1);
				// The displayed price is re-read after the increment, as in the other methods.
				SideWeaponUpgradeBtnText3.text = PlayerPrefs.GetInt("MainSideWeapon3" + PlayerPrefs.GetInt("MainSideWeaponUpgrade3") + "UpgradeAmount").ToString();

				PlayerPrefs.SetFloat("SideWeaponLevel3", PlayerPrefs.GetFloat("SideWeaponLevel3") + 0.1f);
			}
			else if (PlayerPrefs.GetInt("MainSideWeaponUpgrade3") == 10)
			{
				PlayerPrefs.SetFloat("SideWeaponLevel3", 1);
				PlayerPrefs.SetInt("MainSideWeaponUpgrade3", 11);
				// Reached only when the counter is exactly 10, after coins for that step were
				// already taken.
				BackFromSubMenu("SubMenuSideWeapon");
			}

			SideWeaponLevelFillImage3.fillAmount = PlayerPrefs.GetFloat("SideWeaponLevel3");
			SubSideWeaponLevelFillImage3.fillAmount = PlayerPrefs.GetFloat("SideWeaponLevel3");
		}	

		// Like the others, this event fires whether or not the coin check passed.
		Analytics.CustomEvent("SideGunUpgrade3", null);
	}
}
