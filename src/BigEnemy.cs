/*
 * Runs a boss vehicle. On each enable it reads a saved level chosen by the object's name, sets its
 * health and shot interval from that level, fills the child Slider, and starts a coroutine that
 * re-fires one reusable bullet object. Hits from three bullet tags go back to BulletPooling and
 * drain the Slider, which is the only health state. At zero the boss raises its own level and
 * records the next boss in PlayerPrefs. It then scatters pickups, starts EnemyVehiclePooling's
 * startinsvehicle coroutine and restores PlayUi's distance display before it deactivates.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Boss vehicle whose health and firing interval depend on a saved per-vehicle level read each time
/// it appears.
/// </summary>
public class BigEnemy : MonoBehaviour
{
    /// <summary>
    /// OnEnable overwrites this for the three recognised names; any other name keeps the value
    /// already held.
    /// </summary>
    [HideInInspector]
    public int EnemyMaxHealth = 100;

    /// <summary>
    /// Seconds between shots after the initial wait; FireAfter reads it on every loop pass, so a
    /// change applies from the next shot.
    /// </summary>
    private int FireRate = 5;
    /// <summary>
    /// A single scene object that is moved and reactivated for each shot rather than instantiated.
    /// </summary>
    public GameObject TankBullet;
    public Transform TankBulletInsPoint;
    /// <summary>
    /// Supplies the aim orientation that the bullet copies, turned half a turn.
    /// </summary>
    public Transform rotation;
    private LookAtPlayer lookatplayer;
    /// <summary>
    /// Holds the boss's health as its value; damage and the death check both work on it directly.
    /// </summary>
    private Slider EnemyHealth;
    private PlayUi playui;

    /// <summary>
    /// Runs on every reactivation, so each appearance rereads the saved level and starts a fresh
    /// firing coroutine.
    /// </summary>
    private void OnEnable()
    {
        playui = (PlayUi)FindObjectOfType(typeof(PlayUi));
        lookatplayer = GetComponentInChildren<LookAtPlayer>();
        // Started by name with a 2-second wait, so the first shot comes 2 + FireRate seconds after
        // enabling: for a level-1 BigEnemyTank1 that is 6 s, then one shot every 4 s.
        StartCoroutine("FireAfter", 2);
        // Requires a Slider somewhere under this object; the health setup at the end of this
        // method uses it.
        EnemyHealth = GetComponentInChildren<Slider>();
        // Exact, case-sensitive match on the object name; a name that matches none of the three
        // branches leaves FireRate and EnemyMaxHealth unchanged.
        if (gameObject.name.Equals("BigEnemyTank1"))
        {
            // GetInt returns 0 for a missing key, and 0 matches none of levels 1–4, so a fresh
            // save lands in the final else and gets the strongest settings.
            if (PlayerPrefs.GetInt("Tank1Level") == 1)
            {
                FireRate = 4;
                EnemyMaxHealth = 100;
            }
            else if (PlayerPrefs.GetInt("Tank1Level") == 2)
            {
                FireRate = 3;
                EnemyMaxHealth = 300;
            }
            else if (PlayerPrefs.GetInt("Tank1Level") == 3)
            {
                FireRate = 3;
                EnemyMaxHealth = 600;
            }
            else if (PlayerPrefs.GetInt("Tank1Level") == 4)
            {
                FireRate = 3;
                EnemyMaxHealth = 1000;
            }
            else
            {
                // Covers level 5 and above, and also 0, negative or missing levels.
                FireRate = 3;
                EnemyMaxHealth = 2000;
            }
        }
        else if (gameObject.name.Equals("BigEnemyTank2"))
        {
            // Same ladder as Tank1 with tougher health steps: 300, 700, 1000, 1500, then 2000.
            if (PlayerPrefs.GetInt("Tank2Level") == 1)
            {
                FireRate = 4;
                EnemyMaxHealth = 300;
            }
            else if (PlayerPrefs.GetInt("Tank2Level") == 2)
            {
                FireRate = 3;
                EnemyMaxHealth = 700;
            }
            else if (PlayerPrefs.GetInt("Tank2Level") == 3)
            {
                FireRate = 3;
                EnemyMaxHealth = 1000;
            }
            else if (PlayerPrefs.GetInt("Tank2Level") == 4)
            {
                FireRate = 3;
                EnemyMaxHealth = 1500;
            }
            else
            {
                FireRate = 3;
                EnemyMaxHealth = 2000;
            }
        }

        else if (gameObject.name.Equals("BigEnemyVan"))
        {
            // Van ladder: 120, 600, 1000, 1400, then 2000 health, firing every 4 s at level 1 and
            // every 3 s after that.
            if (PlayerPrefs.GetInt("VanLevel") == 1)
            {
                FireRate = 4;
                EnemyMaxHealth = 120;
            }
            else if (PlayerPrefs.GetInt("VanLevel") == 2)
            {
                FireRate = 3;
                EnemyMaxHealth = 600;
            }
            else if (PlayerPrefs.GetInt("VanLevel") == 3)
            {
                FireRate = 3;
                EnemyMaxHealth = 1000;
            }
            else if (PlayerPrefs.GetInt("VanLevel") == 4)
            {
                FireRate = 3;
                EnemyMaxHealth = 1400;
            }
            else
            {
                FireRate = 3;
                EnemyMaxHealth = 2000;
            }
        }
        // maxValue is set first because a Slider clamps value to its range: with an old max of
        // 100, assigning 600 first would leave the bar at 100.
        EnemyHealth.maxValue = EnemyMaxHealth;
        EnemyHealth.value = EnemyMaxHealth;
    }

    /// <summary>
    /// Loops until stopped; deactivating the object at death ends it, and the next OnEnable starts
    /// a new one.
    /// </summary>
    private IEnumerator FireAfter(int InitialWaitTime)
    {
        yield return new WaitForSeconds(InitialWaitTime);

        while (true)
        {
            // The wait comes before each shot, so there is never a shot at the moment the initial
            // wait ends.
            yield return new WaitForSeconds(FireRate);
            FireTankBullet();
        }
    }

    /// <summary>
    /// Moves the shared bullet to the muzzle point and aims it, toggling
    /// LookAtPlayer.IsFollowingPlayer off and back on around the placement.
    /// </summary>
    private void FireTankBullet()
    {
        TankBullet.SetActive(true);
        lookatplayer.IsFollowingPlayer = false;
        TankBullet.transform.position = TankBulletInsPoint.transform.position;
        // The Euler term is multiplied on the right, so the half turn about z is applied in the
        // aim transform's local frame.
        TankBullet.transform.rotation = rotation.rotation * Quaternion.Euler(0f, 0f, 180f);
        TankBullet.SetActive(true);
        lookatplayer.IsFollowingPlayer = true;

    }
    /// <summary>
    /// Each bullet tag is handed back to its own BulletPooling method before damage is applied; any
    /// other tag is ignored.
    /// </summary>
    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.CompareTag("RBullet"))
        {
            BulletPooling.instance.DestroyRegulerBulletToPooled(other.gameObject);
            // A regular bullet removes exactly one point, so a 2000-health boss needs 2000 hits.
            EnemyHealth.value--;
            // With the Slider's minimum at its usual 0, the clamped value stops at 0, so the check
            // uses <= rather than <.
            if (EnemyHealth.value <= 0)
            {
                // Explosion visual and sound both spawn one unit above the boss's pivot,
                // unrotated.
                Instantiate(Resources.Load("ExplosionTank"), new Vector3(transform.position.x, transform.position.y + 1f, transform.position.z), Quaternion.Euler(0, 0, 0));
                Instantiate(Resources.Load("ExplosionSfx"), new Vector3(transform.position.x, transform.position.y + 1f, transform.position.z), Quaternion.Euler(0, 0, 0));
                // A string flag written as "Yes" rather than an int.
                PlayerPrefs.SetString("IsBigEnemyDestroyed", "Yes");
                // The destroyed boss's level goes up by one, so its next appearance uses the next
                // row of its ladder; from a missing key that is 0 → 1.
                if (gameObject.name.Equals("BigEnemyTank1"))
                {
                    PlayerPrefs.SetInt("Tank1Level", PlayerPrefs.GetInt("Tank1Level") + 1);
                    PlayerPrefs.SetString("CurrentBigEnemy", "Tank2");
                }
                else if (gameObject.name.Equals("BigEnemyTank2"))
                {
                    PlayerPrefs.SetInt("Tank2Level", PlayerPrefs.GetInt("Tank2Level") + 1);
                    PlayerPrefs.SetString("CurrentBigEnemy", "Helicopter");
                }
                else if (gameObject.name.Equals("BigEnemyVan"))
                {
                    PlayerPrefs.SetInt("VanLevel", PlayerPrefs.GetInt("VanLevel") + 1);
                    // The second write wins, so a destroyed Van leaves CurrentBigEnemy set to
                    // "Tank1".
                    PlayerPrefs.SetString("CurrentBigEnemy", "Tank2");
                    PlayerPrefs.SetString("CurrentBigEnemy", "Tank1");
                }

                // Integer Range excludes its maximum, giving 20–25, and the loop's <= adds one
                // more pass, so 21 to 26 pickups drop.
                int rand = UnityEngine.Random.Range(20, 26);
                for (int i = 0; i <= rand; i++)
                {
                    // Random.value lies in [0, 1]: about 90% coins, 4% DoubleBulletP, and 2% each
                    // for MagnetP, TwoX and HealthP.
                    float value = UnityEngine.Random.value;
                    if (value <= 0.90f)
                    {
                        // Coins keep the boss's x and get a random height up to 2 units above it;
                        // the other pickups spawn exactly at the boss's position and rotation.
                        Instantiate(Resources.Load("CoinP"), new Vector2(transform.position.x, UnityEngine.Random.Range(transform.position.y, transform.position.y + 2f)), Quaternion.Euler(0, 0, 0));
                    }
                    else if (value <= 0.94f)
                    {
                        Instantiate(Resources.Load("DoubleBulletP"), transform.position, transform.rotation);
                    }
                    else if (value <= 0.96f)
                    {
                        Instantiate(Resources.Load("MagnetP"), transform.position, transform.rotation);
                    }
                    else if (value <= 0.98f)
                    {
                        Instantiate(Resources.Load("TwoX"), transform.position, transform.rotation);
                    }
                    else
                    {
                        Instantiate(Resources.Load("HealthP"), transform.position, transform.rotation);
                    }
                }
                // Started by string name on the pool's own instance, so it keeps running after
                // this boss is deactivated.
                EnemyVehiclePooling.instance.StartCoroutine("startinsvehicle");
                // These three lines turn PlayUi's distance counting and its distance and coin
                // display back on.
                playui.StopCountingDistance = false;
                playui.DistanceCoverText.enabled = true;
                playui.PlayCoinImageObj.SetActive(true);
                // Deactivation comes last; it also stops FireAfter, and re-enabling the object
                // runs OnEnable again from scratch.
                gameObject.SetActive(false);
            }
        }

        else if (other.CompareTag("MBullet"))
        {
            BulletPooling.instance.DestroyMachineGunBulletToPooled(other.gameObject);
            // A machine-gun bullet removes 10 points, so a 100-health boss falls after 10 hits.
            EnemyHealth.value -= 10f;
            if (EnemyHealth.value <= 0)
            {
                // From here on, death handling matches the regular-bullet branch: effects, level
                // and next-boss keys, pickups, spawner restart and HUD restore.
                Instantiate(Resources.Load("ExplosionTank"), new Vector3(transform.position.x, transform.position.y + 1f, transform.position.z), Quaternion.Euler(0, 0, 0));
                Instantiate(Resources.Load("ExplosionSfx"), new Vector3(transform.position.x, transform.position.y + 1f, transform.position.z), Quaternion.Euler(0, 0, 0));
                PlayerPrefs.SetString("IsBigEnemyDestroyed", "Yes");
                if (gameObject.name.Equals("BigEnemyTank1"))
                {
                    PlayerPrefs.SetInt("Tank1Level", PlayerPrefs.GetInt("Tank1Level") + 1);
                    PlayerPrefs.SetString("CurrentBigEnemy", "Tank2");
                }
                else if (gameObject.name.Equals("BigEnemyTank2"))
                {
                    PlayerPrefs.SetInt("Tank2Level", PlayerPrefs.GetInt("Tank2Level") + 1);
                    PlayerPrefs.SetString("CurrentBigEnemy", "Helicopter");
                }
                else if (gameObject.name.Equals("BigEnemyVan"))
                {
                    PlayerPrefs.SetInt("VanLevel", PlayerPrefs.GetInt("VanLevel") + 1);
                    PlayerPrefs.SetString("CurrentBigEnemy", "Tank2");
                    PlayerPrefs.SetString("CurrentBigEnemy", "Tank1");
                }
                int rand = UnityEngine.Random.Range(20, 26);
                for (int i = 0; i <= rand; i++)
                {
                    float value = UnityEngine.Random.value;
                    if (value <= 0.90f)
                    {
                        Instantiate(Resources.Load("CoinP"), new Vector2(transform.position.x, UnityEngine.Random.Range(transform.position.y, transform.position.y + 2f)), Quaternion.Euler(0, 0, 0));
                    }
                    else if (value <= 0.94f)
                    {
                        Instantiate(Resources.Load("DoubleBulletP"), transform.position, transform.rotation);
                    }
                    else if (value <= 0.96f)
                    {
                        Instantiate(Resources.Load("MagnetP"), transform.position, transform.rotation);
                    }
                    else if (value <= 0.98f)
                    {
                        Instantiate(Resources.Load("TwoX"), transform.position, transform.rotation);
                    }
                    else
                    {
                        Instantiate(Resources.Load("HealthP"), transform.position, transform.rotation);
                    }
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
            // Damage is the sum of two separate lookups, one for CurrentDrone and one for
            // CurrentRDrone, each giving 2–6 by pairs of levels; a level of 0 or above 10 adds
            // nothing. For example, CurrentDrone 4 plus CurrentRDrone 9 gives 3 + 6 = 9.
            BulletPooling.instance.DestroyDroneBulletToPooled(other.gameObject);
            //~~~~~~~~~~~~~~~~~~~ Current Drone ~~~~~~~~~~~~~~~~~~~~~~
            if (PlayerPrefs.GetInt("CurrentDrone") == 1 || PlayerPrefs.GetInt("CurrentDrone") == 2)
            {
                EnemyHealth.value -= 2;
            }
            else if (PlayerPrefs.GetInt("CurrentDrone") == 3 || PlayerPrefs.GetInt("CurrentDrone") == 4)
            {
                EnemyHealth.value -= 3;
            }
            else if (PlayerPrefs.GetInt("CurrentDrone") == 5 || PlayerPrefs.GetInt("CurrentDrone") == 6)
            {
                EnemyHealth.value -= 4;
            }
            else if (PlayerPrefs.GetInt("CurrentDrone") == 7 || PlayerPrefs.GetInt("CurrentDrone") == 8)
            {
                EnemyHealth.value -= 5;
            }
            else if (PlayerPrefs.GetInt("CurrentDrone") == 9 || PlayerPrefs.GetInt("CurrentDrone") == 10)
            {
                EnemyHealth.value -= 6;
            }
            //~~~~~~~~~~~~~~~~~~~ Right Drone ~~~~~~~~~~~~~~~~~~~~~~
            if (PlayerPrefs.GetInt("CurrentRDrone") == 1 || PlayerPrefs.GetInt("CurrentRDrone") == 2)
            {
                EnemyHealth.value -= 2;
            }
            else if (PlayerPrefs.GetInt("CurrentRDrone") == 3 || PlayerPrefs.GetInt("CurrentRDrone") == 4)
            {
                EnemyHealth.value -= 3;
            }
            else if (PlayerPrefs.GetInt("CurrentRDrone") == 5 || PlayerPrefs.GetInt("CurrentRDrone") == 6)
            {
                EnemyHealth.value -= 4;
            }
            else if (PlayerPrefs.GetInt("CurrentRDrone") == 7 || PlayerPrefs.GetInt("CurrentRDrone") == 8)
            {
                EnemyHealth.value -= 5;
            }
            else if (PlayerPrefs.GetInt("CurrentRDrone") == 9 || PlayerPrefs.GetInt("CurrentRDrone") == 10)
            {
                EnemyHealth.value -= 6;
            }
            // The death check runs only after both drone contributions have been subtracted.
            if (EnemyHealth.value <= 0)
            {
                Instantiate(Resources.Load("ExplosionTank"), new Vector3(transform.position.x, transform.position.y + 1f, transform.position.z), Quaternion.Euler(0, 0, 0));
                Instantiate(Resources.Load("ExplosionSfx"), new Vector3(transform.position.x, transform.position.y + 1f, transform.position.z), Quaternion.Euler(0, 0, 0));
                PlayerPrefs.SetString("IsBigEnemyDestroyed", "Yes");
                if (gameObject.name.Equals("BigEnemyTank1"))
                {
                    PlayerPrefs.SetInt("Tank1Level", PlayerPrefs.GetInt("Tank1Level") + 1);
                    PlayerPrefs.SetString("CurrentBigEnemy", "Tank2");
                }
                else if (gameObject.name.Equals("BigEnemyTank2"))
                {
                    PlayerPrefs.SetInt("Tank2Level", PlayerPrefs.GetInt("Tank2Level") + 1);
                    PlayerPrefs.SetString("CurrentBigEnemy", "Helicopter");
                }
                else if (gameObject.name.Equals("BigEnemyVan"))
                {
                    PlayerPrefs.SetInt("VanLevel", PlayerPrefs.GetInt("VanLevel") + 1);
                    PlayerPrefs.SetString("CurrentBigEnemy", "Tank2");
                    PlayerPrefs.SetString("CurrentBigEnemy", "Tank1");
                }
                // Same 21–26 pickup roll and odds as in the other two branches.
                int rand = UnityEngine.Random.Range(20, 26);
                for (int i = 0; i <= rand; i++)
                {
                    float value = UnityEngine.Random.value;
                    if (value <= 0.90f)
                    {
                        Instantiate(Resources.Load("CoinP"), new Vector2(transform.position.x, UnityEngine.Random.Range(transform.position.y, transform.position.y + 2f)), Quaternion.Euler(0, 0, 0));
                    }
                    else if (value <= 0.94f)
                    {
                        Instantiate(Resources.Load("DoubleBulletP"), transform.position, transform.rotation);
                    }
                    else if (value <= 0.96f)
                    {
                        Instantiate(Resources.Load("MagnetP"), transform.position, transform.rotation);
                    }
                    else if (value <= 0.98f)
                    {
                        Instantiate(Resources.Load("TwoX"), transform.position, transform.rotation);
                    }
                    else
                    {
                        Instantiate(Resources.Load("HealthP"), transform.position, transform.rotation);
                    }
                }
                // Spawner restart and HUD restore come before deactivation, as in the other
                // branches.
                EnemyVehiclePooling.instance.StartCoroutine("startinsvehicle");
                playui.StopCountingDistance = false;
                playui.DistanceCoverText.enabled = true;
                playui.PlayCoinImageObj.SetActive(true);
                gameObject.SetActive(false);
            }

        }
    }
}
