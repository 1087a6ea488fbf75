/*
 * Builds the player car from saved PlayerPrefs and then reacts to what it touches during play.
 * Awake reads the upgrade, test-drive and paint keys to switch on weapon and armor children and
 * pick the car sprite. Start caches the Rigidbody2D and the PlayUi instance, and PlayerPosition,
 * the pickup handlers and the hit handlers all depend on those cached references. Hits and pickups
 * go to PlayUi for health and coins, to PlayerPrefs for diamonds, or start timed effects on other
 * objects. OnGameOverPlayer clears any magnet or boost in the scene and swaps the car for
 * explosion effects.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class PlayerManager : MonoBehaviour
{
    /// <summary>
    /// Only read by GunAnim, which takes the Animator from this object.
    /// </summary>
    public GameObject ReuglarCannonBullet;  
    public GameObject Pistols;
    public GameObject MachineGun;
    public GameObject Armor;
    public Sprite Paint1Sprite;
    public Sprite Paint2Sprite;
    public Sprite Paint3Sprite;
    public Sprite Paint4Sprite;
    public SpriteRenderer CarImage;
    /// <summary>
    /// Horizontal limits in world units that PlayerPosition keeps the body's x between.
    /// </summary>
    public float PlayerMaxLeft = -4.2f;
    public float PlayerMaxRight = 4.2f;
    /// <summary>
    /// Switched off in OnGameOverPlayer before the explosion is spawned.
    /// </summary>
    public GameObject NoCollision;
    /// <summary>
    /// Both references are filled in Start, so they are null during Awake and any earlier call.
    /// </summary>
    Rigidbody2D rb2d;
    PlayUi playui;

    void Awake()
    {
         // A missing key reads as an empty string, so Equals("Yes") is false and the upgrade
         // checks decide. Test drive switches on the pistols, the machine gun and the armor
         // without looking at any upgrade.
         if(PlayerPrefs.GetString("TestDriveOn").Equals("Yes"))
        {
                Pistols.SetActive(true);
        }else{
            if(PlayerPrefs.GetString("IsSideWeaponUpgraded").Equals("Yes"))
            {
                Pistols.SetActive(true);
            }
            // Pistols turn on if the unsuffixed key or any of the suffixes 2 to 14 holds "Yes".
            // Later keys never switch it back off.
            for(int i=2;i<=14;i++)
            {
                if(PlayerPrefs.GetString("IsSideWeaponUpgraded"+i).Equals("Yes"))
                {
                    Pistols.SetActive(true);
                }
            }
        }
         if(PlayerPrefs.GetString("TestDriveOn").Equals("Yes"))
        {
            
                MachineGun.SetActive(true);
            
        }else{
            // Index 1 maps to the key with no suffix and 2 to 14 add the number, giving the same
            // 14-key scheme as the side weapon.
            for(int i=1;i<=14;i++)
            {
                if(i==1)
                {
                    if(PlayerPrefs.GetString("IsTopGunUpgraded").Equals("Yes"))
                    {
                        MachineGun.SetActive(true);
                    }
                }else{
                    if(PlayerPrefs.GetString("IsTopGunUpgraded"+i).Equals("Yes"))
                    {
                        MachineGun.SetActive(true);
                    }
                }
            }
        }
        if(PlayerPrefs.GetString("TestDriveOn").Equals("Yes"))
        {
                Armor.SetActive(true);
        }else{
                    // A missing key reads as 0, so armor needs an upgrade level of at least 3.
                    if(PlayerPrefs.GetInt("CurrentArmorUpgrade")>= 3)
                    {
                        Armor.SetActive(true);
                    }
        }
                    
         // If CurrentPaint matches none of the four names, the sprite already set on CarImage is
         // kept.
         if(PlayerPrefs.GetString("CurrentPaint").Equals("Paint1"))
                    {
                        CarImage.sprite = Paint1Sprite;
                    }
                    else if(PlayerPrefs.GetString("CurrentPaint").Equals("Paint2"))
                    {
                        CarImage.sprite = Paint2Sprite;
                    }
                    else if(PlayerPrefs.GetString("CurrentPaint").Equals("Paint3"))
                    {
                        CarImage.sprite = Paint3Sprite;
                    }
                    else if(PlayerPrefs.GetString("CurrentPaint").Equals("Paint4"))
                    {
                        CarImage.sprite = Paint4Sprite;
                    }
                
    }
    
   
    void Start()
    {
        rb2d = GetComponent<Rigidbody2D>();
        playui = (PlayUi)FindObjectOfType(typeof(PlayUi));
    }
    /// <summary>
    /// Moves the body sideways by step, which may be negative, by setting rb2d.position directly.
    /// Clamping afterwards means x always ends inside the limits, so the range check at the top
    /// passes on the next call.
    /// </summary>
    public void PlayerPosition(float step)
    {
        // The step is added before clamping, so x can overshoot by up to one step; with limits
        // ±4.2, x = 4.0 and step = 0.5 gives 4.5, which the checks below clamp to 4.2.
        if (rb2d.position.x >= PlayerMaxLeft && rb2d.position.x <= PlayerMaxRight){
            rb2d.position = new Vector2 (rb2d.position.x + step, rb2d.position.y);
        }
        if(rb2d.position.x < PlayerMaxLeft){
            rb2d.position = new Vector2(PlayerMaxLeft,rb2d.position.y);
        }
        if(rb2d.position.x > PlayerMaxRight){
            rb2d.position = new Vector2(PlayerMaxRight,transform.position.y);
        }
    }
   

    /// <summary>
    /// Pickups that arrive as particle collisions get the same handling as the trigger path below,
    /// with two differences: health always uses the "PlayerMaxArmor" key, and AnimateBoost is
    /// never called.
    /// </summary>
    void OnParticleCollision(GameObject other)
    {
            if(other.CompareTag("CoinsP"))
            {
                Debug.Log("Add One Coin");
                playui.UpdatePlayCoins();
                Destroy(other.gameObject);
                
            }else if(other.CompareTag("DiamondP"))
            {
                Debug.Log("Add One Diamond");
                PlayerPrefs.SetInt("TotalDiamonds", PlayerPrefs.GetInt("TotalDiamonds") + 1);
                Destroy(other.gameObject);
            }else if(other.CompareTag("DoubleBulletP"))
            {
                 // Stopping by name before starting again restarts the timed double-bullet effect
                 // instead of running two copies. It assumes a PlayerSliderMovement exists in the
                 // scene.
                 PlayerSliderMovement player_slider = (PlayerSliderMovement)FindObjectOfType(typeof(PlayerSliderMovement));
                 player_slider.StopCoroutine("BulletShootsCo") ;
                 player_slider.StartCoroutine("BulletShootsCo");
                 Destroy(other.gameObject);
            }else if(other.CompareTag("TwoX"))
            {
                 playui.StopCoroutine("TwoXCo") ;
                 playui.StartCoroutine("TwoXCo");
                 Destroy(other.gameObject);
            }else if(other.CompareTag("MagnetP"))
            {
                 // FindObjectOfType returns null when no Magnet is active, and that case spawns a
                 // new one. Otherwise the pending Des is rescheduled to run
                 // CurrentMagnetPickupUpgrade seconds from now. For example, with a value of 5, a
                 // pickup at t=3 moves Des to t=8.
                 Magnet magnet = (Magnet)FindObjectOfType(typeof(Magnet));
                    if(magnet == null)
                    {
                        Instantiate(Resources.Load("Magnet"), transform.position, Quaternion.Euler(0,0,0));
                    }else{
                        magnet.CancelInvoke("Des");
                        magnet.Invoke("Des",PlayerPrefs.GetInt("CurrentMagnetPickupUpgrade"));
                    }
                 Destroy(other.gameObject);
            }else if(other.CompareTag("BoostP"))
            {
                // A second boost pickup while one is active does not spawn another and does not
                // extend it.
                var boost = (Boost)FindObjectOfType(typeof(Boost));
                    if(boost == null)
                    {
                        Instantiate(Resources.Load("Boost"), transform.position, Quaternion.Euler(0,0,0));
                    }
                 Destroy(other.gameObject);
            }else if(other.CompareTag("HealthP"))
            {
                  playui.UpdateHealth(-PlayerPrefs.GetInt("PlayerMaxArmor"));
                 Destroy(other.gameObject);
            }
    }
    public void OnGameOverPlayer()
    {
             // Magnet and Boost are removed first so they stop acting after the car is gone.
             Magnet magnet = (Magnet)FindObjectOfType(typeof(Magnet));
                    if(magnet != null)
                    {
                         Destroy(magnet.gameObject);
                    }
            Boost bst = (Boost)FindObjectOfType(typeof(Boost));
                    if(bst != null)
                    {
                         Destroy(bst.gameObject);
                    }      
             NoCollision.SetActive(false);
             // Both effects are spawned from the current transform before the Player-tagged object
             // is deactivated. The sound object is placed one unit higher on y.
             Instantiate(Resources.Load("vfx-explosion-toon"), transform.position, Quaternion.Euler(0,0,0)); 
             Instantiate(Resources.Load("ExplosionSfx"), new Vector3(transform.position.x,transform.position.y+1,transform.position.z), Quaternion.Euler(0,0,0)); 
             GameObject.FindGameObjectWithTag("Player").SetActive(false);  
    }
    void OnTriggerEnter2D(Collider2D other)
    {
            // Missiles and hurdles pass a positive PlayerMaxArmor amount to UpdateHealth, while
            // health pickups pass a negated one. While GameManager.BoostIsOn is true, hits pass
            // nothing.
            if(other.CompareTag("Missile"))
            {
                if(GameManager.BoostIsOn == false)
                {
                     playui.UpdateHealth(PlayerPrefs.GetInt("PlayerMaxArmor"));
                }
                 Destroy(other.gameObject);
            }else if (other.CompareTag("BigBullet"))
            {
                if(GameManager.BoostIsOn == false)
                {
                    playui.UpdateHealth(2);
                }
                 other.gameObject.SetActive(false);
            }else if(other.CompareTag("Hurdle"))
            {
                if(GameManager.BoostIsOn == false)
                {
                     playui.UpdateHealth(PlayerPrefs.GetInt("PlayerMaxArmor"));
                }else{
                    Destroy(other.gameObject);
                }
            }else if(other.CompareTag("CoinsP"))
            {
                Debug.Log("Add One Coin");
                playui.UpdatePlayCoins();
                Destroy(other.gameObject);
                
            }else if(other.CompareTag("DiamondP"))
            {
                Debug.Log("Add One Diamond");
                PlayerPrefs.SetInt("TotalDiamonds", PlayerPrefs.GetInt("TotalDiamonds") + 1);
                Destroy(other.gameObject);
            }else if(other.CompareTag("DoubleBulletP"))
            {
                 PlayerSliderMovement player_slider = (PlayerSliderMovement)FindObjectOfType(typeof(PlayerSliderMovement));
                 player_slider.StopCoroutine("BulletShootsCo") ;
                 player_slider.StartCoroutine("BulletShootsCo");
                 Destroy(other.gameObject);
            }else if(other.CompareTag("TwoX"))
            {
                 playui.StopCoroutine("TwoXCo") ;
                 playui.StartCoroutine("TwoXCo");
                 Destroy(other.gameObject);
            }else if(other.CompareTag("MagnetP"))
            {
                 Magnet magnet = (Magnet)FindObjectOfType(typeof(Magnet));
                    if(magnet == null)
                    {
                        Instantiate(Resources.Load("Magnet"), transform.position, Quaternion.Euler(0,0,0));
                    }else{
                        magnet.CancelInvoke("Des");
                         magnet.Invoke("Des",PlayerPrefs.GetInt("CurrentMagnetPickupUpgrade"));
                    }
                 Destroy(other.gameObject);
            }else if(other.CompareTag("BoostP"))
            {
                var boost = (Boost)FindObjectOfType(typeof(Boost));
                    if(boost == null)
                    {
                        Instantiate(Resources.Load("Boost"), transform.position, Quaternion.Euler(0,0,0));
                    }
                     // Unlike the particle path, this also starts the boost timer, even when a
                     // Boost object already exists.
                     AnimateBoost();
                 Destroy(other.gameObject);
            }else if(other.CompareTag("HealthP"))
            {
                // Each car number from 1 to 14 reads its own armor key, with car 1 using the
                // unsuffixed one. Any other CurrentCar value, such as a missing key read as 0,
                // changes no health, yet the pickup is still destroyed.
                if(PlayerPrefs.GetInt("CurrentCar") == 1)
                {
                    playui.UpdateHealth(-PlayerPrefs.GetInt("PlayerMaxArmor"));
                }else if(PlayerPrefs.GetInt("CurrentCar") == 2)
                {
                    playui.UpdateHealth(-PlayerPrefs.GetInt("PlayerMaxArmor2"));
                }else if(PlayerPrefs.GetInt("CurrentCar") == 3)
                {
                    playui.UpdateHealth(-PlayerPrefs.GetInt("PlayerMaxArmor3"));
                }else if(PlayerPrefs.GetInt("CurrentCar") == 4)
                {
                    playui.UpdateHealth(-PlayerPrefs.GetInt("PlayerMaxArmor4"));
                }else if(PlayerPrefs.GetInt("CurrentCar") == 5)
                {
                    playui.UpdateHealth(-PlayerPrefs.GetInt("PlayerMaxArmor5"));
                }else if(PlayerPrefs.GetInt("CurrentCar") == 6)
                {
                    playui.UpdateHealth(-PlayerPrefs.GetInt("PlayerMaxArmor6"));
                }else if(PlayerPrefs.GetInt("CurrentCar") == 7)
                {
                    playui.UpdateHealth(-PlayerPrefs.GetInt("PlayerMaxArmor7"));
                }else if(PlayerPrefs.GetInt("CurrentCar") == 8)
                {
                    playui.UpdateHealth(-PlayerPrefs.GetInt("PlayerMaxArmor8"));
                }else if(PlayerPrefs.GetInt("CurrentCar") == 9)
                {
                    playui.UpdateHealth(-PlayerPrefs.GetInt("PlayerMaxArmor9"));
                }else if(PlayerPrefs.GetInt("CurrentCar") == 10)
                {
                    playui.UpdateHealth(-PlayerPrefs.GetInt("PlayerMaxArmor10"));
                }else if(PlayerPrefs.GetInt("CurrentCar") == 11)
                {
                    playui.UpdateHealth(-PlayerPrefs.GetInt("PlayerMaxArmor11"));
                }else if(PlayerPrefs.GetInt("CurrentCar") == 12)
                {
                    playui.UpdateHealth(-PlayerPrefs.GetInt("PlayerMaxArmor12"));
                }else if(PlayerPrefs.GetInt("CurrentCar") == 13)
                {
                    playui.UpdateHealth(-PlayerPrefs.GetInt("PlayerMaxArmor13"));
                }else if(PlayerPrefs.GetInt("CurrentCar") == 14)
                {
                    playui.UpdateHealth(-PlayerPrefs.GetInt("PlayerMaxArmor14"));
                }
                 Destroy(other.gameObject);
            }
    }

    /// <summary>
    /// GetComponent returns null if the bullet object has no Animator.
    /// </summary>
    public Animator GunAnim()
    {
        return ReuglarCannonBullet.GetComponent<Animator>();
    }
    
      
    void AnimateCollisionEffect()
    {
        Vibration.CreateOneShot(250);
    }

    void AnimateBoost()
    {
        // The int upgrade value is used as seconds.
        float timeLimit = PlayerPrefs.GetInt("CurrentBoostPickupUpgrade");
        StartCoroutine(AnimateOverTime(timeLimit));
    }

    /// <summary>
    /// Waits one frame per loop until elapsed exceeds timeLimit. Because the test is &lt;=, a limit
    /// of 0 still waits one frame. A limit of 3 at 60 frames per second runs about 181 frames.
    /// </summary>
    IEnumerator AnimateOverTime(float timeLimit) {
        var elapsed = 0f;
        while (elapsed <= timeLimit) {
            elapsed += Time.deltaTime;
            yield return null;
        }
        
    }
}
