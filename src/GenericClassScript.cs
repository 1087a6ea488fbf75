/*
 * Picks a random word from an inspector-filled list at start, saves it and each of its characters
 * under numbered PlayerPrefs keys, and finds the word's position in the list. Awake seeds a
 * default key before Start runs, and the coroutine reads the stored characters back after a delay.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class GenericClassScript : MonoBehaviour
{
    private string[] words;
    private string currentWord;
    private int CurrentWordIndex;
    public List<string> TotalWords = new List<string>();

    private void Awake()
    {
        if (!PlayerPrefs.HasKey("WordCharacters"))
        {
            PlayerPrefs.SetString("WordCharacters", "No");
        }
    }
    void Start()
    {
        Debug.Log("           let's check       " + TotalWords.Count);
        // The integer Random.Range excludes its maximum, so the index runs from 0 to Count-1; an
        // empty list makes this throw.
        currentWord = TotalWords[Random.Range(0, TotalWords.Count)];


        // "CW" is written only once, so later runs keep the first word while the per-character
        // keys take the new one.
        if (!PlayerPrefs.HasKey("CW"))
        {
            PlayerPrefs.SetString("CW", currentWord);
        }
        var characters = new string[currentWord.Length];

        for (int i = 0; i < currentWord.Length; i++)
        {
            characters[i] = currentWord[i].ToString();
            PlayerPrefs.SetString("WordCharacters" + i.ToString(), currentWord[i].ToString());
            Debug.Log(characters[i]);
        }
        // This is a linear search starting at 0, so with duplicates the first match wins: a word
        // at positions 1 and 3 gives 1.
        while (CurrentWordIndex < TotalWords.Count)
        {
            if (currentWord == TotalWords[CurrentWordIndex])
            {
                Debug.Log(CurrentWordIndex + "Index finally");
                break;
            }
            CurrentWordIndex++;
        }
       
        Debug.Log(currentWord);
    }
    IEnumerator chracterscheck()
    {
        yield return new WaitForSeconds(2f);

        Debug.Log(PlayerPrefs.GetString("CW").Length + "    cw length  ");
        // The loop length comes from the stored "CW", which may differ from the current word's
        // length.
        for (int i = 0; i < PlayerPrefs.GetString("CW").Length; i++)
        {
            
            Debug.Log(PlayerPrefs.GetString("WordCharacters" + i.ToString())+"     first");
        }
    }
}
