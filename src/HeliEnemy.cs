/*
 * Runs a boss helicopter that is switched on and off rather than created each time. Each enable
 * reads the saved HelicopterLevel to set its missile interval and health, then starts a repeating
 * missile volley. Health lives in a child Slider. Pooled player bullets lower it on trigger
 * contact, by an amount that depends on the bullet tag. At zero health it spawns explosions and a
 * random scatter of pickups, raises the saved level, starts the enemy vehicle pool's
 * startinsvehicle coroutine, restores the distance UI and deactivates itself, which also stops its
 * firing coroutine.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class HeliEnemy : MonoBehaviour
{
    /// <summary>
    /// Seconds between missile volleys; the initializer is only a fallback, because every branch in
    /// OnEnable overwrites it.
    /// </summary>
    private int FireRate = 3;
    /// <summary>
    /// Starting and maximum health for the health slider; it is hidden from the Inspector since
    /// OnEnable replaces it on every enable.
    /// </summary>
    [HideInInspector]
    public int EnemyMaxHealth = 100;
    /// <summary>
    /// Each side has a single missile scene object that is repositioned and reactivated on each
    /// volley rather than instantiated.
    /// </summary>
    public GameObject HeliMessileLeft;
    public GameObject HeliMessileRight;
    public Transform HeliMessileInsPointLeft;
    public Transform HeliMessileInsPointRight;

    /// <summary>
    /// Child slider that both shows and stores current health; hit handling reads and writes its
    /// value directly.
    /// </summary>
    private Slider EnemyHealth;
    private PlayUi playui;

    void OnEnable()
    {
        playui = FindObjectOfType(typeof(PlayUi)) as PlayUi;
        // The coroutine runs now only up to its first 2-second wait, so FireRate is already set by
        // the level branches below before the loop first reads it.
        StartCoroutine("FireAfter", 2);

        EnemyHealth = GetComponentInChildren<Slider>();

        // Level 1 gives 400 health and a 4-second interval; levels 2, 3 and 4 give 600, 800 and
        // 1000 at 3 seconds; any other value, including 0 when the key was never saved, gives
        // 1500.
        if (PlayerPrefs.GetInt("HelicopterLevel") == 1)
        {
            FireRate = 4;
            EnemyMaxHealth = 400;
        }
        else if (PlayerPrefs.GetInt("HelicopterLevel") == 2)
        {
            FireRate = 3;
            EnemyMaxHealth = 600;
        }
        else if (PlayerPrefs.GetInt("HelicopterLevel") == 3)
        {
            FireRate = 3;
            EnemyMaxHealth = 800;
        }
        else if (PlayerPrefs.GetInt("HelicopterLevel") == 4)
        {
            FireRate = 3;
            EnemyMaxHealth = 1000;
        }
        else
        {
            FireRate = 3;
            EnemyMaxHealth = 1500;
        }

        // Max must be set before value, because a slider clamps value to its range; the reverse
        // order would cap health at the previous maximum.
        EnemyHealth.maxValue = EnemyMaxHealth;
        EnemyHealth.value = EnemyMaxHealth;
    }


    /// <summary>
    /// Loops until the object is deactivated; deactivating the GameObject stops the coroutine, and
    /// OnEnable restarts it when the boss is reused.
    /// </summary>
    IEnumerator FireAfter(int InitialWaitTime)
    {

        yield return new WaitForSeconds(InitialWaitTime);

        while (true)
        {
            // FireRate is read on every pass, so a change during the loop applies from the next
            // wait.
            yield return new WaitForSeconds(FireRate);
            FireMissiles();
        }
    }

    void FireMissiles()
    {
        // A missile still active from the previous volley is moved back to its spawn point, since
        // there is only one object per side.
        HeliMessileLeft.transform.position = HeliMessileInsPointLeft.transform.position;
        HeliMessileRight.transform.position = HeliMessileInsPointRight.transform.position;
        HeliMessileLeft.SetActive(true);
        HeliMessileRight.SetActive(true);
    }


    /// <summary>
    /// Damage per hit is 1 for tag RBullet, 10 for MBullet and a drone-dependent amount for
    /// DBullet; each bullet is returned to its pool first. The death block repeats in all three
    /// branches and runs only on the hit that brings health to zero or below, because the object is
    /// then deactivated.
    /// </summary>
    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.CompareTag("RBullet"))
        {
            BulletPooling.instance.DestroyRegulerBulletToPooled(other.gameObject);
            EnemyHealth.value = EnemyHealth.value - 1;
            if (EnemyHealth.value <= 0)
            {
                Instantiate(Resources.Load("ExplosionTank"), new Vector3(transform.position.x, transform.position.y + 1, transform.position.z), Quaternion.Euler(0, 0, 0));
                Instantiate(Resources.Load("ExplosionSfx"), new Vector3(transform.position.x, transform.position.y + 1, transform.position.z), Quaternion.Euler(0, 0, 0));
                // These saved keys carry the kill forward: the next enable of this boss uses one
                // level higher, e.g. level 2 becomes 3, giving 800 health.
                PlayerPrefs.SetString("IsBigEnemyDestroyed", "Yes");
                PlayerPrefs.SetInt("HelicopterLevel", PlayerPrefs.GetInt("HelicopterLevel") + 1);
                PlayerPrefs.SetString("CurrentBigEnemy", "Van");

                // Integer Random.Range excludes its upper bound, so this is 20 to 25, and the
                // inclusive loop below spawns 21 to 26 drops.
                int NoOfCoins = Random.Range(20, 26);

                for (int i = 0; i <= NoOfCoins; i++)
                {
                    // Each drop rolls once. Up to 0.90 gives a coin (about 90%), up to 0.94 a
                    // double bullet, up to 0.96 a magnet and up to 0.98 a TwoX. Anything higher
                    // gives a health pickup, so the chances are roughly 4%, 2%, 2% and 2%.
                    float PowerUpChanceWeight = Random.value;

                    if (PowerUpChanceWeight <= 0.90f)
                    {
                        // Only coins get a random height up to 2 units above the helicopter; the
                        // other pickups appear at its exact position.
                        Instantiate(Resources.Load("CoinP"), new Vector2(transform.position.x, Random.Range(transform.position.y, transform.position.y + 2)), Quaternion.Euler(0, 0, 0));
                    }

                    else
                    if (PowerUpChanceWeight <= 0.94f)
                    {
                        Instantiate(Resources.Load("DoubleBulletP"), transform.position, transform.rotation);
                    }

                    else
                    if (PowerUpChanceWeight <= 0.960f)
                    {
                        Instantiate(Resources.Load("MagnetP"), transform.position, transform.rotation);
                    }

                    else
                    if (PowerUpChanceWeight <= 0.98f)
                    {
                        Instantiate(Resources.Load("TwoX"), transform.position, transform.rotation);
                    }

                    else
                        Instantiate(Resources.Load("HealthP"), transform.position, transform.rotation);
                }

                // The coroutine runs on the pool's own MonoBehaviour, so it is not stopped when
                // this object is deactivated a few lines below.
                EnemyVehiclePooling.instance.StartCoroutine("startinsvehicle");
                playui.StopCountingDistance = false;
                playui.DistanceCoverText.enabled = true;
                playui.PlayCoinImageObj.SetActive(true);
                // Deactivation comes last, so all spawns, saved keys and UI changes above take
                // effect first.
                gameObject.SetActive(false);
            }
        }
        else if (other.CompareTag("MBullet"))
        {
            BulletPooling.instance.DestroyMachineGunBulletToPooled(other.gameObject);
            EnemyHealth.value = EnemyHealth.value - 10;
            if (EnemyHealth.value <= 0)
            {
                Instantiate(Resources.Load("ExplosionTank"), new Vector3(transform.position.x, transform.position.y + 1, transform.position.z), Quaternion.Euler(0, 0, 0));
                Instantiate(Resources.Load("ExplosionSfx"), new Vector3(transform.position.x, transform.position.y + 1, transform.position.z), Quaternion.Euler(0, 0, 0));
                PlayerPrefs.SetString("IsBigEnemyDestroyed", "Yes");
                PlayerPrefs.SetInt("HelicopterLevel", PlayerPrefs.GetInt("HelicopterLevel") + 1);
                PlayerPrefs.SetString("CurrentBigEnemy", "Van");

                int NoOfCoins = Random.Range(20, 26);

                for (int i = 0; i <= NoOfCoins; i++)
                {
                    float PowerUpChanceWeight = Random.value;

                    if (PowerUpChanceWeight <= 0.90f)
                    {
                        Instantiate(Resources.Load("CoinP"), new Vector2(transform.position.x, Random.Range(transform.position.y, transform.position.y + 2)), Quaternion.Euler(0, 0, 0));
                    }

                    else
                    if (PowerUpChanceWeight <= 0.94f)
                    {
                        Instantiate(Resources.Load("DoubleBulletP"), transform.position, transform.rotation);
                    }

                    else
                    if (PowerUpChanceWeight <= 0.960f)
                    {
                        Instantiate(Resources.Load("MagnetP"), transform.position, transform.rotation);
                    }

                    else
                    if (PowerUpChanceWeight <= 0.98f)
                    {
                        Instantiate(Resources.Load("TwoX"), transform.position, transform.rotation);
                    }

                    else
                        Instantiate(Resources.Load("HealthP"), transform.position, transform.rotation);
                }
                EnemyVehiclePooling.instance.StartCoroutine("startinsvehicle");
                playui.StopCountingDistance = false;
                playui.DistanceCoverText.enabled = true;
                playui.PlayCoinImageObj.SetActive(true);
                gameObject.SetActive(false);
            }
        }
        else if (other.CompareTag("DBullet"))
        {
            BulletPooling.instance.DestroyDroneBulletToPooled(other.gameObject);
            // The CurrentDrone and CurrentRDrone settings each add damage in pairs of levels: 1–2
            // adds 2, 3–4 adds 3, and so on up to 9–10, which adds 6; any other value adds
            // nothing. With CurrentDrone 3 and CurrentRDrone 9, one hit removes 3 + 6 = 9.
            if (PlayerPrefs.GetInt("CurrentDrone") == 1 || PlayerPrefs.GetInt("CurrentDrone") == 2)
                EnemyHealth.value = EnemyHealth.value - 2;
            else if (PlayerPrefs.GetInt("CurrentDrone") == 3 || PlayerPrefs.GetInt("CurrentDrone") == 4)
                EnemyHealth.value = EnemyHealth.value - 3;
            else if (PlayerPrefs.GetInt("CurrentDrone") == 5 || PlayerPrefs.GetInt("CurrentDrone") == 6)
                EnemyHealth.value = EnemyHealth.value - 4;
            else if (PlayerPrefs.GetInt("CurrentDrone") == 7 || PlayerPrefs.GetInt("CurrentDrone") == 8)
                EnemyHealth.value = EnemyHealth.value - 5;
            else if (PlayerPrefs.GetInt("CurrentDrone") == 9 || PlayerPrefs.GetInt("CurrentDrone") == 10)
                EnemyHealth.value = EnemyHealth.value - 6;

            if (PlayerPrefs.GetInt("CurrentRDrone") == 1 || PlayerPrefs.GetInt("CurrentRDrone") == 2)
                EnemyHealth.value = EnemyHealth.value - 2;
            else if (PlayerPrefs.GetInt("CurrentRDrone") == 3 || PlayerPrefs.GetInt("CurrentRDrone") == 4)
                EnemyHealth.value = EnemyHealth.value - 3;
            else if (PlayerPrefs.GetInt("CurrentRDrone") == 5 || PlayerPrefs.GetInt("CurrentRDrone") == 6)
                EnemyHealth.value = EnemyHealth.value - 4;
            else if (PlayerPrefs.GetInt("CurrentRDrone") == 7 || PlayerPrefs.GetInt("CurrentRDrone") == 8)
                EnemyHealth.value = EnemyHealth.value - 5;
            else if (PlayerPrefs.GetInt("CurrentRDrone") == 9 || PlayerPrefs.GetInt("CurrentRDrone") == 10)
                EnemyHealth.value = EnemyHealth.value - 6;

            // Checked once after both deductions, so the combined damage decides the kill.
            if (EnemyHealth.value <= 0)
            {
                Instantiate(Resources.Load("ExplosionTank"), new Vector3(transform.position.x, transform.position.y + 1, transform.position.z), Quaternion.Euler(0, 0, 0));
                Instantiate(Resources.Load("ExplosionSfx"), new Vector3(transform.position.x, transform.position.y + 1, transform.position.z), Quaternion.Euler(0, 0, 0));
                PlayerPrefs.SetString("IsBigEnemyDestroyed", "Yes");
                PlayerPrefs.SetInt("HelicopterLevel", PlayerPrefs.GetInt("HelicopterLevel") + 1);
                PlayerPrefs.SetString("CurrentBigEnemy", "Van");

                int NoOfCoins = Random.Range(20, 26);

                for (int i = 0; i <= NoOfCoins; i++)
                {
                    float PowerUpChanceWeight = Random.value;

                    if (PowerUpChanceWeight <= 0.90f)
                    {
                        Instantiate(Resources.Load("CoinP"), new Vector2(transform.position.x, Random.Range(transform.position.y, transform.position.y + 2)), Quaternion.Euler(0, 0, 0));
                    }

                    else
                    if (PowerUpChanceWeight <= 0.94f)
                    {
                        Instantiate(Resources.Load("DoubleBulletP"), transform.position, transform.rotation);
                    }

                    else
                    if (PowerUpChanceWeight <= 0.960f)
                    {
                        Instantiate(Resources.Load("MagnetP"), transform.position, transform.rotation);
                    }

                    else
                    if (PowerUpChanceWeight <= 0.98f)
                    {
                        Instantiate(Resources.Load("TwoX"), transform.position, transform.rotation);
                    }

                    else
                        Instantiate(Resources.Load("HealthP"), transform.position, transform.rotation);
                }
                EnemyVehiclePooling.instance.StartCoroutine("startinsvehicle");
                playui.StopCountingDistance = false;
                playui.DistanceCoverText.enabled = true;
                playui.PlayCoinImageObj.SetActive(true);
                gameObject.SetActive(false);

            }
        }
    }
}
