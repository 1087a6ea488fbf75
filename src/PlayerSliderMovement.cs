/*
 * Turns a UI slider into the player's steering and fire control. Start reads saved settings to set
 * the slider's range and to choose which main-gun pattern, top gun, side guns and drones are
 * active. OnDown, OnChe and OnUp handle press, drag and release. A press restores normal time and
 * starts repeating fire methods. A drag forwards the slider's change to PlayerManager. A release
 * slows time to 0.4, clamps the slider and cancels those repeating calls. Every main-gun shot goes
 * through ins, which places a pooled muzzle flash and a pooled bullet, and BulletShootsCo switches
 * the patterns to a wider volley for a set time.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class PlayerSliderMovement : MonoBehaviour
{
    /// <summary>
    /// Slider on this same GameObject; its value is the steering position, and Start sets its range
    /// from the saved Sensitivity.
    /// </summary>
    Slider PlayerMovementSlider;
    private PlayerManager playermanager;

    Animator ChildCarAnimator;
    Animator regularGunAnimator;
    float origion;
    /// <summary>
    /// old is the slider value at the last move sent to PlayerManager, so sender is always the
    /// change since then.
    /// </summary>
    float sender,old;
    bool touched,next;
    AudioSource FireAudio;
    public AudioClip BulletClip;
    public AudioClip MachinegunClip;
    /// <summary>
    /// Length of the wider volley in seconds; Start replaces this default of 4 with the saved
    /// upgrade level plus 2.
    /// </summary>
    private float doublebulletstime = 4f;
    /// <summary>
    /// Set while a press is active, so a second OnDown before OnUp cannot stack another set of
    /// InvokeRepeating timers.
    /// </summary>
    bool IsPressed;
    bool IsSideWeaponUnlocked;
    bool IsTopGunUnLocked;
    bool IsDrone;
    bool IsDroneRight;
    Transform dronefordronebulletposition;
    Transform dronefordronebulletpositionR;
    /// <summary>
    /// 1 means the normal volley and 2 the wider one; the fire methods branch on it, and only
    /// BulletShootsCo changes it.
    /// </summary>
    int BulletShoots = 1;
    /// <summary>
    /// Set in Start to the saved upgrade level minus one. Values 1-4 pick Firing, 5-7 pick
    /// DoubleFiring and 8-10 pick TrippleFiring; any other value starts no main gun outside test
    /// drive.
    /// </summary>
    private int CurrentWeapon = 1;
    [SerializeField] private MuzzlePool muzzleFlashes;
    public bool slow;

    // Start is called before the first frame update
    void Start()
    {
        PlayerMovementSlider = GetComponent<Slider>();
        // The range is symmetric around zero, so a saved Sensitivity of 5 gives -5 to 5, and 0 is
        // the centre.
        PlayerMovementSlider.minValue = -PlayerPrefs.GetFloat("Sensitivity");
        PlayerMovementSlider.maxValue = PlayerPrefs.GetFloat("Sensitivity");
        PlayerMovementSlider.value = 0;

        // Looked up once here. The animators and every bullet position come from this
        // PlayerManager, so one must exist in the scene before Start runs.
        playermanager = (PlayerManager)FindObjectOfType(typeof(PlayerManager));

        regularGunAnimator = playermanager.GunAnim();
        ChildCarAnimator = playermanager.gameObject.GetComponentInChildren<Animator>();

        FireAudio = GetComponent<AudioSource>();

        // In test drive the left drone is always enabled; otherwise a nonzero saved drone id
        // enables it. In both cases an object tagged Drone must be in the scene, because its
        // transform is read at once.
        if (PlayerPrefs.GetString("TestDriveOn").Equals("Yes"))
        {
            dronefordronebulletposition = GameObject.FindGameObjectWithTag("Drone").transform;
            IsDrone = true;
        }
        else if (PlayerPrefs.GetInt("CurrentDrone") != 0)
        {
            dronefordronebulletposition = GameObject.FindGameObjectWithTag("Drone").transform;
            IsDrone = true;
        }
        else
        {
            IsDrone = false;
        }

        // Same rule for the right drone, which uses the DroneR tag and the CurrentRDrone key.
        if (PlayerPrefs.GetString("TestDriveOn").Equals("Yes"))
        {
            dronefordronebulletpositionR = GameObject.FindGameObjectWithTag("DroneR").transform;
            IsDroneRight = true;
        }
        else if (PlayerPrefs.GetInt("CurrentRDrone") != 0)
        {
            dronefordronebulletpositionR = GameObject.FindGameObjectWithTag("DroneR").transform;
            IsDroneRight = true;
        }
        else
        {
            IsDroneRight = false;
        }

        // Each car has its own upgrade key, and car 1 uses the key with no suffix. Example: car 3
        // with CurrentMainWeaponUpgrade3 at 6 gives CurrentWeapon 5, the double pattern. A car id
        // outside 1-14 leaves CurrentWeapon at its default of 1.
        if (PlayerPrefs.GetInt("CurrentCar") == 1)
        {
            CurrentWeapon = PlayerPrefs.GetInt("CurrentMainWeaponUpgrade") - 1;
        }
        else if (PlayerPrefs.GetInt("CurrentCar") == 2)
        {
            CurrentWeapon = PlayerPrefs.GetInt("CurrentMainWeaponUpgrade2") - 1;
        }
        else if (PlayerPrefs.GetInt("CurrentCar") == 3)
        {
            CurrentWeapon = PlayerPrefs.GetInt("CurrentMainWeaponUpgrade3") - 1;
        }
        else if (PlayerPrefs.GetInt("CurrentCar") == 4)
        {
            CurrentWeapon = PlayerPrefs.GetInt("CurrentMainWeaponUpgrade4") - 1;
        }
        else if (PlayerPrefs.GetInt("CurrentCar") == 5)
        {
            CurrentWeapon = PlayerPrefs.GetInt("CurrentMainWeaponUpgrade5") - 1;
        }
        else if (PlayerPrefs.GetInt("CurrentCar") == 6)
        {
            CurrentWeapon = PlayerPrefs.GetInt("CurrentMainWeaponUpgrade6") - 1;
        }
        else if (PlayerPrefs.GetInt("CurrentCar") == 7)
        {
            CurrentWeapon = PlayerPrefs.GetInt("CurrentMainWeaponUpgrade7") - 1;
        }
        else if (PlayerPrefs.GetInt("CurrentCar") == 8)
        {
            CurrentWeapon = PlayerPrefs.GetInt("CurrentMainWeaponUpgrade8") - 1;
        }
        else if (PlayerPrefs.GetInt("CurrentCar") == 9)
        {
            CurrentWeapon = PlayerPrefs.GetInt("CurrentMainWeaponUpgrade9") - 1;
        }
        else if (PlayerPrefs.GetInt("CurrentCar") == 10)
        {
            CurrentWeapon = PlayerPrefs.GetInt("CurrentMainWeaponUpgrade10") - 1;
        }
        else if (PlayerPrefs.GetInt("CurrentCar") == 11)
        {
            CurrentWeapon = PlayerPrefs.GetInt("CurrentMainWeaponUpgrade11") - 1;
        }
        else if (PlayerPrefs.GetInt("CurrentCar") == 12)
        {
            CurrentWeapon = PlayerPrefs.GetInt("CurrentMainWeaponUpgrade12") - 1;
        }
        else if (PlayerPrefs.GetInt("CurrentCar") == 13)
        {
            CurrentWeapon = PlayerPrefs.GetInt("CurrentMainWeaponUpgrade13") - 1;
        }
        else if (PlayerPrefs.GetInt("CurrentCar") == 14)
        {
            CurrentWeapon = PlayerPrefs.GetInt("CurrentMainWeaponUpgrade14") - 1;
        }

        if (PlayerPrefs.GetString("TestDriveOn").Equals("Yes"))
        {
            IsSideWeaponUnlocked = true;
        }
        else
        {
            // Side guns count as unlocked if any of the 14 cars has the flag set to Yes. Car 1's
            // key has no number, and the others append the car number.
            for (int i = 1; i <= 14; i++)
            {
                if (i == 1)
                {
                    if (PlayerPrefs.GetString("IsSideWeaponUpgraded").Equals("Yes"))
                    {
                        IsSideWeaponUnlocked = true;
                    }
                }
                else
                {
                    if (PlayerPrefs.GetString("IsSideWeaponUpgraded" + i.ToString()).Equals("Yes"))
                    {
                        IsSideWeaponUnlocked = true;
                    }
                }
            }
        }

        if (PlayerPrefs.GetString("TestDriveOn").Equals("Yes"))
        {
            IsTopGunUnLocked = true;
        }
        else
        {
            // Same rule as the side guns: any car with its top-gun flag set unlocks the top gun.
            for (int i = 1; i <= 14; i++)
            {
                if (i == 1)
                {
                    if (PlayerPrefs.GetString("IsTopGunUpgraded").Equals("Yes"))
                    {
                        IsTopGunUnLocked = true;
                    }
                }
                else
                {
                    if (PlayerPrefs.GetString("IsTopGunUpgraded" + i.ToString()).Equals("Yes"))
                    {
                        IsTopGunUnLocked = true;
                    }
                }
            }
        }
        // Example: a saved upgrade level of 2 makes the wider volley last 4 seconds.
        doublebulletstime = PlayerPrefs.GetInt("CurrentDoubleBulletsPickupUpgrade") + 2;
    }

    public void OnDown()
    {
        // Full speed while the finger is down; OnUp drops the speed to 0.4, so releasing gives
        // slow motion.
        Time.timeScale = 1;

        if (IsPressed == false)
        {
            IsPressed = true;

            touched = true;
            // Both baselines start at the current value, so the first OnChe after a press sends
            // only the movement made since the press.
            old = PlayerMovementSlider.value;
            origion = PlayerMovementSlider.value;

            regularGunAnimator.SetBool("OnDown", true);
            ChildCarAnimator.SetBool("IsTapped", true);

            // Test drive fires every weapon: the triple main gun every 0.1 s, the top gun every 2
            // s after a 1 s delay, and both drones every 0.5 s. Methods are named by string, so
            // renaming a fire method stops it without any compile error.
            if (PlayerPrefs.GetString("TestDriveOn").Equals("Yes"))
            {
                InvokeRepeating("TrippleFiring", 0.1f, 0.1f);
                InvokeRepeating("MachineGunFiring", 1f, 2f);
                InvokeRepeating("DroneFiring", 0.1f, 0.5f);
                InvokeRepeating("DroneFiringR", 0.1f, 0.5f);
            }
            else
            {
                // Each fire rate here must match a CancelInvoke in OnUp, or the timer keeps firing
                // after release.
                if (CurrentWeapon == 1 || CurrentWeapon == 2 || CurrentWeapon == 3 || CurrentWeapon == 4)
                {
                    InvokeRepeating("Firing", 0.1f, 0.15f);
                }
                else if (CurrentWeapon == 5 || CurrentWeapon == 6 || CurrentWeapon == 7)
                {
                    InvokeRepeating("DoubleFiring", 0.1f, 0.1f);
                }
                else if (CurrentWeapon == 8 || CurrentWeapon == 9 || CurrentWeapon == 10)
                {
                    InvokeRepeating("TrippleFiring", 0.1f, 0.1f);
                }

                if (IsTopGunUnLocked)
                {
                    InvokeRepeating("MachineGunFiring", 1f, 2f);
                }
                if (IsDrone)
                {
                    InvokeRepeating("DroneFiring", 0.1f, 0.5f);
                }
                if (IsDroneRight)
                {
                    InvokeRepeating("DroneFiringR", 0.1f, 0.5f);
                }
            }
            // One looping-or-not clip starts per press; OnUp stops it.
            FireAudio.clip = BulletClip;
            FireAudio.Play();
        }
    }

    public void OnUp()
    {
        Time.timeScale = 0.4f;

        touched = false;
        next = true;
        IsPressed = false;
        // Captured before clamping, so it holds the value at release.
        origion = PlayerMovementSlider.value;

        // Clamped only at release. Example: releasing at 4.6 sets 4.2. touched is already false,
        // so OnChe sends nothing for this jump, and old follows the clamped value. With a
        // Sensitivity of 4.2 or less, this clamp never applies.
        if (PlayerMovementSlider.value > 4.2f)
        {
            PlayerMovementSlider.value = 4.2f;
            old = PlayerMovementSlider.value;
        }
        else if (PlayerMovementSlider.value < -4.2f)
        {
            PlayerMovementSlider.value = -4.2f;
            old = PlayerMovementSlider.value;
        }

        // SetBool is skipped when the car's animator object is not active in the hierarchy.
        if (ChildCarAnimator.gameObject.activeInHierarchy == true)
        {
            ChildCarAnimator.SetBool("IsTapped", false);
        }

        regularGunAnimator.SetBool("OnDown", false);

        // These cancels mirror the starts in OnDown. Cancelling a name that has no pending invoke
        // does nothing, so the extra cancels below have no effect in test drive.
        if (PlayerPrefs.GetString("TestDriveOn").Equals("Yes"))
        {
            CancelInvoke("TrippleFiring");
            CancelInvoke("MachineGunFiring");
            CancelInvoke("DroneFiring");
            CancelInvoke("DroneFiringR");
        }
        else
        {
            if (CurrentWeapon == 1 || CurrentWeapon == 2 || CurrentWeapon == 3 || CurrentWeapon == 4)
            {
                CancelInvoke("Firing");
            }
            else if (CurrentWeapon == 5 || CurrentWeapon == 6 || CurrentWeapon == 7)
            {
                CancelInvoke("DoubleFiring");
            }
            else if (CurrentWeapon == 8 || CurrentWeapon == 9 || CurrentWeapon == 10)
            {
                CancelInvoke("TrippleFiring");
            }
        }

        if (IsTopGunUnLocked)
        {
            CancelInvoke("MachineGunFiring");
        }
        if (IsDrone)
        {
            CancelInvoke("DroneFiring");
        }
        if (IsDroneRight)
        {
            CancelInvoke("DroneFiringR");
        }

        FireAudio.Stop();
    }

    public void OnChe()
    {
        if (touched == true)
        {
            // Only the change is sent. Example: moving from 1.0 to 1.3 sends 0.3 to
            // PlayerPosition, and old becomes 1.3. While touched is false, changes to the value
            // are ignored.
            sender = PlayerMovementSlider.value - old;

            playermanager.PlayerPosition(sender);

            old = PlayerMovementSlider.value;
        }
    }

    void ins(Vector2 pos, Quaternion q)
    {
        // The flash appears 0.75 units below the bullet point. Stop followed by Play restarts a
        // reused particle. If the bullet pool returns null, the flash still shows but no bullet is
        // fired.
        ParticleSystem particle = muzzleFlashes.GetFlash();

        if (particle != null)
        {
            particle.Stop();
            particle.transform.position = pos + (Vector2.down * 0.75f);
            particle.Play();
        }
        var bullet = BulletPooling.instance.GetRegulerBulletToPooled();


        if (bullet == null)
        {
            return;
        }

        bullet.transform.position = new Vector2(pos.x, pos.y);
        bullet.transform.rotation = q;
        bullet.SetActive(true);
    }

    void FiringPD()
    {
        // Four bullets: the outer pair is tilted 4 degrees outward from x±0.75, and two straight
        // bullets come from near the centre.
        ins(new Vector2(playermanager.gameObject.transform.position.x + 0.75f, playermanager.gameObject.transform.position.y + 1.5f), Quaternion.Euler(0, 0, -4));
        ins(new Vector2(playermanager.gameObject.transform.position.x - 0.75f, playermanager.gameObject.transform.position.y + 1.5f), Quaternion.Euler(0, 0, 4));
        ins(new Vector2(playermanager.gameObject.transform.position.x + 0.15f, playermanager.gameObject.transform.position.y + 2.2f), Quaternion.Euler(0, 0, 0));
        ins(new Vector2(playermanager.gameObject.transform.position.x - 0.15f, playermanager.gameObject.transform.position.y + 2.1f), Quaternion.Euler(0, 0, 0));
    }

    void TrippleFiring()
    {
        // Returns before firing anything when the pool reports no regular bullet.
        if (BulletPooling.instance.GetRegulerBulletToPooled() == null)
        {
            return;
        }

        // The normal volley is three bullets, at the centre and at ±0.45. The wider volley is four
        // bullets, at ±0.45 and ±0.2.
        if (BulletShoots == 1)
        {
            ins(new Vector2(playermanager.gameObject.transform.position.x, playermanager.gameObject.transform.position.y + 3.037f), Quaternion.Euler(0, 0, 0));

            ins(new Vector2(playermanager.gameObject.transform.position.x - 0.45f, playermanager.gameObject.transform.position.y + 3.03f), Quaternion.Euler(0, 0, 0));
            ins(new Vector2(playermanager.gameObject.transform.position.x + 0.45f, playermanager.gameObject.transform.position.y + 3.03f), Quaternion.Euler(0, 0, 0));

        }
        else if (BulletShoots == 2)
        {
            ins(new Vector2(playermanager.gameObject.transform.position.x + 0.45f, playermanager.gameObject.transform.position.y + 3.03f), Quaternion.Euler(0, 0, 0));
            ins(new Vector2(playermanager.gameObject.transform.position.x - 0.45f, playermanager.gameObject.transform.position.y + 3.03f), Quaternion.Euler(0, 0, 0));

            ins(new Vector2(playermanager.gameObject.transform.position.x - 0.2f, playermanager.gameObject.transform.position.y + 3.03f), Quaternion.Euler(0, 0, 0));
            ins(new Vector2(playermanager.gameObject.transform.position.x + 0.2f, playermanager.gameObject.transform.position.y + 3.03f), Quaternion.Euler(0, 0, 0));
        }

        // Side guns fire from ±1.406, lower down at +2.2.
        if (IsSideWeaponUnlocked)
        {
            ins(new Vector2(playermanager.gameObject.transform.position.x + 1.406f, playermanager.gameObject.transform.position.y + 2.2f), Quaternion.Euler(0, 0, 0));
            ins(new Vector2(playermanager.gameObject.transform.position.x - 1.406f, playermanager.gameObject.transform.position.y + 2.2f), Quaternion.Euler(0, 0, 0));
        }
    }

    void DoubleFiring()
    {
        if(BulletPooling.instance.GetRegulerBulletToPooled() == null)
        {
            return;
        }

        // The normal volley is two bullets at ±0.4. The wider volley uses the same four positions
        // as TrippleFiring.
        if (BulletShoots == 1)
        {
            ins(new Vector2(playermanager.gameObject.transform.position.x + 0.4f, playermanager.gameObject.transform.position.y + 3.03f), Quaternion.Euler(0, 0, 0));
            ins(new Vector2(playermanager.gameObject.transform.position.x - 0.4f, playermanager.gameObject.transform.position.y + 3.03f), Quaternion.Euler(0, 0, 0));

        }
        else if (BulletShoots == 2)
        {
            ins(new Vector2(playermanager.gameObject.transform.position.x + 0.45f, playermanager.gameObject.transform.position.y + 3.03f), Quaternion.Euler(0, 0, 0));
            ins(new Vector2(playermanager.gameObject.transform.position.x - 0.45f, playermanager.gameObject.transform.position.y + 3.03f), Quaternion.Euler(0, 0, 0));

            ins(new Vector2(playermanager.gameObject.transform.position.x - 0.2f, playermanager.gameObject.transform.position.y + 3.03f), Quaternion.Euler(0, 0, 0));
            ins(new Vector2(playermanager.gameObject.transform.position.x + 0.2f, playermanager.gameObject.transform.position.y + 3.03f), Quaternion.Euler(0, 0, 0));
        }

        if (IsSideWeaponUnlocked)
        {
            ins(new Vector2(playermanager.gameObject.transform.position.x + 1.406f, playermanager.gameObject.transform.position.y + 2.2f), Quaternion.Euler(0, 0, 0));
            ins(new Vector2(playermanager.gameObject.transform.position.x - 1.406f, playermanager.gameObject.transform.position.y + 2.2f), Quaternion.Euler(0, 0, 0));
        }
    }

    void Firing()
    {
        // Firing has no pool check first; each ins call handles an empty pool by itself.
        if (BulletShoots == 1)
        {
            ins(new Vector2(playermanager.transform.position.x, playermanager.transform.position.y + 3.037f), Quaternion.Euler(0, 0, 0));
        }
        else if (BulletShoots == 2)
        {
            ins(new Vector2(playermanager.transform.position.x + 0.4f, playermanager.transform.position.y + 3.037f), Quaternion.Euler(0, 0, 0));
            ins(new Vector2(playermanager.transform.position.x - 0.4f, playermanager.transform.position.y + 3.037f), Quaternion.Euler(0, 0, 0));
        }

        if (IsSideWeaponUnlocked)
        {
            // Side-gun offsets here are +1 and -1.15, unlike the ±1.406 used by the other
            // patterns.
            ins(new Vector2(playermanager.transform.position.x + 1f, playermanager.transform.position.y + 2.2f), Quaternion.Euler(0, 0, 0));
            ins(new Vector2(playermanager.transform.position.x - 1.15f, playermanager.transform.position.y + 2.2f), Quaternion.Euler(0, 0, 0));
        }
    }

    void MachineGunFiring()
    {
        // The top gun draws from its own pool and fires one bullet straight above the player at
        // +2.2.
        var machinebullet = BulletPooling.instance.GetMachineGunBulletToPooled();

        if (machinebullet == null)
        {
            return;
        }

        machinebullet.transform.position = new Vector2(playermanager.gameObject.transform.position.x, playermanager.gameObject.transform.position.y + 2.2f);
        machinebullet.SetActive(true);
    }

    void DroneFiring()
    {
        var dronebullet = BulletPooling.instance.GetDroneBulletToPooled();

        if (dronebullet == null)
        {
            return;
        }

        // Fires from one unit above the left drone's current position, read on every shot.
        dronebullet.transform.position = new Vector2(dronefordronebulletposition.position.x, dronefordronebulletposition.position.y + 1f);

        dronebullet.SetActive(true);
    }

    void DroneFiringR()
    {
        // The right drone draws from its own pool and follows the transform found with the DroneR
        // tag.
        var dronebullet = BulletPooling.instance.GetDroneBulletToPooledR();

        if (dronebullet == null)
        {
            return;
        }

        dronebullet.transform.position = new Vector2(dronefordronebulletpositionR.position.x, dronefordronebulletpositionR.position.y + 1f);

        dronebullet.SetActive(true);
    }

    /// <summary>
    /// A caller must start this with StartCoroutine. WaitForSeconds uses scaled time, so with
    /// timeScale at 0.4 after release, 4 seconds lasts 10 real seconds. If the coroutine is started
    /// again while it is running, the earlier run sets BulletShoots back to 1 when it ends.
    /// </summary>
    public IEnumerator BulletShootsCo()
    {
        BulletShoots = 2;
        yield return new WaitForSeconds(doublebulletstime);
        BulletShoots = 1;
    }
}
