/*
 * Handles taps on the garage's top-gun, armour and paint buttons for the car currently on display.
 * Depending on PlayerPrefs, a tap opens an upgrade sub-menu, shows a purchase or unlock panel, or
 * only plays a sound. The top-gun handlers check three things in order: the car is bought (its
 * "CarNumber{n}Selected" string is "Yes"), the numbered top-gun slot is unlocked, and the slot's
 * stored level is 10 or less. The armour handlers skip the unlock step, and OnArmorClick also
 * skips the bought check. All handlers index per-car arrays with CurrentCarShowing minus one, and
 * every handler except OnPaintClick logs an analytics event named after itself.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.EventSystems;

public partial class MainUi : MonoBehaviour {
	/// <summary>
	/// Checks whether the car is bought before the fourth top-gun slot is considered. For example,
	/// with CurrentCarShowing at 3 the key read is "CarNumber3Selected". A missing key returns
	/// PlayerPrefs' default empty string, which is not "Yes", so a car with nothing saved lands in
	/// the purchase branch.
	/// </summary>
	public void OnTopGunClick4 () {
		if (PlayerPrefs.GetString ("CarNumber" + CurrentCarShowing.ToString () + "Selected").Equals ("Yes")) {
			// Only a stored "Yes" counts as unlocked. A slot whose key was never written behaves
			// as locked and shows topGunUnlockPanel, and no sound plays on that path.
			if (PlayerPrefs.GetString ("IsTopGunUpgraded4").Equals ("Yes")) {
				// GetInt returns 0 for an absent key, so an unlocked slot with no saved level
				// still passes and opens the sub-menu. Levels 0 through 10 open it, and 11 or more
				// fall to the else branch.
				if (PlayerPrefs.GetInt ("TopGunUpgrade4") <= 10) {
					// Converts the 1-based CurrentCarShowing to a 0-based index, so car 1 uses
					// element 0. A value of 0, or one larger than the array length, throws
					// IndexOutOfRangeException here, before any control has been hidden.
					Upgrades [CurrentCarShowing - 1].SetActive (false);
					// The test-drive, car and navigation buttons and the swipe object are
					// deactivated so they cannot be used behind the sub-menu. Nothing in this
					// handler reactivates them.
					testDriveButton.SetActive (false);
					carButton.SetActive (false);
					UpCarButton.SetActive (false);
					DownCarButton.SetActive (false);
					CarSwipeScript.SetActive (false);
					// The sub-menu is indexed by the car on display, not by this handler's slot
					// number. Every top-gun handler therefore opens the same SubTopGunUpgrade
					// element for a given car.
					SubTopGunUpgrade [CurrentCarShowing - 1].SetActive (true);
				} else {
					// A level above 10 lands here. The audio source's clip is replaced with
					// BuyClip and played, and no panel opens.
					BuyOrNOtAudioSource.clip = BuyClip;
					BuyOrNOtAudioSource.Play ();
				}
			} else {
				topGunUnlockPanel.SetActive (true);
			}
		} else {
			// For an unbought car the purchase panel opens and NotBuyClip plays. The slot's unlock
			// and level keys are not read on this path.
			CarBuyPanel.SetActive (true);
			BuyOrNOtAudioSource.clip = NotBuyClip;
			BuyOrNOtAudioSource.Play ();
		}
		// This runs after whichever branch was taken, so refusals are recorded as well as
		// successful opens. The event carries only its name and no parameters.
		UnityEngine.Analytics.Analytics.CustomEvent ("OnTopGunClick4", null);
	}
	/// <summary>
	/// Applies the same three-step gate as OnTopGunClick4 but reads the slot-5 keys
	/// "IsTopGunUpgraded5" and "TopGunUpgrade5". Only those key names and the event name differ.
	/// </summary>
	public void OnTopGunClick5 () {
		if (PlayerPrefs.GetString ("CarNumber" + CurrentCarShowing.ToString () + "Selected").Equals ("Yes")) {
			if (PlayerPrefs.GetString ("IsTopGunUpgraded5").Equals ("Yes")) {
				// The comparison is inclusive, so a stored level of exactly 10 still opens the
				// sub-menu. 11 is the first value that only plays BuyClip.
				if (PlayerPrefs.GetInt ("TopGunUpgrade5") <= 10) {
					Upgrades [CurrentCarShowing - 1].SetActive (false);
					testDriveButton.SetActive (false);
					carButton.SetActive (false);
					UpCarButton.SetActive (false);
					DownCarButton.SetActive (false);
					CarSwipeScript.SetActive (false);
					SubTopGunUpgrade [CurrentCarShowing - 1].SetActive (true);
				} else {
					BuyOrNOtAudioSource.clip = BuyClip;
					BuyOrNOtAudioSource.Play ();
				}
			} else {
				// On this path the car is bought but the slot is locked, so only the unlock panel
				// is shown. The car's upgrade panel stays visible because nothing is hidden here.
				topGunUnlockPanel.SetActive (true);
			}
		} else {
			CarBuyPanel.SetActive (true);
			BuyOrNOtAudioSource.clip = NotBuyClip;
			BuyOrNOtAudioSource.Play ();
		}
		UnityEngine.Analytics.Analytics.CustomEvent ("OnTopGunClick5", null);
	}
	/// <summary>
	/// Handles slot 6 with the same gate. The car key is rebuilt from CurrentCarShowing on every
	/// tap, so the result follows whichever car is showing at that moment.
	/// </summary>
	public void OnTopGunClick6 () {
		if (PlayerPrefs.GetString ("CarNumber" + CurrentCarShowing.ToString () + "Selected").Equals ("Yes")) {
			if (PlayerPrefs.GetString ("IsTopGunUpgraded6").Equals ("Yes")) {
				// For example, with "TopGunUpgrade6" saved as 7, the test 7 <= 10 holds and the
				// current car's top-gun sub-menu opens.
				if (PlayerPrefs.GetInt ("TopGunUpgrade6") <= 10) {
					Upgrades [CurrentCarShowing - 1].SetActive (false);
					testDriveButton.SetActive (false);
					carButton.SetActive (false);
					UpCarButton.SetActive (false);
					DownCarButton.SetActive (false);
					CarSwipeScript.SetActive (false);
					SubTopGunUpgrade [CurrentCarShowing - 1].SetActive (true);
				} else {
					// With "TopGunUpgrade6" saved as 12, this path runs instead and only BuyClip
					// plays.
					BuyOrNOtAudioSource.clip = BuyClip;
					BuyOrNOtAudioSource.Play ();
				}
			} else {
				topGunUnlockPanel.SetActive (true);
			}
		} else {
			CarBuyPanel.SetActive (true);
			BuyOrNOtAudioSource.clip = NotBuyClip;
			BuyOrNOtAudioSource.Play ();
		}
		UnityEngine.Analytics.Analytics.CustomEvent ("OnTopGunClick6", null);
	}
	/// <summary>
	/// Handles slot 7 with the same branching as the other top-gun handlers, using the "7" keys.
	/// </summary>
	public void OnTopGunClick7 () {
		if (PlayerPrefs.GetString ("CarNumber" + CurrentCarShowing.ToString () + "Selected").Equals ("Yes")) {
			if (PlayerPrefs.GetString ("IsTopGunUpgraded7").Equals ("Yes")) {
				// The level is read from PlayerPrefs on each tap, so a value saved between taps
				// takes effect on the next tap without any cached copy here.
				if (PlayerPrefs.GetInt ("TopGunUpgrade7") <= 10) {
					Upgrades [CurrentCarShowing - 1].SetActive (false);
					testDriveButton.SetActive (false);
					carButton.SetActive (false);
					UpCarButton.SetActive (false);
					DownCarButton.SetActive (false);
					CarSwipeScript.SetActive (false);
					SubTopGunUpgrade [CurrentCarShowing - 1].SetActive (true);
				} else {
					BuyOrNOtAudioSource.clip = BuyClip;
					BuyOrNOtAudioSource.Play ();
				}
			} else {
				topGunUnlockPanel.SetActive (true);
			}
		} else {
			// The purchase panel opens on top of the current screen, and the garage controls are
			// left as they were.
			CarBuyPanel.SetActive (true);
			BuyOrNOtAudioSource.clip = NotBuyClip;
			BuyOrNOtAudioSource.Play ();
		}
		UnityEngine.Analytics.Analytics.CustomEvent ("OnTopGunClick7", null);
	}
	/// <summary>
	/// Handles slot 8 using the "8" keys, in the same order: bought, then unlocked, then level.
	/// </summary>
	public void OnTopGunClick8 () {
		if (PlayerPrefs.GetString ("CarNumber" + CurrentCarShowing.ToString () + "Selected").Equals ("Yes")) {
			if (PlayerPrefs.GetString ("IsTopGunUpgraded8").Equals ("Yes")) {
				if (PlayerPrefs.GetInt ("TopGunUpgrade8") <= 10) {
					Upgrades [CurrentCarShowing - 1].SetActive (false);
					testDriveButton.SetActive (false);
					carButton.SetActive (false);
					UpCarButton.SetActive (false);
					DownCarButton.SetActive (false);
					CarSwipeScript.SetActive (false);
					// Only this car's element of SubTopGunUpgrade is activated. Other cars'
					// sub-menus are not touched.
					SubTopGunUpgrade [CurrentCarShowing - 1].SetActive (true);
				} else {
					BuyOrNOtAudioSource.clip = BuyClip;
					BuyOrNOtAudioSource.Play ();
				}
			} else {
				topGunUnlockPanel.SetActive (true);
			}
		} else {
			CarBuyPanel.SetActive (true);
			BuyOrNOtAudioSource.clip = NotBuyClip;
			BuyOrNOtAudioSource.Play ();
		}
		UnityEngine.Analytics.Analytics.CustomEvent ("OnTopGunClick8", null);
	}
	/// <summary>
	/// Handles slot 9, reading "IsTopGunUpgraded9" and "TopGunUpgrade9".
	/// </summary>
	public void OnTopGunClick9 () {
		if (PlayerPrefs.GetString ("CarNumber" + CurrentCarShowing.ToString () + "Selected").Equals ("Yes")) {
			// string.Equals is an exact, case-sensitive comparison here, so a saved "yes" or "Yes
			// " counts as locked.
			if (PlayerPrefs.GetString ("IsTopGunUpgraded9").Equals ("Yes")) {
				if (PlayerPrefs.GetInt ("TopGunUpgrade9") <= 10) {
					Upgrades [CurrentCarShowing - 1].SetActive (false);
					testDriveButton.SetActive (false);
					carButton.SetActive (false);
					UpCarButton.SetActive (false);
					DownCarButton.SetActive (false);
					CarSwipeScript.SetActive (false);
					SubTopGunUpgrade [CurrentCarShowing - 1].SetActive (true);
				} else {
					BuyOrNOtAudioSource.clip = BuyClip;
					BuyOrNOtAudioSource.Play ();
				}
			} else {
				topGunUnlockPanel.SetActive (true);
			}
		} else {
			CarBuyPanel.SetActive (true);
			BuyOrNOtAudioSource.clip = NotBuyClip;
			BuyOrNOtAudioSource.Play ();
		}
		UnityEngine.Analytics.Analytics.CustomEvent ("OnTopGunClick9", null);
	}
	/// <summary>
	/// Handles slot 10. The event sent at the end is named "OnTopGunClick10", so each slot's taps
	/// are counted under separate names.
	/// </summary>
	public void OnTopGunClick10 () {
		if (PlayerPrefs.GetString ("CarNumber" + CurrentCarShowing.ToString () + "Selected").Equals ("Yes")) {
			if (PlayerPrefs.GetString ("IsTopGunUpgraded10").Equals ("Yes")) {
				if (PlayerPrefs.GetInt ("TopGunUpgrade10") <= 10) {
					Upgrades [CurrentCarShowing - 1].SetActive (false);
					testDriveButton.SetActive (false);
					carButton.SetActive (false);
					UpCarButton.SetActive (false);
					DownCarButton.SetActive (false);
					CarSwipeScript.SetActive (false);
					SubTopGunUpgrade [CurrentCarShowing - 1].SetActive (true);
				} else {
					BuyOrNOtAudioSource.clip = BuyClip;
					BuyOrNOtAudioSource.Play ();
				}
			} else {
				topGunUnlockPanel.SetActive (true);
			}
		} else {
			CarBuyPanel.SetActive (true);
			BuyOrNOtAudioSource.clip = NotBuyClip;
			BuyOrNOtAudioSource.Play ();
		}
		UnityEngine.Analytics.Analytics.CustomEvent ("OnTopGunClick10", null);
	}
	/// <summary>
	/// Handles slot 11 with the same flow, using the "11" keys.
	/// </summary>
	public void OnTopGunClick11 () {
		if (PlayerPrefs.GetString ("CarNumber" + CurrentCarShowing.ToString () + "Selected").Equals ("Yes")) {
			if (PlayerPrefs.GetString ("IsTopGunUpgraded11").Equals ("Yes")) {
				if (PlayerPrefs.GetInt ("TopGunUpgrade11") <= 10) {
					Upgrades [CurrentCarShowing - 1].SetActive (false);
					testDriveButton.SetActive (false);
					carButton.SetActive (false);
					UpCarButton.SetActive (false);
					DownCarButton.SetActive (false);
					CarSwipeScript.SetActive (false);
					SubTopGunUpgrade [CurrentCarShowing - 1].SetActive (true);
				} else {
					BuyOrNOtAudioSource.clip = BuyClip;
					BuyOrNOtAudioSource.Play ();
				}
			} else {
				topGunUnlockPanel.SetActive (true);
			}
		} else {
			CarBuyPanel.SetActive (true);
			BuyOrNOtAudioSource.clip = NotBuyClip;
			BuyOrNOtAudioSource.Play ();
		}
		UnityEngine.Analytics.Analytics.CustomEvent ("OnTopGunClick11", null);
	}
	/// <summary>
	/// Handles slot 12 with the same flow, using the "12" keys.
	/// </summary>
	public void OnTopGunClick12 () {
		if (PlayerPrefs.GetString ("CarNumber" + CurrentCarShowing.ToString () + "Selected").Equals ("Yes")) {
			if (PlayerPrefs.GetString ("IsTopGunUpgraded12").Equals ("Yes")) {
				if (PlayerPrefs.GetInt ("TopGunUpgrade12") <= 10) {
					Upgrades [CurrentCarShowing - 1].SetActive (false);
					testDriveButton.SetActive (false);
					carButton.SetActive (false);
					UpCarButton.SetActive (false);
					DownCarButton.SetActive (false);
					CarSwipeScript.SetActive (false);
					SubTopGunUpgrade [CurrentCarShowing - 1].SetActive (true);
				} else {
					BuyOrNOtAudioSource.clip = BuyClip;
					BuyOrNOtAudioSource.Play ();
				}
			} else {
				topGunUnlockPanel.SetActive (true);
			}
		} else {
			CarBuyPanel.SetActive (true);
			BuyOrNOtAudioSource.clip = NotBuyClip;
			BuyOrNOtAudioSource.Play ();
		
		}
		UnityEngine.Analytics.Analytics.CustomEvent ("OnTopGunClick12", null);
	}
	/// <summary>
	/// Handles slot 13 with the same flow, using the "13" keys.
	/// </summary>
	public void OnTopGunClick13 () {
		if (PlayerPrefs.GetString ("CarNumber" + CurrentCarShowing.ToString () + "Selected").Equals ("Yes")) {
			if (PlayerPrefs.GetString ("IsTopGunUpgraded13").Equals ("Yes")) {
				if (PlayerPrefs.GetInt ("TopGunUpgrade13") <= 10) {
					Upgrades [CurrentCarShowing - 1].SetActive (false);
					testDriveButton.SetActive (false);
					carButton.SetActive (false);
					UpCarButton.SetActive (false);
					DownCarButton.SetActive (false);
					CarSwipeScript.SetActive (false);
					SubTopGunUpgrade [CurrentCarShowing - 1].SetActive (true);
				} else {
					BuyOrNOtAudioSource.clip = BuyClip;
					BuyOrNOtAudioSource.Play ();
				}
			} else {
				topGunUnlockPanel.SetActive (true);
			}
		} else {
			CarBuyPanel.SetActive (true);
			BuyOrNOtAudioSource.clip = NotBuyClip;
			BuyOrNOtAudioSource.Play ();
		}
		UnityEngine.Analytics.Analytics.CustomEvent ("OnTopGunClick13", null);
	}
	/// <summary>
	/// Handles slot 14 with the same flow, using the "14" keys. A passing level still opens the
	/// shared SubTopGunUpgrade element for the current car.
	/// </summary>
	public void OnTopGunClick14 () {
		if (PlayerPrefs.GetString ("CarNumber" + CurrentCarShowing.ToString () + "Selected").Equals ("Yes")) {
			if (PlayerPrefs.GetString ("IsTopGunUpgraded14").Equals ("Yes")) {
				if (PlayerPrefs.GetInt ("TopGunUpgrade14") <= 10) {
					Upgrades [CurrentCarShowing - 1].SetActive (false);
					testDriveButton.SetActive (false);
					carButton.SetActive (false);
					UpCarButton.SetActive (false);
					DownCarButton.SetActive (false);
					CarSwipeScript.SetActive (false);
					SubTopGunUpgrade [CurrentCarShowing - 1].SetActive (true);
				} else {
					BuyOrNOtAudioSource.clip = BuyClip;
					BuyOrNOtAudioSource.Play ();
				}
			} else {
				topGunUnlockPanel.SetActive (true);
			}
		} else {
			CarBuyPanel.SetActive (true);
			BuyOrNOtAudioSource.clip = NotBuyClip;
			BuyOrNOtAudioSource.Play ();
		}
		UnityEngine.Analytics.Analytics.CustomEvent ("OnTopGunClick14", null);
	}
	/// <summary>
	/// Handles an armour tap with no bought check. It reads the unsuffixed "CurrentArmorUpgrade"
	/// key, so the level test does not depend on which car is showing, but the panels are still
	/// chosen by CurrentCarShowing - 1.
	/// </summary>
	public void OnArmorClick () {
		// An absent key reads as 0 and opens the armour sub-menu. The purchase panel never appears
		// from this handler.
		if (PlayerPrefs.GetInt ("CurrentArmorUpgrade") <= 10) {
			Upgrades [CurrentCarShowing - 1].SetActive (false);
			testDriveButton.SetActive (false);
			carButton.SetActive (false);
			UpCarButton.SetActive (false);
			DownCarButton.SetActive (false);
			CarSwipeScript.SetActive (false);
			SubMenuArmorUpgrade [CurrentCarShowing - 1].SetActive (true);
		} else if (PlayerPrefs.GetInt ("CurrentArmorUpgrade") >= 10) {
			BuyOrNOtAudioSource.clip = BuyClip;
			BuyOrNOtAudioSource.Play ();
		} else {
			BuyOrNOtAudioSource.clip = NotBuyClip;
			BuyOrNOtAudioSource.Play ();
		}
		// The event is logged under "OnArmorClick" whatever the level was.
		UnityEngine.Analytics.Analytics.CustomEvent ("OnArmorClick", null);
	}
	/// <summary>
	/// Handles the armour button that reads "CurrentArmorUpgrade2". Unlike the top-gun handlers, it
	/// has no unlock step between the bought check and the level check.
	/// </summary>
	public void OnArmorClick2 () {
		// The bought check comes first and the level check is nested inside it. When the car is
		// bought, a level of 10 or below opens the armour screen and a higher level plays the
		// maxed sound; an unbought car gets the purchase panel whatever its armour level.
		if (PlayerPrefs.GetString ("CarNumber" + CurrentCarShowing.ToString () + "Selected").Equals ("Yes")) {
			if (PlayerPrefs.GetInt ("CurrentArmorUpgrade2") <= 10) {
				Upgrades [CurrentCarShowing - 1].SetActive (false);
				testDriveButton.SetActive (false);
				carButton.SetActive (false);
				UpCarButton.SetActive (false);
				DownCarButton.SetActive (false);
				CarSwipeScript.SetActive (false);
				SubMenuArmorUpgrade [CurrentCarShowing - 1].SetActive (true);
			} else if (PlayerPrefs.GetInt ("CurrentArmorUpgrade2") >= 10) {
				BuyOrNOtAudioSource.clip = BuyClip;
				BuyOrNOtAudioSource.Play ();
			}
		} else {
			// For an unbought car the armour level is never read.
			CarBuyPanel.SetActive (true);
			BuyOrNOtAudioSource.clip = NotBuyClip;
			BuyOrNOtAudioSource.Play ();
		}
		UnityEngine.Analytics.Analytics.CustomEvent ("OnArmorClick2", null);
	}
	/// <summary>
	/// Handles the armour button that reads "CurrentArmorUpgrade3", with the same bought-then-level
	/// order as OnArmorClick2.
	/// </summary>
	public void OnArmorClick3 () {
		if (PlayerPrefs.GetString ("CarNumber" + CurrentCarShowing.ToString () + "Selected").Equals ("Yes")) {
			if (PlayerPrefs.GetInt ("CurrentArmorUpgrade3") <= 10) {
				Upgrades [CurrentCarShowing - 1].SetActive (false);
				testDriveButton.SetActive (false);
				carButton.SetActive (false);
				UpCarButton.SetActive (false);
				DownCarButton.SetActive (false);
				CarSwipeScript.SetActive (false);
				// The array element comes from CurrentCarShowing, not from the 3 in the key, so
				// all armour handlers open the same sub-menu for a given car.
				SubMenuArmorUpgrade [CurrentCarShowing - 1].SetActive (true);
			} else if (PlayerPrefs.GetInt ("CurrentArmorUpgrade3") >= 10) {
				BuyOrNOtAudioSource.clip = BuyClip;
				BuyOrNOtAudioSource.Play ();
			}
		} else {
			CarBuyPanel.SetActive (true);
			BuyOrNOtAudioSource.clip = NotBuyClip;
			BuyOrNOtAudioSource.Play ();
		}
		UnityEngine.Analytics.Analytics.CustomEvent ("OnArmorClick3", null);
	}
	/// <summary>
	/// Handles the armour button that reads "CurrentArmorUpgrade4".
	/// </summary>
	public void OnArmorClick4 () {
		if (PlayerPrefs.GetString ("CarNumber" + CurrentCarShowing.ToString () + "Selected").Equals ("Yes")) {
			// For example, with car 2 bought and "CurrentArmorUpgrade4" saved as 4, the test 4 <=
			// 10 holds and element 1 of SubMenuArmorUpgrade opens.
			if (PlayerPrefs.GetInt ("CurrentArmorUpgrade4") <= 10) {
				Upgrades [CurrentCarShowing - 1].SetActive (false);
				testDriveButton.SetActive (false);
				carButton.SetActive (false);
				UpCarButton.SetActive (false);
				DownCarButton.SetActive (false);
				CarSwipeScript.SetActive (false);
				SubMenuArmorUpgrade [CurrentCarShowing - 1].SetActive (true);
			} else if (PlayerPrefs.GetInt ("CurrentArmorUpgrade4") >= 10) {
				BuyOrNOtAudioSource.clip = BuyClip;
				BuyOrNOtAudioSource.Play ();
			}
		} else {
			CarBuyPanel.SetActive (true);
			BuyOrNOtAudioSource.clip = NotBuyClip;
			BuyOrNOtAudioSource.Play ();
		}
		UnityEngine.Analytics.Analytics.CustomEvent ("OnArmorClick4", null);
	}
	/// <summary>
	/// Handles the armour button that reads "CurrentArmorUpgrade5".
	/// </summary>
	public void OnArmorClick5 () {
		if (PlayerPrefs.GetString ("CarNumber" + CurrentCarShowing.ToString () + "Selected").Equals ("Yes")) {
			if (PlayerPrefs.GetInt ("CurrentArmorUpgrade5") <= 10) {
				Upgrades [CurrentCarShowing - 1].SetActive (false);
				testDriveButton.SetActive (false);
				carButton.SetActive (false);
				UpCarButton.SetActive (false);
				DownCarButton.SetActive (false);
				CarSwipeScript.SetActive (false);
				SubMenuArmorUpgrade [CurrentCarShowing - 1].SetActive (true);
			} else if (PlayerPrefs.GetInt ("CurrentArmorUpgrade5") >= 10) {
				// For example, a saved level of 11 skips the first branch and satisfies 11 >= 10,
				// so BuyClip plays and the garage controls stay active.
				BuyOrNOtAudioSource.clip = BuyClip;
				BuyOrNOtAudioSource.Play ();
			}
		} else {
			CarBuyPanel.SetActive (true);
			BuyOrNOtAudioSource.clip = NotBuyClip;
			BuyOrNOtAudioSource.Play ();
		}
		UnityEngine.Analytics.Analytics.CustomEvent ("OnArmorClick5", null);
	}
	/// <summary>
	/// Handles the armour button that reads "CurrentArmorUpgrade6", with the same flow.
	/// </summary>
	public void OnArmorClick6 () {
		if (PlayerPrefs.GetString ("CarNumber" + CurrentCarShowing.ToString () + "Selected").Equals ("Yes")) {
			if (PlayerPrefs.GetInt ("CurrentArmorUpgrade6") <= 10) {
				Upgrades [CurrentCarShowing - 1].SetActive (false);
				testDriveButton.SetActive (false);
				carButton.SetActive (false);
				UpCarButton.SetActive (false);
				DownCarButton.SetActive (false);
				CarSwipeScript.SetActive (false);
				SubMenuArmorUpgrade [CurrentCarShowing - 1].SetActive (true);
			} else if (PlayerPrefs.GetInt ("CurrentArmorUpgrade6") >= 10) {
				BuyOrNOtAudioSource.clip = BuyClip;
				BuyOrNOtAudioSource.Play ();
			}
		} else {
			CarBuyPanel.SetActive (true);
			BuyOrNOtAudioSource.clip = NotBuyClip;
			BuyOrNOtAudioSource.Play ();
		}
		UnityEngine.Analytics.Analytics.CustomEvent ("OnArmorClick6", null);
	}
	/// <summary>
	/// Handles the armour button that reads "CurrentArmorUpgrade7", with the same flow.
	/// </summary>
	public void OnArmorClick7 () {
		if (PlayerPrefs.GetString ("CarNumber" + CurrentCarShowing.ToString () + "Selected").Equals ("Yes")) {
			if (PlayerPrefs.GetInt ("CurrentArmorUpgrade7") <= 10) {
				Upgrades [CurrentCarShowing - 1].SetActive (false);
				testDriveButton.SetActive (false);
				carButton.SetActive (false);
				UpCarButton.SetActive (false);
				DownCarButton.SetActive (false);
				CarSwipeScript.SetActive (false);
				SubMenuArmorUpgrade [CurrentCarShowing - 1].SetActive (true);
			} else if (PlayerPrefs.GetInt ("CurrentArmorUpgrade7") >= 10) {
				BuyOrNOtAudioSource.clip = BuyClip;
				BuyOrNOtAudioSource.Play ();
			}
		} else {
			CarBuyPanel.SetActive (true);
			BuyOrNOtAudioSource.clip = NotBuyClip;
			BuyOrNOtAudioSource.Play ();
		}
		UnityEngine.Analytics.Analytics.CustomEvent ("OnArmorClick7", null);
	}
	/// <summary>
	/// Handles the armour button that reads "CurrentArmorUpgrade8", with the same flow.
	/// </summary>
	public void OnArmorClick8 () {
		if (PlayerPrefs.GetString ("CarNumber" + CurrentCarShowing.ToString () + "Selected").Equals ("Yes")) {
			if (PlayerPrefs.GetInt ("CurrentArmorUpgrade8") <= 10) {
				Upgrades [CurrentCarShowing - 1].SetActive (false);
				testDriveButton.SetActive (false);
				carButton.SetActive (false);
				UpCarButton.SetActive (false);
				DownCarButton.SetActive (false);
				CarSwipeScript.SetActive (false);
				SubMenuArmorUpgrade [CurrentCarShowing - 1].SetActive (true);
			} else if (PlayerPrefs.GetInt ("CurrentArmorUpgrade8") >= 10) {
				BuyOrNOtAudioSource.clip = BuyClip;
				BuyOrNOtAudioSource.Play ();
			}
		} else {
			CarBuyPanel.SetActive (true);
			BuyOrNOtAudioSource.clip = NotBuyClip;
			BuyOrNOtAudioSource.Play ();
		}
		UnityEngine.Analytics.Analytics.CustomEvent ("OnArmorClick8", null);
	}
	/// <summary>
	/// Handles the armour button that reads "CurrentArmorUpgrade9", with the same flow.
	/// </summary>
	public void OnArmorClick9 () {
		if (PlayerPrefs.GetString ("CarNumber" + CurrentCarShowing.ToString () + "Selected").Equals ("Yes")) {
			if (PlayerPrefs.GetInt ("CurrentArmorUpgrade9") <= 10) {
				Upgrades [CurrentCarShowing - 1].SetActive (false);
				testDriveButton.SetActive (false);
				carButton.SetActive (false);
				UpCarButton.SetActive (false);
				DownCarButton.SetActive (false);
				CarSwipeScript.SetActive (false);
				SubMenuArmorUpgrade [CurrentCarShowing - 1].SetActive (true);
			} else if (PlayerPrefs.GetInt ("CurrentArmorUpgrade9") >= 10) {
				BuyOrNOtAudioSource.clip = BuyClip;
				BuyOrNOtAudioSource.Play ();
			}
		} else {
			CarBuyPanel.SetActive (true);
			BuyOrNOtAudioSource.clip = NotBuyClip;
			BuyOrNOtAudioSource.Play ();
		}
		UnityEngine.Analytics.Analytics.CustomEvent ("OnArmorClick9", null);
	}
	/// <summary>
	/// Handles the armour button that reads "CurrentArmorUpgrade10", with the same flow. The event
	/// name at the end is "OnArmorClick10".
	/// </summary>
	public void OnArmorClick10 () {
		if (PlayerPrefs.GetString ("CarNumber" + CurrentCarShowing.ToString () + "Selected").Equals ("Yes")) {
			if (PlayerPrefs.GetInt ("CurrentArmorUpgrade10") <= 10) {
				Upgrades [CurrentCarShowing  - 1].SetActive (false);
				testDriveButton.SetActive (false);
				carButton.SetActive (false);
				UpCarButton.SetActive (false);
				DownCarButton.SetActive (false);
				CarSwipeScript.SetActive (false);
				SubMenuArmorUpgrade [CurrentCarShowing - 1].SetActive (true);
			} else if (PlayerPrefs.GetInt ("CurrentArmorUpgrade10") >= 10) {
				BuyOrNOtAudioSource.clip = BuyClip;
				BuyOrNOtAudioSource.Play ();
			}
		} else {
			CarBuyPanel.SetActive (true);
			BuyOrNOtAudioSource.clip = NotBuyClip;
			BuyOrNOtAudioSource.Play ();
		}
		UnityEngine.Analytics.Analytics.CustomEvent ("OnArmorClick10", null);
	}
	/// <summary>
	/// Handles the armour button that reads "CurrentArmorUpgrade11", with the same flow.
	/// </summary>
	public void OnArmorClick11 () {
		if (PlayerPrefs.GetString ("CarNumber" + CurrentCarShowing.ToString () + "Selected").Equals ("Yes")) {
			if (PlayerPrefs.GetInt ("CurrentArmorUpgrade11") <= 10) {
				Upgrades [CurrentCarShowing - 1].SetActive (false);
				testDriveButton.SetActive (false);
				carButton.SetActive (false);
				UpCarButton.SetActive (false);
				DownCarButton.SetActive (false);
				CarSwipeScript.SetActive (false);
				SubMenuArmorUpgrade [CurrentCarShowing - 1].SetActive (true);
			} else if (PlayerPrefs.GetInt ("CurrentArmorUpgrade11") >= 10) {
				BuyOrNOtAudioSource.clip = BuyClip;
				BuyOrNOtAudioSource.Play ();
			}
		} else {
			CarBuyPanel.SetActive (true);
			BuyOrNOtAudioSource.clip = NotBuyClip;
			BuyOrNOtAudioSource.Play ();
		}
		UnityEngine.Analytics.Analytics.CustomEvent ("OnArmorClick11", null);
	}
	/// <summary>
	/// Handles the armour button that reads "CurrentArmorUpgrade12", with the same flow.
	/// </summary>
	public void OnArmorClick12 () {
		if (PlayerPrefs.GetString ("CarNumber" + CurrentCarShowing.ToString () + "Selected").Equals ("Yes")) {
			if (PlayerPrefs.GetInt ("CurrentArmorUpgrade12") <= 10) {
				Upgrades [CurrentCarShowing - 1].SetActive (false);
				testDriveButton.SetActive (false);
				carButton.SetActive (false);
				UpCarButton.SetActive (false);
				DownCarButton.SetActive (false);
				CarSwipeScript.SetActive (false);
				SubMenuArmorUpgrade [CurrentCarShowing - 1].SetActive (true);
			} else if (PlayerPrefs.GetInt ("CurrentArmorUpgrade12") >= 10) {
				BuyOrNOtAudioSource.clip = BuyClip;
				BuyOrNOtAudioSource.Play ();
			}
		} else {
			CarBuyPanel.SetActive (true);
			BuyOrNOtAudioSource.clip = NotBuyClip;
			BuyOrNOtAudioSource.Play ();
		}
		UnityEngine.Analytics.Analytics.CustomEvent ("OnArmorClick12", null);
	}
	/// <summary>
	/// Handles the armour button that reads "CurrentArmorUpgrade13", with the same flow.
	/// </summary>
	public void OnArmorClick13 () {
		if (PlayerPrefs.GetString ("CarNumber" + CurrentCarShowing.ToString () + "Selected").Equals ("Yes")) {
			if (PlayerPrefs.GetInt ("CurrentArmorUpgrade13") <= 10) {
				Upgrades [CurrentCarShowing - 1].SetActive (false);
				testDriveButton.SetActive (false);
				carButton.SetActive (false);
				UpCarButton.SetActive (false);
				DownCarButton.SetActive (false);
				CarSwipeScript.SetActive (false);
				SubMenuArmorUpgrade [CurrentCarShowing - 1].SetActive (true);
			} else if (PlayerPrefs.GetInt ("CurrentArmorUpgrade13") >= 10) {
				BuyOrNOtAudioSource.clip = BuyClip;
				BuyOrNOtAudioSource.Play ();
			}
		} else {
			CarBuyPanel.SetActive (true);
			BuyOrNOtAudioSource.clip = NotBuyClip;
			BuyOrNOtAudioSource.Play ();
		}
		UnityEngine.Analytics.Analytics.CustomEvent ("OnArmorClick13", null);
	}
	/// <summary>
	/// Handles the armour button that reads "CurrentArmorUpgrade14", with the same flow. It is the
	/// last armour handler.
	/// </summary>
	public void OnArmorClick14 () {
		if (PlayerPrefs.GetString ("CarNumber" + CurrentCarShowing.ToString () + "Selected").Equals ("Yes")) {
			if (PlayerPrefs.GetInt ("CurrentArmorUpgrade14") <= 10) {
				Upgrades [CurrentCarShowing - 1].SetActive (false);
				testDriveButton.SetActive (false);
				carButton.SetActive (false);
				UpCarButton.SetActive (false);
				DownCarButton.SetActive (false);
				CarSwipeScript.SetActive (false);
				SubMenuArmorUpgrade [CurrentCarShowing - 1].SetActive (true);
			} else if (PlayerPrefs.GetInt ("CurrentArmorUpgrade14") >= 10) {
				BuyOrNOtAudioSource.clip = BuyClip;
				BuyOrNOtAudioSource.Play ();
			}
		} else {
			CarBuyPanel.SetActive (true);
			BuyOrNOtAudioSource.clip = NotBuyClip;
			BuyOrNOtAudioSource.Play ();
		}
		UnityEngine.Analytics.Analytics.CustomEvent ("OnArmorClick14", null);
	}
	/// <summary>
	/// Swaps the car's upgrade panel for its paint sub-menu with no PlayerPrefs check, no sound and
	/// no analytics event. The navigation and test-drive controls stay active, unlike on the
	/// top-gun and armour paths.
	/// </summary>
	public void OnPaintClick () {
		Upgrades [CurrentCarShowing - 1].SetActive (false);
		// This uses the same CurrentCarShowing - 1 index as the other handlers. SubMenuPaint
		// therefore needs an element for every car number that can be showing, or this line throws
		// IndexOutOfRangeException.
		SubMenuPaint [CurrentCarShowing - 1].SetActive (true);
	}
	
}
