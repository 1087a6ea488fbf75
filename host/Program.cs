// The start: plays Unity's part. It builds scene 0, then reads the player's taps from standard
// input, one line at a time, and runs one frame after each. At the end of input it saves
// PlayerPrefs and exits.
using System;
using System.IO;
using UnityEngine;

public static class Program
{
    /// <summary>Where PlayerPrefs are kept (Application.persistentDataPath).</summary>
    public const string DataPathVariable = "GAME_DATA_PATH";

    public static int Main()
    {
        string dataPath = Environment.GetEnvironmentVariable(DataPathVariable);
        if (string.IsNullOrEmpty(dataPath))
        {
            dataPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create), "car-shooter");
        }
        Host.Start(dataPath);
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            Host.Tap(line);
        }
        PlayerPrefs.Save();
        return 0;
    }
}
