/*
 * Drives a pooled enemy vehicle that moves straight along y, takes damage from the player's
 * weapons and hands itself back to EnemyVehiclePooling. ResetMe is the spawn step: it picks a
 * speed from the distance reported by PlayUi, restores health and the visible parts, and places
 * the vehicle. FixedUpdate then applies that speed on every physics step. OnTriggerEnter2D lowers
 * a shared health value by an amount that depends on the bullet tag and on saved upgrade levels.
 * At zero the vehicle hides, spawns an explosion, a score popup and a random pickup, reports its
 * score and returns to the pool; leaving the bottom of the screen or touching the player also
 * returns it.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class EnemyVehicle : MonoBehaviour
{
    /// <summary>
    /// Score passed to PlayUi and shown in the popup on a kill.
    /// </summary>
    public int KillScoreOfThis = 20;

    private Image VehicleLifefillimage;
    /// <summary>
    /// Maximum health: Start adds the weapon level to it, and every hit divides the remaining
    /// health by it to set the bar's fill.
    /// </summary>
    public float DestroyMeAfterBullets = 10.0f;
    private Rigidbody2D rb;

    private SpriteRenderer spriterenderer;
    private BoxCollider2D boxcollider2d;
    private Vector2 StartingPosition;

    /// <summary>
    /// Base speed along y, where a negative value moves down; the distance tiers subtract from it,
    /// so longer distances give faster downward movement.
    /// </summary>
    public float Speed = -5.0f;
    /// <summary>
    /// Speed used after leaving the screen or hitting a RemoveVehicle trigger, until the pool takes
    /// the vehicle back.
    /// </summary>
    public float BottomOffscreenSpeed = -7.0f;
    /// <summary>
    /// The value actually applied on every FixedUpdate.
    /// </summary>
    private float speed = -5.0f;
    /// <summary>
    /// Chooses the coin count in GenerateCoins and which destroy counter a regular-bullet kill
    /// raises.
    /// </summary>
    public int VehicleNumber = 1;
    /// <summary>
    /// Remaining health; it starts at 0 and only ResetMe fills it, so ResetMe must run before the
    /// vehicle takes hits.
    /// </summary>
    private float bulletshits;
    /// <summary>
    /// Damage taken per regular bullet, set in Start from the saved weapon upgrade.
    /// </summary>
    private float Detucted;
    private PlayUi playui;
    int CurrentBullet;
    /// <summary>
    /// Latches the bottom-of-screen check so that it fires once per trip.
    /// </summary>
    bool isOffScrceen = false;
    // Start is called before the first frame update
    void Start()
    {
        // PlayUi is looked up here, and Boosting and ResetMe look it up again if they run before
        // Start.
        playui = (PlayUi)FindObjectOfType(typeof(PlayUi));
        spriterenderer = GetComponent<SpriteRenderer>();
        boxcollider2d = GetComponent<BoxCollider2D>();
        // The health bar is the first Image on this object or its children.
        VehicleLifefillimage = GetComponentInChildren<Image>();
        StartingPosition = this.transform.position;
        rb = GetComponent<Rigidbody2D>();
        // GetInt returns 0 for a missing key, giving -1 here. Levels map in groups of three: 1
        // deals 1; 2, 5 and 8 deal 1.5; 3, 6 and 9 deal 2; 4, 7 and 10 deal 2.5. Any other value
        // leaves Detucted at 0.
        CurrentBullet = PlayerPrefs.GetInt("CurrentMainWeaponUpgrade") - 1;
        if (CurrentBullet == 1)
        {
            Detucted = 1;
        }
        else if (CurrentBullet == 2 || CurrentBullet == 5 || CurrentBullet == 8)
        {
            Detucted = 1.5f;
        }
        else if (CurrentBullet == 3 || CurrentBullet == 6 || CurrentBullet == 9)
        {
            Detucted = 2.0f;
        }
        else if (CurrentBullet == 4 || CurrentBullet == 7 || CurrentBullet == 10)
        {
            Detucted = 2.5f;
        }

        // Example: a saved upgrade of 4 gives CurrentBullet 3, Detucted 2 and health 10 + 3 = 13,
        // so seven regular bullets kill the vehicle.
        DestroyMeAfterBullets += CurrentBullet;
    }
    private void Update()
    {
        // Past y = -7 the vehicle speeds up and is returned 0.2 s later. If a return is already
        // pending, it is cancelled and done at once, so the return happens only once.
        if (!isOffScrceen && transform.position.y <= -7f)
        {
            isOffScrceen = true;
            speed = BottomOffscreenSpeed;
            if (!IsInvoking(nameof(DestroyMe)))
            {
                Invoke("DestroyMe", 0.2f);
            }
            else 
            {
                CancelInvoke("DestroyMe");
                DestroyMe();
            }
        }
    }

    void FixedUpdate()
    {
        // Velocity is overwritten on every physics step, so changing speed is what sets the
        // motion.
        rb.velocity = Vector2.up * speed;
    }
    public void Boosting()
    {
        if(playui == null)
        {
            playui = (PlayUi)FindObjectOfType(typeof(PlayUi));
        }
        if (playui.RunTimeDistanceCover() <= 1000)
        {
            speed = Speed;
        }
        else if (playui.RunTimeDistanceCover() <= 2000)
        {
            speed = Speed - 3f;
        }
        else if (playui.RunTimeDistanceCover() <= 3000)
        {
            speed = Speed - 4f;
        }
        else if (playui.RunTimeDistanceCover() <= 4000)
        {
            speed = Speed - 5f;
        }
        else
        {
            speed = Speed - 6f;
        }
       speed = -30f;
    }
    /// <summary>
    /// Only forwards to ResetMe, which applies the boosted or the normal speed according to
    /// GameManager.BoostIsOn.
    /// </summary>
    public void NotBoosting(float x, float y)
    {
        ResetMe(x, y);
    }
    public void ResetMe(float x, float y)
    {
        if (playui == null)
        {
            playui = (PlayUi)FindObjectOfType(typeof(PlayUi));
        }
        // Distance tiers: up to 1000 uses Speed, up to 2000 uses Speed - 3, up to 3000 uses Speed
        // - 4, up to 4000 uses Speed - 5, and anything beyond uses Speed - 6. For example, Speed
        // -5 at a distance of 2500 gives -9.
        if (playui.RunTimeDistanceCover() <= 1000)
        {
            speed = Speed;
        }
        else if (playui.RunTimeDistanceCover() <= 2000)
        {
            speed = Speed - 3f;
        }
        else if (playui.RunTimeDistanceCover() <= 3000)
        {
            speed = Speed - 4f;
        }
        else if (playui.RunTimeDistanceCover() <= 4000)
        {
            speed = Speed - 5f;
        }
        else
        {
            speed = Speed - 6f;
        }
        // While a boost is on, Boosting replaces the tier speed; otherwise the same tier table is
        // applied again.
        if (GameManager.BoostIsOn) {
            Boosting();
        }
        else
        {
            if (playui.RunTimeDistanceCover() <= 1000)
            {
                speed = Speed;
            }
            else if (playui.RunTimeDistanceCover() <= 2000)
            {
                speed = Speed - 3f;
            }
            else if (playui.RunTimeDistanceCover() <= 3000)
            {
                speed = Speed - 4f;
            }
            else if (playui.RunTimeDistanceCover() <= 4000)
            {
                speed = Speed - 5f;
            }
            else
            {
                speed = Speed - 6f;
            }

        }
        if (VehicleLifefillimage == null)
        {
            VehicleLifefillimage = GetComponentInChildren<Image>();
        }
        // The health bar stays hidden until the first hit and starts full.
        VehicleLifefillimage.enabled = false;
        VehicleLifefillimage.fillAmount = 1;
        bulletshits = DestroyMeAfterBullets;
        // A new trip: the bottom-of-screen check in Update may fire again.
        isOffScrceen = false;

        // Jitter of up to one unit either way; a tier speed of -9 ends up between -10 and -8.
        speed = Random.Range(speed - 1, speed + 1);

        if (spriterenderer == null)
        {
            spriterenderer = GetComponent<SpriteRenderer>();
        }
        // A kill switches off the sprite and the collider, so a reused vehicle needs both turned
        // back on.
        spriterenderer.enabled = true;
        if (boxcollider2d == null)
        {
            boxcollider2d = GetComponent<BoxCollider2D>();
        }
        boxcollider2d.enabled = true;
        transform.position = new Vector2(x, y);
    }
    private void OnTriggerEnter2D(Collider2D other)
    {
        // A regular bullet goes back to its pool, the bar appears, health drops by Detucted and
        // the bar shows remaining over maximum health.
        if (other.CompareTag("RBullet"))
        {
            BulletPooling.instance.DestroyRegulerBulletToPooled(other.gameObject);
            if (!VehicleLifefillimage.enabled)
            {
                VehicleLifefillimage.enabled = true;
            }

            if (other.CompareTag("RBullet"))
            {
                bulletshits -= Detucted;
            }
            else if (other.CompareTag("MBullet"))
            {
                bulletshits -= 5;
            }

            SpawnBulletImpactParticles();
            VehicleLifefillimage.fillAmount = (bulletshits / DestroyMeAfterBullets);
            if (bulletshits <= 0)
            {
                // The collider goes off before anything else, so further triggers cannot reach a
                // vehicle that is already dead while the pool takes it back.
                spriterenderer.enabled = false;
                boxcollider2d.enabled = false;
                SpawnBlownParticles();
                var newCanvas = (GameObject)Instantiate(Resources.Load("ScoreCanvas"), transform.position, Quaternion.Euler(0, 0, 0));
                // With TwoXIsOn the popup turns red and shows double the score, so a score of 20
                // is shown as "2X" above 40.
                if (!playui.TwoXIsOn)
                {
                    newCanvas.GetComponentInChildren<Text>().color = Color.yellow;
                    newCanvas.GetComponentInChildren<Text>().text = KillScoreOfThis.ToString();
                }
                else
                {
                    newCanvas.GetComponentInChildren<Text>().color = Color.red;
                    newCanvas.GetComponentInChildren<Text>().text = "2X" + "\n" + (KillScoreOfThis + KillScoreOfThis).ToString();
                }
                // Kill counters are stored as floats: vehicle 4 adds to HVDestroy, vehicles 1 to 3
                // add to SVDestroy, and others add to neither. In this class only the
                // regular-bullet kill updates them.
                if (VehicleNumber == 4)
                {
                    PlayerPrefs.SetFloat("HVDestroy", PlayerPrefs.GetFloat("HVDestroy") + 1);
                }
                else if (VehicleNumber==1 || VehicleNumber == 2 || VehicleNumber==3)
                {
                    PlayerPrefs.SetFloat("SVDestroy", PlayerPrefs.GetFloat("SVDestroy") + 1);
                }
                SpawnRandomAbility();
                DestroyMe();
                playui.UpdateKillScore(KillScoreOfThis);
            }
        }
        else if (other.CompareTag("Player"))
        {
            // On contact with the player, speed 2 sends the vehicle upward, UpdateHealth(1) is
            // reported and the vehicle returns to the pool. AdjustSpeed sets the base Speed 1.5 s
            // later, without the distance tier.
            speed = 2;
            Invoke("AdjustSpeed", 1.5f);
            playui.UpdateHealth(1);
            DestroyMe();
            SpawnBlownParticles();
        }
        else if (other.CompareTag("RemoveVehicle"))
        {
            // Same handling as the bottom-of-screen check in Update: speed up, then return after
            // 0.2 s, or at once if a return is already pending.
            speed = BottomOffscreenSpeed;
            if (!IsInvoking(nameof(DestroyMe)))
            {
                Invoke("DestroyMe", 0.2f);
            }
            else
            {
                CancelInvoke("DestroyMe");
                DestroyMe();
            }
        }
        else if (other.CompareTag("MBullet"))
        {
            BulletPooling.instance.DestroyMachineGunBulletToPooled(other.gameObject);
            if (!VehicleLifefillimage.enabled)
            {
                VehicleLifefillimage.enabled = true;
            }
            // A machine-gun bullet deals a flat 10 and spawns no impact effect; a kill goes
            // through OnBulletsHitsGoneZero.
            bulletshits -= 10;
            VehicleLifefillimage.fillAmount = (bulletshits / DestroyMeAfterBullets);
            if (bulletshits <= 0)
            {
                OnBulletsHitsGoneZero();
            }
        }
        else if (other.CompareTag("DBullet"))
        {
            BulletPooling.instance.DestroyDroneBulletToPooled(other.gameObject);
            if (!VehicleLifefillimage.enabled)
            {
                VehicleLifefillimage.enabled = true;
            }
            // Drone damage adds both drones together: levels 1–2 deal 2, 3–4 deal 3, 5–6 deal 4,
            // 7–8 deal 5, 9–10 deal 6, and any other level deals 0. For example, CurrentDrone 3
            // and CurrentRDrone 9 take 3 + 6 = 9 per bullet.
            if (PlayerPrefs.GetInt("CurrentDrone") == 1 || PlayerPrefs.GetInt("CurrentDrone") == 2)
            {
                bulletshits -= 2;
            }
            else if (PlayerPrefs.GetInt("CurrentDrone") == 3 || PlayerPrefs.GetInt("CurrentDrone") == 4)
            {
                bulletshits -= 3;
            }
            else if (PlayerPrefs.GetInt("CurrentDrone") == 5 || PlayerPrefs.GetInt("CurrentDrone") == 6)
            {
                bulletshits -= 4;
            }
            else if (PlayerPrefs.GetInt("CurrentDrone") == 7 || PlayerPrefs.GetInt("CurrentDrone") == 8)
            {
                bulletshits -= 5;
            }
            else if (PlayerPrefs.GetInt("CurrentDrone") == 9 || PlayerPrefs.GetInt("CurrentDrone") == 10)
            {
                bulletshits -= 6;
            }

            if (PlayerPrefs.GetInt("CurrentRDrone") == 1 || PlayerPrefs.GetInt("CurrentRDrone") == 2)
            {
                bulletshits -= 2;
            }
            else if (PlayerPrefs.GetInt("CurrentRDrone") == 3 || PlayerPrefs.GetInt("CurrentRDrone") == 4)
            {
                bulletshits -= 3;
            }
            else if (PlayerPrefs.GetInt("CurrentRDrone") == 5 || PlayerPrefs.GetInt("CurrentRDrone") == 6)
            {
                bulletshits -= 4;
            }
            else if (PlayerPrefs.GetInt("CurrentRDrone") == 7 || PlayerPrefs.GetInt("CurrentRDrone") == 8)
            {
                bulletshits -= 5;
            }
            else if (PlayerPrefs.GetInt("CurrentRDrone") == 9 || PlayerPrefs.GetInt("CurrentRDrone") == 10)
            {
                bulletshits -= 6;
            }
            VehicleLifefillimage.fillAmount = (bulletshits / DestroyMeAfterBullets);
            if (bulletshits <= 0)
            {
                OnBulletsHitsGoneZero();
            }
        }
        else if (other.CompareTag("Boost"))
        {
            if (!VehicleLifefillimage.enabled)
            {
                VehicleLifefillimage.enabled = true;
            }
            // Contact with a boost kills outright by setting health to 0.
            bulletshits = 0;
            VehicleLifefillimage.fillAmount = (bulletshits / DestroyMeAfterBullets);
            OnBulletsHitsGoneZero();
        }
    }

    void AdjustSpeed()
    {
        speed = Speed;
    }
    void SpawnBulletImpactParticles()
    {
        // The impact effect spawns 2.2 units below the centre, rotated 180° about x, with z set to
        // -1.
        Vector3 impactPosition = transform.position - Vector3.up * 2.2f;
        impactPosition.z = -1;
        Instantiate(Resources.Load("vfx-bulletImpact"), impactPosition, Quaternion.Euler(180, 0, 0));
    }
    void SpawnBlownParticles()
    {
        // The explosion spawns at the vehicle's position with z one unit lower.
        Instantiate(Resources.Load("vfx-explosion-toon"), new Vector3(transform.position.x, transform.position.y, transform.position.z - 1), Quaternion.Euler(0, 0, 0));
    }
    void DestroyMe()
    {
        // The pool is keyed by lane, found by an exact match on x: -4.2 is lane 1, -2.14 lane 2, 0
        // lane 3, 2.14 lane 4 and 4.2 lane 5. Any other x sends nothing back to the pool, so spawn
        // positions must use these exact values.
        if (transform.position.x == -4.2f)
        {
            EnemyVehiclePooling.instance.DestroyVehicle(1);
        }
        else if (transform.position.x == -2.14f)
        {
            EnemyVehiclePooling.instance.DestroyVehicle(2);
        }
        else if (transform.position.x == 0)
        {
            EnemyVehiclePooling.instance.DestroyVehicle(3);
        }
        else if (transform.position.x == 2.14f)
        {
            EnemyVehiclePooling.instance.DestroyVehicle(4);
        }
        else if (transform.position.x == 4.2f)
        {
            EnemyVehiclePooling.instance.DestroyVehicle(5);
        }
    }
    void OnBulletsHitsGoneZero()
    {
        // Kill path for machine-gun, drone and boost hits: it works like the regular-bullet kill,
        // but with a plain score popup and no destroy counters.
        spriterenderer.enabled = false;
        boxcollider2d.enabled = false;
        SpawnBlownParticles();
        var newCanvas = (GameObject)Instantiate(Resources.Load("ScoreCanvas"), transform.position, Quaternion.Euler(0, 0, 0));
        newCanvas.GetComponentInChildren<Text>().text = KillScoreOfThis.ToString();
        SpawnRandomAbility();
        DestroyMe();
        playui.UpdateKillScore(KillScoreOfThis);
    }
    void SpawnRandomAbility()
    {
        // The Random.value ranges give coins up to 0.88 (88%), then double bullet 2%, magnet 2%,
        // TwoX 3%, health 3% and boost the last 2%.
        float random = Random.value;

        if (random <= 0.88f)
        {
            // StartCoroutine fails on an inactive object, hence the check; stopping first ends any
            // earlier run that was started by name.
            if (this.gameObject.activeInHierarchy)
            {
                StopCoroutine("GenerateCoins");
                StartCoroutine("GenerateCoins");
            }
        
        }
        else if (random <= 0.90f)
        {
            Instantiate(Resources.Load("DoubleBulletP"), transform.position, transform.rotation);
        }
        else if (random <= 0.92f)
        {
            Instantiate(Resources.Load("MagnetP"), transform.position, transform.rotation);
        }
        else if (random <= 0.95f)
        {
            Instantiate(Resources.Load("TwoX"), transform.position, transform.rotation);
        }else if (random <= 0.98f)
        {
            Instantiate(Resources.Load("HealthP"), transform.position, transform.rotation);
        }
        else
        {
            Instantiate(Resources.Load("BoostP"), transform.position, transform.rotation);
        }
    }
    IEnumerator GenerateCoins()
    {
        // The coin count equals VehicleNumber for 1 to 4 and is 4 for any other value. Vehicle 1's
        // single coin sits at its centre, while the others scatter within 0.7 units on each axis.
        if(VehicleNumber == 1)
        {
            Instantiate(Resources.Load("NCoinP"), transform.position, transform.rotation);
        }
        else if(VehicleNumber == 2)
        {
            for (int i=1;i<=2;i++)
            {
                Debug.Log(i);
                Instantiate(Resources.Load("NCoinP"), new Vector2(Random.Range(transform.position.x -0.7f, transform.position.x + 0.7f), Random.Range(transform.position.y - 0.7f, transform.position.y + 0.7f)), transform.rotation);
            }
        }
        else if(VehicleNumber == 3)
        {
            for (int i = 1; i <= 3; i++)
            {
                Instantiate(Resources.Load("NCoinP"), new Vector2(Random.Range(transform.position.x - 0.7f, transform.position.x + 0.7f), Random.Range(transform.position.y - 0.7f, transform.position.y + 0.7f)), transform.rotation);
            }
        }
        else if(VehicleNumber == 4)
        {
            for (int i = 1; i <= 4; i++)
            {
                Instantiate(Resources.Load("NCoinP"), new Vector2(Random.Range(transform.position.x - 0.7f, transform.position.x + 0.7f), Random.Range(transform.position.y - 0.7f, transform.position.y + 0.7f)), transform.rotation);
            }
        }
        else
        {
            for (int i = 1; i <= 4; i++)
            {
                Instantiate(Resources.Load("NCoinP"), new Vector2(Random.Range(transform.position.x - 0.7f, transform.position.x + 0.7f), Random.Range(transform.position.y - 0.7f, transform.position.y + 0.7f)), transform.rotation);
            }
        }
        // Nothing is awaited, so all the coins appear in the frame in which the coroutine starts.
        yield break;
    }
}
