/*
 * Keeps one instance alive across scene loads: the first to wake becomes the static dataPersist
 * and is never unloaded, and later copies destroy themselves.
 */
using UnityEngine;
using System.IO;

public class DataPersistent : MonoBehaviour
{
    public static DataPersistent dataPersist;
    private void Awake()
    {
        if (dataPersist == null)
        {
            DontDestroyOnLoad(gameObject);
            dataPersist = this;
        }
        else if (dataPersist != null)
        {
            Destroy(gameObject);
        }
    }
    public void SaveData()
    {
        // Creates or empties DailyChallenges.dat and closes it without writing anything.
        FileStream file = File.Create(Application.persistentDataPath + "/DailyChallenges.dat");
        file.Close();
    }
}
[System.Serializable]
class DailyChallengesScript
{
    public float freak;
}
