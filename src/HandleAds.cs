/*
 * Runs the startup ad and tutorial flow. Start makes sure an Ad{i}Shown PlayerPrefs key exists for
 * each ad. On the pass where GameManager.IsGameStart is True, LoadAd gathers the ads not yet
 * shown, shows RefreshPanel for two seconds, then activates one of them at random. If no ad is
 * left, or on other passes, the tutorial instructions appear while IsMainTutorial is Yes. The
 * public handlers mark an ad as shown and then call ShowInstructions, and LetsGo ends the
 * tutorial.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class HandleAds : MonoBehaviour
{
    public GameObject RefreshPanel;
    public List<GameObject> AdsToShowList;
    List<GameObject> AdShowList = new List<GameObject>();
    
    public GameObject InstructionsPanel;
    public Text InstructionsDesText;

    // Start is called before the first frame update
    void Start()
    {
        // Keys are 1-based, so Ad1Shown belongs to AdsToShowList[0]. Only missing keys are seeded,
        // so a saved Yes is kept.
        for (int i = 1; i <= AdsToShowList.Count; i++)
        {
            if (!PlayerPrefs.HasKey("Ad"+i.ToString()+"Shown"))
            {
                PlayerPrefs.SetString("Ad"+i.ToString()+"Shown", "No");
                Debug.Log(i);
            }
        }
        
        StartCoroutine(nameof(LoadAd));
    }

    private System.Collections.IEnumerator LoadAd()
    {
        // Clearing the shared flag here means the ad pass runs only while IsGameStart reads True.
        if (GameManager.IsGameStart.Equals("True"))
        {
            GameManager.IsGameStart = "False";
            for (int i = 1; i <= AdsToShowList.Count; i++)
            {
                if (PlayerPrefs.GetString("Ad" + i.ToString() + "Shown").Equals("No"))
                {
                    // For example, with three ads and Ad2Shown set to Yes, the pool holds the ads
                    // at indexes 0 and 2.
                    AdShowList.Add(AdsToShowList[i-1]);
                }
            }
            RefreshPanel.SetActive(true);

            yield return new WaitForSeconds(2f);

            RefreshPanel.SetActive(false);
            if (AdShowList.Count != 0)
            {
                // Random.Range with int bounds excludes the maximum, so any index from 0 to
                // Count-1 can be chosen.
                AdShowList[UnityEngine.Random.Range(0, AdShowList.Count)].SetActive(true);
            }
            else
            {
                // When every ad has already been shown, the tutorial panel appears in place of an
                // ad.
                if (PlayerPrefs.GetString("IsMainTutorial").Equals("Yes"))
                {
                    InstructionsDesText.text = "hey! welcome to\ngang war.\n\nlet's get you in\na car and see\nwhat you can do!";
            
                    InstructionsPanel.SetActive(true);
                    GameManager.WelcomeBack = "No";
                }
            }
            
        }
        else
        {
            if (PlayerPrefs.GetString("IsMainTutorial").Equals("Yes"))
            {
                InstructionsDesText.text = "hey! welcome to\ngang war.\n\nlet's get you in\na car and see\nwhat you can do!";
            
                InstructionsPanel.SetActive(true);
                GameManager.WelcomeBack = "No";
            }
        }
    }

    public void CloseAd(string ad)
    {
        if (ad.Equals("GlaxyWar"))
        {
            AdsToShowList[0].SetActive(false);
            ShowInstructions();
        }
        
        
    }
    public void LetsGo()
    {
        InstructionsPanel.SetActive(false);
        // Saving No ends the tutorial, so ShowInstructions and LoadAd no longer open the panel.
        PlayerPrefs.SetString("IsMainTutorial", "No");

    }
    public void GlaxyWar()
    {
        PlayerPrefs.SetString("Ad1Shown", "Yes");
        AdsToShowList[0].SetActive(false);
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.alien.shooter");
        AdShowList.Clear();
        ShowInstructions();
        
    }

    public void OpenAdURL(string URL)
    {
        // Whatever URL is passed, the Ad2Shown key is the one that gets marked.
        PlayerPrefs.SetString("Ad2Shown", "Yes");
        Application.OpenURL(URL);
        AdShowList.Clear();
        ShowInstructions();
    }

    public void ShowInstructions()
    {
        if (PlayerPrefs.GetString("IsMainTutorial").Equals("Yes"))
        {
            InstructionsDesText.text = "hey! welcome to\ngang war.\n\nlet's get you in\na car and see\nwhat you can do!";
            
            InstructionsPanel.SetActive(true);
            GameManager.WelcomeBack = "No";
        }
    }
}
