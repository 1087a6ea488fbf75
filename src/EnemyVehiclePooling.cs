/*
 * Keeps five lane pools of enemy vehicles, built from the LaneData prefabs in Awake, and spawns
 * and recycles them during a run. InsVehicle picks a random vehicle for a lane. The upper bound of
 * that pick comes from the saved "Level" and from the distance PlayUi reports. DestroyVehicle
 * hides the lane's current vehicle and then does one of three things: respawns a vehicle, drops a
 * road-specific hurdle, or, once PlayerPrefs flags allow, shows the incoming-danger panel and
 * activates a big enemy three seconds later. The per-lane current-index fields tie the two methods
 * together, since DestroyVehicle hides whatever InsVehicle last picked for that lane. SpeedingUp
 * and SpeedingNormal toggle GameManager.BoostIsOn and pass the boost state to every pooled
 * vehicle.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class EnemyVehiclePooling : MonoBehaviour
{
    /// <summary>
    /// Vehicle prefabs. Awake makes one copy of each entry per lane, so index i of every lane list
    /// holds a copy of LaneData[i]. The entries are passed to Destroy once all five lanes have
    /// their copies.
    /// </summary>
    public GameObject[] LaneData;
    /// <summary>
    /// Pool for the lane at x = -4.2. Lanes 2 to 5 sit at x = -2.14, 0, 2.14 and 4.2, and every
    /// lane spawns at y = 15.
    /// </summary>
    private List<GameObject> Lane1List;
    private List<GameObject> Lane2List;
    private List<GameObject> Lane3List;
    private List<GameObject> Lane4List;
    private List<GameObject> Lane5List;

    private PlayUi playui;
    /// <summary>
    /// One-based index of the vehicle InsVehicle last picked for lane 1. It starts at 0, so
    /// InsVehicle must run for a lane before DestroyVehicle, which reads index value minus one.
    /// </summary>
    private int L1CurrentVehicle=0;
    private int L2CurrentVehicle=0;
    private int L3CurrentVehicle=0;
    private int L4CurrentVehicle=0;
    private int L5CurrentVehicle=0;

    /// <summary>
    /// Set on the first DestroyVehicle call in a level divisible by three. Nothing in this class
    /// clears it again.
    /// </summary>
    [HideInInspector]
    public bool IsBigEnemyActivated = false;


    /// <summary>
    /// Static handle to this pool, assigned in Awake. If several pools exist, the last one to wake
    /// is the one stored here.
    /// </summary>
    public static EnemyVehiclePooling instance; 

    /// <summary>
    /// Scene objects for the big enemies. ActiveBigEnemy switches on the one named by the
    /// "CurrentBigEnemy" preference.
    /// </summary>
    public GameObject BigEnemyTank1;
    public GameObject BigEnemyTank2;
    public GameObject BigEnemyHeli;
    public GameObject BigEnemyVan;

    // Use this for initialization
    void Awake()
    {
        instance = this;
        // PlayUi is looked up once here. Awake, InsVehicle and DestroyVehicle all use it, so a
        // scene without it fails on first use.
        playui = (PlayUi)FindObjectOfType(typeof(PlayUi));
        Lane1List = new List<GameObject>();
        Lane2List = new List<GameObject>();
        Lane3List = new List<GameObject>();
        Lane4List = new List<GameObject>();
        Lane5List = new List<GameObject>();

        // Each of the five loops copies every prefab, places it at its lane's spawn point, calls
        // ResetMe with the same coordinates and hides it. The loops run in lane order, so the
        // pools end up the same length as LaneData.
        foreach (GameObject objectdata in LaneData)
        {
            GameObject go = Instantiate(objectdata);
            go.transform.position = new Vector2(x: -4.2f, y: 15);
            go.GetComponent<EnemyVehicle>().ResetMe(-4.2f, 15);
            go.SetActive(false);
            Lane1List.Add(go);
        }
        foreach (GameObject objectdata in LaneData)
        {
            GameObject go = Instantiate(objectdata);
            go.transform.position = new Vector2(x: -2.14f, y: 15);
            go.GetComponent<EnemyVehicle>().ResetMe(-2.14f, 15);
            go.SetActive(false);
            Lane2List.Add(go);
        }
        foreach (GameObject objectdata in LaneData)
        {
            GameObject go = Instantiate(objectdata);
            go.transform.position = new Vector2(x: 0, y: 15);
            go.GetComponent<EnemyVehicle>().ResetMe(0, 15);
            go.SetActive(false);
            Lane3List.Add(go);
        }
        foreach (GameObject objectdata in LaneData)
        {
            GameObject go = Instantiate(objectdata);
            go.transform.position = new Vector2(x: 2.14f, y: 15);
            go.GetComponent<EnemyVehicle>().ResetMe(2.14f, 15);
            go.SetActive(false);
            Lane4List.Add(go);
        }
        foreach (GameObject objectdata in LaneData)
        {
            GameObject go = Instantiate(objectdata);
            go.transform.position = new Vector2(x: 4.2f, y: 15);
            go.GetComponent<EnemyVehicle>().ResetMe(4.2f, 15);
            go.SetActive(false);
            Lane5List.Add(go);
        }
        // This runs only after all five loops, because each loop reads LaneData.
        foreach (GameObject objectdata in LaneData)
        {
            Destroy(objectdata);
        }


        // Startup choice. When test drive is "Yes", the tutorial flag is forced to "No" and
        // spawning starts at once. Otherwise, when the tutorial flag is "Yes", PlayUi runs its
        // tutorial coroutine and this class starts no spawning itself. Any other case starts
        // spawning.
        if (PlayerPrefs.GetString("TestDriveOn").Equals("Yes"))
        {
            PlayerPrefs.SetString("IsPlayTutorial", "No");
            // StartCoroutine is called with a string, so renaming startinsvehicle would stop the
            // call from finding the method.
            StartCoroutine("startinsvehicle");
        }
        else if(PlayerPrefs.GetString("IsPlayTutorial").Equals("Yes"))
        {
            playui.StartCoroutine("PlayTutorial");
        }
        else
        { 
            StartCoroutine("startinsvehicle");
        }
    }

    /// <summary>
    /// Starts the first wave by filling all five lanes in one of four fixed orders. Each order
    /// holds every lane from 1 to 5 exactly once.
    /// </summary>
    public IEnumerator startinsvehicle()
    {
        int[] RandomLaneNumberForStart = new int[5];
        // Random.value lies in [0, 1], so the three cut-offs give each order about a quarter of
        // the draws. For example, 0.6 picks the third order: 5, 3, 4, 2, 1.
        float rnd = Random.value;
        if (rnd <=0.25f)
        {
            RandomLaneNumberForStart[0] = 4;
            RandomLaneNumberForStart[1] = 2;
            RandomLaneNumberForStart[2] = 5;
            RandomLaneNumberForStart[3] = 1;
            RandomLaneNumberForStart[4] = 3;
        }
        else if (rnd <= 0.5f)
        {
            RandomLaneNumberForStart[0] = 1;
            RandomLaneNumberForStart[1] = 2;
            RandomLaneNumberForStart[2] = 4;
            RandomLaneNumberForStart[3] = 3;
            RandomLaneNumberForStart[4] = 5;
        }
        else if (rnd <= 0.75f)
        {
            RandomLaneNumberForStart[0] = 5;
            RandomLaneNumberForStart[1] = 3;
            RandomLaneNumberForStart[2] = 4;
            RandomLaneNumberForStart[3] = 2;
            RandomLaneNumberForStart[4] = 1;
        }
        else
        {
            RandomLaneNumberForStart[0] = 2;
            RandomLaneNumberForStart[1] = 1;
            RandomLaneNumberForStart[2] = 3;
            RandomLaneNumberForStart[3] = 5;
            RandomLaneNumberForStart[4] = 4;
        }

        // Each vehicle waits half a second before it appears, so the first comes at 0.5 s and the
        // fifth at 2.5 s.
        for (int i = 0; i < RandomLaneNumberForStart.Length; i++)
        {
            yield return new WaitForSeconds(0.5f);
            InsVehicle(RandomLaneNumberForStart[i]);
        }
    }

    /// <summary>
    /// Spawns one vehicle in a lane in two stages. First, the lane's current field is set to an
    /// upper bound taken from the level band and distance. Second, that bound is replaced by a
    /// random index from 1 to the bound, and the matching pooled object is shown and reset to the
    /// lane's spawn point. Lane numbers outside 1 to 5 change nothing.
    /// </summary>
    public void InsVehicle(int lanenumber)
    {
        // Levels 1 to 3 cap the pick at 4 up to a distance of 1000 and at 5 beyond it. For
        // example, level 2 at distance 800 can show only the first four prefabs.
        if (PlayerPrefs.GetInt("Level") == 1 || PlayerPrefs.GetInt("Level") == 2 || PlayerPrefs.GetInt("Level") == 3)
        {
            if (playui.RunTimeDistanceCover() <= 1000)
            {
                if (lanenumber == 1)
                {
                    L1CurrentVehicle = 4;
                }
                else if (lanenumber == 2)
                {
                    L2CurrentVehicle = 4;
                }
                else if (lanenumber == 3)
                {
                    L3CurrentVehicle = 4;
                }
                else if (lanenumber == 4)
                {
                    L4CurrentVehicle = 4;
                }
                else if (lanenumber == 5)
                {
                    L5CurrentVehicle = 4;
                }
            }
            else if (playui.RunTimeDistanceCover() <= 2000)
            {
                if (lanenumber == 1)
                {
                    L1CurrentVehicle = 5;
                }
                else if (lanenumber == 2)
                {
                    L2CurrentVehicle = 5;
                }
                else if (lanenumber == 3)
                {
                    L3CurrentVehicle = 5;
                }
                else if (lanenumber == 4)
                {
                    L4CurrentVehicle = 5;
                }
                else if (lanenumber == 5)
                {
                    L5CurrentVehicle = 5;
                }
            }
            else
            {
                if (lanenumber == 1)
                {
                    L1CurrentVehicle = 5;
                }
                else if (lanenumber == 2)
                {
                    L2CurrentVehicle = 5;
                }
                else if (lanenumber == 3)
                {
                    L3CurrentVehicle = 5;
                }
                else if (lanenumber == 4)
                {
                    L4CurrentVehicle = 5;
                }
                else if (lanenumber == 5)
                {
                    L5CurrentVehicle = 5;
                }
            }
        }
        else if (PlayerPrefs.GetInt("Level") == 4 || PlayerPrefs.GetInt("Level") == 5 || PlayerPrefs.GetInt("Level") == 6)
        {
            if (playui.RunTimeDistanceCover() <= 1000)
            {
                if (lanenumber == 1)
                {
                    L1CurrentVehicle = 6;
                }
                else if (lanenumber == 2)
                {
                    L2CurrentVehicle = 6;
                }
                else if (lanenumber == 3)
                {
                    L3CurrentVehicle = 6;
                }
                else if (lanenumber == 4)
                {
                    L4CurrentVehicle = 6;
                }
                else if (lanenumber == 5)
                {
                    L5CurrentVehicle = 6;
                }
            }
            else if (playui.RunTimeDistanceCover() <= 2000)
            {
                if (lanenumber == 1)
                {
                    L1CurrentVehicle = 8;
                }
                else if (lanenumber == 2)
                {
                    L2CurrentVehicle = 8;
                }
                else if (lanenumber == 3)
                {
                    L3CurrentVehicle = 8;
                }
                else if (lanenumber == 4)
                {
                    L4CurrentVehicle = 8;
                }
                else if (lanenumber == 5)
                {
                    L5CurrentVehicle = 8;
                }
            }
            else
            {
                if (lanenumber == 1)
                {
                    L1CurrentVehicle = 8;
                }
                else if (lanenumber == 2)
                {
                    L2CurrentVehicle = 8;
                }
                else if (lanenumber == 3)
                {
                    L3CurrentVehicle = 8;
                }
                else if (lanenumber == 4)
                {
                    L4CurrentVehicle = 8;
                }
                else if (lanenumber == 5)
                {
                    L5CurrentVehicle = 8;
                }
            }
        }
        else if (PlayerPrefs.GetInt("Level") == 7 || PlayerPrefs.GetInt("Level") == 8 || PlayerPrefs.GetInt("Level") == 9)
        {
            if (playui.RunTimeDistanceCover() <= 1000)
            {
                if (lanenumber == 1)
                {
                    L1CurrentVehicle = 10;
                }
                else if (lanenumber == 2)
                {
                    L2CurrentVehicle = 10;
                }
                else if (lanenumber == 3)
                {
                    L3CurrentVehicle = 10;
                }
                else if (lanenumber == 4)
                {
                    L4CurrentVehicle = 10;
                }
                else if (lanenumber == 5)
                {
                    L5CurrentVehicle = 10;
                }
            }
            else if (playui.RunTimeDistanceCover() <= 2000)
            {
                if (lanenumber == 1)
                {
                    L1CurrentVehicle = 12;
                }
                else if (lanenumber == 2)
                {
                    L2CurrentVehicle = 12;
                }
                else if (lanenumber == 3)
                {
                    L3CurrentVehicle = 12;
                }
                else if (lanenumber == 4)
                {
                    L4CurrentVehicle = 12;
                }
                else if (lanenumber == 5)
                {
                    L5CurrentVehicle = 12;
                }
            }
            else
            {
                if (lanenumber == 1)
                {
                    L1CurrentVehicle = 12;
                }
                else if (lanenumber == 2)
                {
                    L2CurrentVehicle = 12;
                }
                else if (lanenumber == 3)
                {
                    L3CurrentVehicle = 12;
                }
                else if (lanenumber == 4)
                {
                    L4CurrentVehicle = 12;
                }
                else if (lanenumber == 5)
                {
                    L5CurrentVehicle = 12;
                }
            }
        }
        else
        {
            if (lanenumber == 1)
            {
                L1CurrentVehicle = 18;
            }
            else if (lanenumber == 2)
            {
                L2CurrentVehicle = 18;
            }
            else if (lanenumber == 3)
            {
                L3CurrentVehicle = 18;
            }
            else if (lanenumber == 4)
            {
                L4CurrentVehicle = 18;
            }
            else if (lanenumber == 5)
            {
                L5CurrentVehicle = 18;
            }
        }

        // The integer Random.Range excludes its upper limit, hence the +1, which makes the bound
        // itself a possible pick.
        if (lanenumber == 1)
        {
            L1CurrentVehicle = Random.Range(1, L1CurrentVehicle + 1);
        }
        else if (lanenumber == 2)
        {
            L2CurrentVehicle = Random.Range(1, L2CurrentVehicle + 1);
        }
        else if (lanenumber == 3)
        {
            L3CurrentVehicle = Random.Range(1, L3CurrentVehicle + 1);
        }
        else if (lanenumber == 4)
        {
            L4CurrentVehicle = Random.Range(1, L4CurrentVehicle + 1);
        }
        else if (lanenumber == 5)
        {
            L5CurrentVehicle = Random.Range(1, L5CurrentVehicle + 1);
        }

        // The chosen pooled object is reused even if it is already showing in this lane.
        // SetActive(true) has no effect on an active object, and ResetMe is called on it either
        // way.
        if (lanenumber == 1)
        {
            Lane1List[L1CurrentVehicle - 1].SetActive(true);
            Lane1List[L1CurrentVehicle - 1].GetComponent<EnemyVehicle>().ResetMe(-4.2f, 15);
        }
        else if (lanenumber == 2)
        {
            Lane2List[L2CurrentVehicle - 1].SetActive(true);
            Lane2List[L2CurrentVehicle - 1].GetComponent<EnemyVehicle>().ResetMe(-2.14f, 15);
        }
        else if (lanenumber == 3)
        {
            Lane3List[L3CurrentVehicle - 1].SetActive(true);
            Lane3List[L3CurrentVehicle - 1].GetComponent<EnemyVehicle>().ResetMe(0, 15);
        }
        else if (lanenumber == 4)
        {
            Lane4List[L4CurrentVehicle - 1].SetActive(true);
            Lane4List[L4CurrentVehicle - 1].GetComponent<EnemyVehicle>().ResetMe(2.14f, 15);
        }
        else if (lanenumber == 5)
        {
            Lane5List[L5CurrentVehicle - 1].SetActive(true);
            Lane5List[L5CurrentVehicle - 1].GetComponent<EnemyVehicle>().ResetMe(4.2f, 15f);
        }
    }

    /// <summary>
    /// Hides the lane's current vehicle, updates the big-enemy flags, and then decides what comes
    /// next in that lane. That next thing may be another vehicle, a hurdle, or the big-enemy
    /// warning.
    /// </summary>
    public void DestroyVehicle(int lanenumber)
    {
        if (lanenumber == 1)
        {
            Lane1List[L1CurrentVehicle - 1].SetActive(false);
        }
        else if (lanenumber == 2)
        {
            Lane2List[L2CurrentVehicle - 1].SetActive(false);
        }
        else if (lanenumber == 3)
        {
            Lane3List[L3CurrentVehicle - 1].SetActive(false);
        }
        else if (lanenumber == 4)
        {
            Lane4List[L4CurrentVehicle - 1].SetActive(false);
        }
        else if (lanenumber == 5)
        {
            Lane5List[L5CurrentVehicle - 1].SetActive(false);
        }

        // Levels 3, 6, 9 and so on (and level 0) are big-enemy levels. Only the first call in such
        // a level can mark the enemy active, and only when the enemy is neither destroyed nor
        // already active. All other levels reset the destroyed flag to "No" on every call.
        if (PlayerPrefs.GetInt("Level") % 3 == 0)
        {
            if (!IsBigEnemyActivated)
            {
                IsBigEnemyActivated = true;
                if (PlayerPrefs.GetString("IsBigEnemyDestroyed").Equals("No") && PlayerPrefs.GetString("IsEnemyActive").Equals("No"))
                {
                    PlayerPrefs.SetString("IsEnemyActive", "Yes");
                }
            }
        }
        else
        {
            PlayerPrefs.SetString("IsBigEnemyDestroyed", "No");
        }

        // The normal path runs when the distance is at most 1000, the big enemy is destroyed, or
        // no enemy is active. The big-enemy path below therefore needs a distance above 1000, a
        // destroyed flag other than "Yes", and an active flag other than "No".
        if (playui.RunTimeDistanceCover() <= 1000 || PlayerPrefs.GetString("IsBigEnemyDestroyed").Equals("Yes") || PlayerPrefs.GetString("IsEnemyActive").Equals("No"))
        {
            float HurdleRandom = Random.value;
            // About 95% of draws respawn a vehicle in the same lane. The rest place a hurdle,
            // unless a boost is on, in which case they also respawn a vehicle.
            if (HurdleRandom <= 0.95f)
            {
                InsVehicle(lanenumber);
            }
            else
            {
                if (!GameManager.BoostIsOn)
                {
                    // The hurdle prefab is loaded from Resources by road type. Hurdle x positions
                    // use ±2.1, not the ±2.14 of the vehicle lanes. Asphalt hurdles spawn at y =
                    // 50 in lanes 1 to 3, at y = 45 in lane 4 and at y = 40 in lane 5, while the
                    // other roads use y = 40 in every lane. This path never calls InsVehicle, so
                    // the lane gets no new vehicle from this call, and a road value other than 1
                    // to 3 spawns nothing at all.
                    if (GameManager.CurrentRoad == 1)
                    {
                        if (lanenumber == 1)
                        {
                            Instantiate(Resources.Load("AsphaltHurdle"), new Vector3(x: -4.2f, y: 50, z: 0), Quaternion.Euler(0, 0, 0));
                        }
                        else if (lanenumber == 2)
                        {
                            Instantiate(Resources.Load("AsphaltHurdle"), new Vector3(x: -2.1f, y: 50, z: 0), Quaternion.Euler(0, 0, 0));
                        }
                        else if (lanenumber == 3)
                        {
                            Instantiate(Resources.Load("AsphaltHurdle"), new Vector3(0, 50, z: 0), Quaternion.Euler(0, 0, 0));
                        }
                        else if (lanenumber == 4)
                        {
                            Instantiate(Resources.Load("AsphaltHurdle"), new Vector3(x: 2.1f, y: 45, z: 0), Quaternion.Euler(0, 0, 0));
                        }
                        else if (lanenumber == 5)
                        {
                            Instantiate(Resources.Load("AsphaltHurdle"), new Vector3(x: 4.2f, y: 40, z: 0), Quaternion.Euler(0, 0, 0));
                        }
                    }
                    else if (GameManager.CurrentRoad == 2)
                    {
                        if (lanenumber == 1)
                        {
                            Instantiate(Resources.Load("OffroadHurdle"), new Vector3(x: -4.2f, y: 40, z: 0), Quaternion.Euler(0, 0, 0));
                        }
                        else if (lanenumber == 2)
                        {
                            Instantiate(Resources.Load("OffroadHurdle"), new Vector3(x: -2.1f, y: 40, z: 0), Quaternion.Euler(0, 0, 0));
                        }
                        else if (lanenumber == 3)
                        {
                            Instantiate(Resources.Load("OffroadHurdle"), new Vector3(0, 40, z: 0), Quaternion.Euler(0, 0, 0));
                        }
                        else if (lanenumber == 4)
                        {
                            Instantiate(Resources.Load("OffroadHurdle"), new Vector3(x: 2.1f, y: 40, z: 0), Quaternion.Euler(0, 0, 0));
                        }
                        else if (lanenumber == 5)
                        {
                            Instantiate(Resources.Load("OffroadHurdle"), new Vector3(x: 4.2f, y: 40, z: 0), Quaternion.Euler(0, 0, 0));
                        }
                    }
                    else if (GameManager.CurrentRoad == 3)
                    {
                        if (lanenumber == 1)
                        {
                            Instantiate(Resources.Load("SnowHurdle"), new Vector3(x: -4.2f, y: 40, z: 0), Quaternion.Euler(0, 0, 0));
                        }
                        else if (lanenumber == 2)
                        {
                            Instantiate(Resources.Load("SnowHurdle"), new Vector3(x: -2.1f, y: 40, z: 0), Quaternion.Euler(0, 0, 0));
                        }
                        else if (lanenumber == 3)
                        {
                            Instantiate(Resources.Load("SnowHurdle"), new Vector3(0, 40, z: 0), Quaternion.Euler(0, 0, 0));
                        }
                        else if (lanenumber == 4)
                        {
                            Instantiate(Resources.Load("SnowHurdle"), new Vector3(x: 2.1f, y: 40, z: 0), Quaternion.Euler(0, 0, 0));
                        }
                        else if (lanenumber == 5)
                        {
                            Instantiate(Resources.Load("SnowHurdle"), new Vector3(x: 4.2f, y: 40, z: 0), Quaternion.Euler(0, 0, 0));
                        }
                    }
                }
                else
                {
                    InsVehicle(lanenumber);
                }
            }
        }
        else
        {
            // While boosting, the big enemy is held back and a normal vehicle respawns instead.
            // Otherwise the lane gets no vehicle from this call.
            if (!GameManager.BoostIsOn)
            {
                // The warning only starts when the active flag is exactly "Yes" and the danger
                // panel is hidden. The panel check keeps further calls from rescheduling while the
                // warning is on screen.
                if (PlayerPrefs.GetString("IsEnemyActive").Equals("Yes") && playui.IncomingDanger.activeInHierarchy == false)
                {
                    // ActiveBigEnemy runs three seconds later and reads "CurrentBigEnemy" again at
                    // that moment. It is scheduled even when the matching enemy is already active,
                    // in which case it does nothing.
                    Invoke("ActiveBigEnemy", 3f);
                    if (PlayerPrefs.GetString("CurrentBigEnemy").Equals("Tank1"))
                    {
                        if (BigEnemyTank1.activeInHierarchy == false)
                        {
                            OnBigEnemyImage("Tank1");
                            playui.IncomingDangerEnemyLevelText.text = "Battle Tank Level " + PlayerPrefs.GetInt("Tank1Level");
                            playui.IncomingDanger.SetActive(true);
                        }
                    }
                    else if (PlayerPrefs.GetString("CurrentBigEnemy").Equals("Tank2"))
                    {
                        if (BigEnemyTank2.activeInHierarchy == false)
                        {
                            OnBigEnemyImage("Tank2");
                            playui.IncomingDangerEnemyLevelText.text = "Fighting Tank Level " + PlayerPrefs.GetInt("Tank2Level");
                            playui.IncomingDanger.SetActive(true);
                        }
                    }
                    else if (PlayerPrefs.GetString("CurrentBigEnemy").Equals("Helicopter"))
                    {
                        // The stored enemy name "Helicopter" maps to the image key "Heli" used by
                        // OnBigEnemyImage.
                        if (BigEnemyHeli.activeInHierarchy == false)
                        {
                            OnBigEnemyImage("Heli");
                            playui.IncomingDangerEnemyLevelText.text = "Chooper Level " + PlayerPrefs.GetInt("HelicopterLevel");
                            playui.IncomingDanger.SetActive(true);
                        }
                    }
                    else if (PlayerPrefs.GetString("CurrentBigEnemy").Equals("Van"))
                    {
                        if (BigEnemyVan.activeInHierarchy == false)
                        {
                            OnBigEnemyImage("Van");
                            playui.IncomingDangerEnemyLevelText.text = "Van Level " + PlayerPrefs.GetInt("VanLevel");
                            playui.IncomingDanger.SetActive(true);
                        }
                    }
                    // These three steps run whenever the warning condition holds. That includes
                    // the cases where the named enemy was already active or "CurrentBigEnemy"
                    // matched none of the four names.
                    playui.StopCountingDistance = true;
                    playui.DistanceCoverText.enabled = false;
                    playui.PlayCoinImageObj.SetActive(false);
                }
            }
            else
            {
                InsVehicle(lanenumber);
            }
        }
    }

    /// <summary>
    /// Switches on the big enemy named in PlayerPrefs when Invoke fires. An enemy that is already
    /// active, or a name that is not one of the four, leaves everything unchanged.
    /// </summary>
    private void ActiveBigEnemy()
    {
        if (PlayerPrefs.GetString("CurrentBigEnemy").Equals("Tank1"))
        {
            if (BigEnemyTank1.activeInHierarchy == false)
            {
                BigEnemyTank1.SetActive(true);
            }
        }
        else if (PlayerPrefs.GetString("CurrentBigEnemy").Equals("Tank2"))
        {
            if (BigEnemyTank2.activeInHierarchy == false)
            {
                BigEnemyTank2.SetActive(true);
            }
        }
        else if (PlayerPrefs.GetString("CurrentBigEnemy").Equals("Helicopter"))
        {
            if (BigEnemyHeli.activeInHierarchy == false)
            {
                BigEnemyHeli.SetActive(true);
            }
        }
        else if (PlayerPrefs.GetString("CurrentBigEnemy").Equals("Van"))
        {
            if (BigEnemyVan.activeInHierarchy == false)
            {
                BigEnemyVan.SetActive(true);
            }
        }
    }

    /// <summary>
    /// Shows exactly one of the four enemy portraits on PlayUi and hides the other three. An
    /// unknown key leaves all four as they were.
    /// </summary>
    private void OnBigEnemyImage(string bigenemy)
    {
        if (bigenemy.Equals("Tank1"))
        {
            playui.Tank1.SetActive(true);
            playui.Tank2.SetActive(false);
            playui.Heli.SetActive(false);
            playui.Van.SetActive(false);
        }
        else if (bigenemy.Equals("Tank2"))
        {
            playui.Tank1.SetActive(false);
            playui.Tank2.SetActive(true);
            playui.Heli.SetActive(false);
            playui.Van.SetActive(false);
        }
        else if (bigenemy.Equals("Heli"))
        {
            playui.Tank1.SetActive(false);
            playui.Tank2.SetActive(false);
            playui.Heli.SetActive(true);
            playui.Van.SetActive(false);
        }
        else if (bigenemy.Equals("Van"))
        {
            playui.Tank1.SetActive(false);
            playui.Tank2.SetActive(false);
            playui.Heli.SetActive(false);
            playui.Van.SetActive(true);
        }
    }

    /// <summary>
    /// The flag is set before the loops, so DestroyVehicle stops placing hurdles and starting big
    /// enemies. Boosting is then called on every pooled vehicle, including hidden ones.
    /// </summary>
    public void SpeedingUp()
    {
        GameManager.BoostIsOn = true;
        foreach (GameObject ObjLane in Lane1List)
        {
            ObjLane.GetComponent<EnemyVehicle>().Boosting();
        }
        foreach (GameObject ObjLane in Lane2List)
        {
            ObjLane.GetComponent<EnemyVehicle>().Boosting();
        }
        foreach (GameObject ObjLane in Lane3List)
        {
            ObjLane.GetComponent<EnemyVehicle>().Boosting();
        }
        foreach (GameObject ObjLane in Lane4List)
        {
            ObjLane.GetComponent<EnemyVehicle>().Boosting();
        }
        foreach (GameObject ObjLane in Lane5List)
        {
            ObjLane.GetComponent<EnemyVehicle>().Boosting();
        }
    }

    /// <summary>
    /// Clears the boost flag, then calls NotBoosting on every pooled vehicle with its lane's spawn
    /// point. These are the same coordinates that Awake and InsVehicle use.
    /// </summary>
    public void SpeedingNormal()
    {
        GameManager.BoostIsOn = false;
        foreach (GameObject ObjLane in Lane1List)
        {
            ObjLane.GetComponent<EnemyVehicle>().NotBoosting(-4.2f, 15);
        }
        foreach (GameObject ObjLane in Lane2List)
        {
            ObjLane.GetComponent<EnemyVehicle>().NotBoosting(-2.14f, 15);
        }
        foreach (GameObject ObjLane in Lane3List)
        {
            ObjLane.GetComponent<EnemyVehicle>().NotBoosting(0, 15);
        }
        foreach (GameObject ObjLane in Lane4List)
        {
            ObjLane.GetComponent<EnemyVehicle>().NotBoosting(2.14f, 15);
        }
        foreach (GameObject ObjLane in Lane5List)
        {
            ObjLane.GetComponent<EnemyVehicle>().NotBoosting(4.2f, 15);
        }
    }
}
