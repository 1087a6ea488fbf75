/*
 * Keeps four pools of bullet GameObjects, for the main weapon, the machine gun and two drones, and
 * hands idle bullets out to shooters. Awake publishes the component through the static instance.
 * Start then reads PlayerPrefs to decide which pools to fill, how large the main-weapon pool is
 * and which sprite its bullets wear, loading each bullet from a Resources prefab and leaving it
 * inactive. Each Get method returns the first inactive bullet of its pool, may grow the pool up to
 * a cap, and returns null when no bullet can be had. A bullet goes back to its pool only by being
 * deactivated, which the Destroy methods do, and nothing is ever removed from a list.
 */
using System.Collections.Generic;
using UnityEngine;

public class BulletPooling : MonoBehaviour
{
    //Main Weapon
    public int BulletsAmount;
    /// <summary>
    /// When true, GetRegulerBulletToPooled may add new bullets once every pooled one is active.
    /// </summary>
    public bool isPoolGrow;
    /// <summary>
    /// Caps the whole list count, not the number of added bullets: with BulletsAmount 20 doubled to
    /// 40 and a cap of 30, the pool can never grow.
    /// </summary>
    public int maxGrowAmount;
    /// <summary>
    /// Created and filled in Start only when the stored upgrade gives CurrentBullet from 1 to 10;
    /// otherwise it stays unassigned.
    /// </summary>
    private List<GameObject> RegulerBulletToPooledsList;
    /// <summary>
    /// Scratch reference shared by Start and GetRegulerBulletToPooled; after either runs it points
    /// at the last main bullet made.
    /// </summary>
    private GameObject tempGameObject;


    //Machinegun
    public int MachineGunBulletsAmount;
    /// <summary>
    /// When true, GetMachineGunBulletToPooled may add bullets once all pooled ones are active.
    /// </summary>
    public bool isPoolGrowMachineGun;
    /// <summary>
    /// Like maxGrowAmount, this caps the total list count, so a value at or below
    /// MachineGunBulletsAmount stops all growth.
    /// </summary>
    public int MachineGunmaxGrowAmount;
    /// <summary>
    /// Created only during a test drive or when at least one car's top gun is upgraded; otherwise
    /// it stays unassigned.
    /// </summary>
    private List<GameObject> MachineGunBulletToPooledsList;
    private GameObject MachineGuntempGameObject;


    //Drone
    public int DroneBulletsAmount;
    public bool isPoolGrowDrone;
    public int DronemaxGrowAmount;
    /// <summary>
    /// Created only during a test drive or when "CurrentDrone" is non-zero.
    /// </summary>
    private List<GameObject> DroneBulletToPooledsList;
    private GameObject DronetempGameObject;

    PlayUi ui;

    //DroneR
    public int DroneBulletsAmountR;
    public bool isPoolGrowDroneR;
    /// <summary>
    /// Caps the total count of the second drone list, counted in the same way as the other caps.
    /// </summary>
    public int DronemaxGrowAmountR;
    /// <summary>
    /// Created only during a test drive or when "CurrentRDrone" is non-zero.
    /// </summary>
    private List<GameObject> DroneBulletToPooledsListR;
    private GameObject DronetempGameObjectR;

    //BulletList
    int CurrentBullet=1;
    /// <summary>
    /// One set of four colour sprites per car: the unsuffixed set belongs to car 1 and the set
    /// numbered N to car N. Test-drive main bullets and every drone bullet made in Start use
    /// sprites from the car 1 set.
    /// </summary>
    public Sprite YellowBulletSprite, BlueBulletSprite, GreenBulletSprite, RedBulletSprite;
    public Sprite YellowBulletSprite2, BlueBulletSprite2, GreenBulletSprite2, RedBulletSprite2;
    public Sprite YellowBulletSprite3, BlueBulletSprite3, GreenBulletSprite3, RedBulletSprite3;
    public Sprite YellowBulletSprite4, BlueBulletSprite4, GreenBulletSprite4, RedBulletSprite4;
    public Sprite YellowBulletSprite5, BlueBulletSprite5, GreenBulletSprite5, RedBulletSprite5;
    public Sprite YellowBulletSprite6, BlueBulletSprite6, GreenBulletSprite6, RedBulletSprite6;
    public Sprite YellowBulletSprite7, BlueBulletSprite7, GreenBulletSprite7, RedBulletSprite7;
    public Sprite YellowBulletSprite8, BlueBulletSprite8, GreenBulletSprite8, RedBulletSprite8;
    public Sprite YellowBulletSprite9, BlueBulletSprite9, GreenBulletSprite9, RedBulletSprite9;
    public Sprite YellowBulletSprite10, BlueBulletSprite10, GreenBulletSprite10, RedBulletSprite10;
    public Sprite YellowBulletSprite11, BlueBulletSprite11, GreenBulletSprite11, RedBulletSprite11;
    public Sprite YellowBulletSprite12, BlueBulletSprite12, GreenBulletSprite12, RedBulletSprite12;
    public Sprite YellowBulletSprite13, BlueBulletSprite13, GreenBulletSprite13, RedBulletSprite13;
    public Sprite YellowBulletSprite14, BlueBulletSprite14, GreenBulletSprite14, RedBulletSprite14;

    /// <summary>
    /// Assigned in Awake; if several instances are loaded, the one whose Awake ran last is the one
    /// reached here.
    /// </summary>
    public static BulletPooling instance;
    /// <summary>
    /// Awake runs before any Start, so other scripts can hold the instance early, but the lists are
    /// filled only once this component's Start has run.
    /// </summary>
    private void Awake()
    {
        instance = this;
    }

    /// <summary>
    /// Builds the pools in a fixed order: main weapon, machine gun, first drone, second drone. Each
    /// test is made independently, so any mix of pools can exist.
    /// </summary>
    void Start()
    {
        // Maps "CurrentCar" 1 to 14 to that car's upgrade key, the car 1 key having no number, and
        // stores the level minus one. A missing key reads as 0, so an unset upgrade gives -1 and
        // no main pool. A car outside 1 to 14 leaves CurrentBullet at its default 1. Example: car
        // 3 with "CurrentMainWeaponUpgrade3" at 5 gives CurrentBullet 4.
        if (PlayerPrefs.GetInt("CurrentCar")==1){CurrentBullet = (PlayerPrefs.GetInt("CurrentMainWeaponUpgrade")-1);}
        else if (PlayerPrefs.GetInt("CurrentCar")==2){CurrentBullet = (PlayerPrefs.GetInt("CurrentMainWeaponUpgrade2")-1);}
        else if (PlayerPrefs.GetInt("CurrentCar")==3){CurrentBullet = (PlayerPrefs.GetInt("CurrentMainWeaponUpgrade3")-1);}
        else if (PlayerPrefs.GetInt("CurrentCar")==4){CurrentBullet = (PlayerPrefs.GetInt("CurrentMainWeaponUpgrade4")-1);}
        else if (PlayerPrefs.GetInt("CurrentCar")==5){CurrentBullet = (PlayerPrefs.GetInt("CurrentMainWeaponUpgrade5")-1);}
        else if (PlayerPrefs.GetInt("CurrentCar")==6){CurrentBullet = (PlayerPrefs.GetInt("CurrentMainWeaponUpgrade6")-1);}
        else if (PlayerPrefs.GetInt("CurrentCar")==7){CurrentBullet = (PlayerPrefs.GetInt("CurrentMainWeaponUpgrade7")-1);}
        else if (PlayerPrefs.GetInt("CurrentCar")==8){CurrentBullet = (PlayerPrefs.GetInt("CurrentMainWeaponUpgrade8")-1);}
        else if (PlayerPrefs.GetInt("CurrentCar")==9){CurrentBullet = (PlayerPrefs.GetInt("CurrentMainWeaponUpgrade9")-1);}
        else if (PlayerPrefs.GetInt("CurrentCar")==10){CurrentBullet = (PlayerPrefs.GetInt("CurrentMainWeaponUpgrade10")-1);}
        else if (PlayerPrefs.GetInt("CurrentCar")==11){CurrentBullet = (PlayerPrefs.GetInt("CurrentMainWeaponUpgrade11")-1);}
        else if (PlayerPrefs.GetInt("CurrentCar")==12){CurrentBullet = (PlayerPrefs.GetInt("CurrentMainWeaponUpgrade12")-1);}
        else if (PlayerPrefs.GetInt("CurrentCar")==13){CurrentBullet = (PlayerPrefs.GetInt("CurrentMainWeaponUpgrade13")-1);}
        else if (PlayerPrefs.GetInt("CurrentCar")==14){CurrentBullet = (PlayerPrefs.GetInt("CurrentMainWeaponUpgrade14")-1);}

        // Only values 1 to 10 build the main-weapon pool; for any other value the list is never
        // created, so GetRegulerBulletToPooled may only be called when this branch ran.
        if (CurrentBullet >= 1 && CurrentBullet <= 10)
        {
            // Doubles the Inspector count, e.g. 15 becomes 30 bullets; the field keeps the doubled
            // value, which also counts against maxGrowAmount.
            BulletsAmount = BulletsAmount + BulletsAmount;

            //RegulerBullet

            if (PlayerPrefs.GetString("TestDriveOn").Equals("Yes"))
            {
                // A test drive ignores car and upgrade: every main bullet wears RedBulletSprite
                // from the car 1 set.
                RegulerBulletToPooledsList = new List<GameObject>();


                for (int i = 0; i < BulletsAmount; i++)
                {
                    tempGameObject = Instantiate(Resources.Load("RegularBullet") as GameObject);
                    tempGameObject.GetComponent<SpriteRenderer>().sprite = RedBulletSprite;
                    // Deactivating before adding is what marks a bullet as free for
                    // GetRegulerBulletToPooled.
                    tempGameObject.SetActive(false);
                    RegulerBulletToPooledsList.Add(tempGameObject);
                }
            }
            else
            {
                RegulerBulletToPooledsList = new List<GameObject>();

                for (int i = 0; i < BulletsAmount; i++)
                {
                    // Outside a test drive the sprite depends on both the car and CurrentBullet,
                    // checked again for every bullet in the loop.
                    tempGameObject = Instantiate(Resources.Load("RegularBullet") as GameObject);

                    // Car N picks from sprite set N. If "CurrentCar" is none of 1 to 14, no branch
                    // matches and the bullet keeps the prefab's own sprite.
                    if (PlayerPrefs.GetInt("CurrentCar")==1)
                    {
                        // Level 1 is yellow, then blue, green and red repeat in steps of three: 2,
                        // 5 and 8 are blue; 3, 6 and 9 green; 4, 7 and 10 red. Example: a stored
                        // upgrade of 8 gives CurrentBullet 7, which is in the red group, so car 1
                        // bullets get RedBulletSprite. Every value from 1 to 10 falls in exactly
                        // one group.
                        if (CurrentBullet == 1)
                        {
                            tempGameObject.GetComponent<SpriteRenderer>().sprite = YellowBulletSprite;
                        }
                        else if (CurrentBullet == 2 || CurrentBullet == 5 || CurrentBullet == 8)
                        {
                            // Each car block repeats this same grouping, changing only which
                            // numbered sprite set is used.
                            tempGameObject.GetComponent<SpriteRenderer>().sprite = BlueBulletSprite;
                        }
                        else if (CurrentBullet == 3 || CurrentBullet == 6 || CurrentBullet == 9)
                        {
                            tempGameObject.GetComponent<SpriteRenderer>().sprite = GreenBulletSprite;
                        }
                        else if (CurrentBullet == 4 || CurrentBullet == 7 || CurrentBullet == 10)
                        {
                            tempGameObject.GetComponent<SpriteRenderer>().sprite = RedBulletSprite;
                        }
                    }

                    else if (PlayerPrefs.GetInt("CurrentCar")==2)
                    {
                        if (CurrentBullet == 1)
                        {
                            tempGameObject.GetComponent<SpriteRenderer>().sprite = YellowBulletSprite2;
                        }
                        else if (CurrentBullet == 2 || CurrentBullet == 5 || CurrentBullet == 8)
                        {
                            tempGameObject.GetComponent<SpriteRenderer>().sprite = BlueBulletSprite2;
                        }
                        else if (CurrentBullet == 3 || CurrentBullet == 6 || CurrentBullet == 9)
                        {
                            tempGameObject.GetComponent<SpriteRenderer>().sprite = GreenBulletSprite2;
                        }
                        else if (CurrentBullet == 4 || CurrentBullet == 7 || CurrentBullet == 10)
                        {
                            tempGameObject.GetComponent<SpriteRenderer>().sprite = RedBulletSprite2;
                        }
                    }

                    else if (PlayerPrefs.GetInt("CurrentCar")==3)
                    {
                        if (CurrentBullet == 1)
                        {
                            tempGameObject.GetComponent<SpriteRenderer>().sprite = YellowBulletSprite3;
                        }
                        else if (CurrentBullet == 2 || CurrentBullet == 5 || CurrentBullet == 8)
                        {
                            tempGameObject.GetComponent<SpriteRenderer>().sprite = BlueBulletSprite3;
                        }
                        else if (CurrentBullet == 3 || CurrentBullet == 6 || CurrentBullet == 9)
                        {
                            tempGameObject.GetComponent<SpriteRenderer>().sprite = GreenBulletSprite3;
                        }
                        else if (CurrentBullet == 4 || CurrentBullet == 7 || CurrentBullet == 10)
                        {
                            tempGameObject.GetComponent<SpriteRenderer>().sprite = RedBulletSprite3;
                        }
                    }

                    else if (PlayerPrefs.GetInt("CurrentCar")==4)
                    {
                        if (CurrentBullet == 1)
                        {
                            tempGameObject.GetComponent<SpriteRenderer>().sprite = YellowBulletSprite4;
                        }
                        else if (CurrentBullet == 2 || CurrentBullet == 5 || CurrentBullet == 8)
                        {
                            tempGameObject.GetComponent<SpriteRenderer>().sprite = BlueBulletSprite4;
                        }
                        else if (CurrentBullet == 3 || CurrentBullet == 6 || CurrentBullet == 9)
                        {
                            tempGameObject.GetComponent<SpriteRenderer>().sprite = GreenBulletSprite4;
                        }
                        else if (CurrentBullet == 4 || CurrentBullet == 7 || CurrentBullet == 10)
                        {
                            tempGameObject.GetComponent<SpriteRenderer>().sprite = RedBulletSprite4;
                        }
                    }

                    else if (PlayerPrefs.GetInt("CurrentCar")==5)
                    {
                        if (CurrentBullet == 1)
                        {
                            tempGameObject.GetComponent<SpriteRenderer>().sprite = YellowBulletSprite5;
                        }
                        else if (CurrentBullet == 2 || CurrentBullet == 5 || CurrentBullet == 8)
                        {
                            tempGameObject.GetComponent<SpriteRenderer>().sprite = BlueBulletSprite5;
                        }
                        else if (CurrentBullet == 3 || CurrentBullet == 6 || CurrentBullet == 9)
                        {
                            tempGameObject.GetComponent<SpriteRenderer>().sprite = GreenBulletSprite5;
                        }
                        else if (CurrentBullet == 4 || CurrentBullet == 7 || CurrentBullet == 10)
                        {
                            tempGameObject.GetComponent<SpriteRenderer>().sprite = RedBulletSprite5;
                        }
                    }

                    else if (PlayerPrefs.GetInt("CurrentCar")==6)
                    {
                        if (CurrentBullet == 1)
                        {
                            tempGameObject.GetComponent<SpriteRenderer>().sprite = YellowBulletSprite6;
                        }
                        else if (CurrentBullet == 2 || CurrentBullet == 5 || CurrentBullet == 8)
                        {
                            tempGameObject.GetComponent<SpriteRenderer>().sprite = BlueBulletSprite6;
                        }
                        else if (CurrentBullet == 3 || CurrentBullet == 6 || CurrentBullet == 9)
                        {
                            tempGameObject.GetComponent<SpriteRenderer>().sprite = GreenBulletSprite6;
                        }
                        else if (CurrentBullet == 4 || CurrentBullet == 7 || CurrentBullet == 10)
                        {
                            tempGameObject.GetComponent<SpriteRenderer>().sprite = RedBulletSprite6;
                        }
                    }

                    else if (PlayerPrefs.GetInt("CurrentCar")==7)
                    {
                        if (CurrentBullet == 1)
                        {
                            tempGameObject.GetComponent<SpriteRenderer>().sprite = YellowBulletSprite7;
                        }
                        else if (CurrentBullet == 2 || CurrentBullet == 5 || CurrentBullet == 8)
                        {
                            tempGameObject.GetComponent<SpriteRenderer>().sprite = BlueBulletSprite7;
                        }
                        else if (CurrentBullet == 3 || CurrentBullet == 6 || CurrentBullet == 9)
                        {
                            tempGameObject.GetComponent<SpriteRenderer>().sprite = GreenBulletSprite7;
                        }
                        else if (CurrentBullet == 4 || CurrentBullet == 7 || CurrentBullet == 10)
                        {
                            tempGameObject.GetComponent<SpriteRenderer>().sprite = RedBulletSprite7;
                        }
                    }

                    else if (PlayerPrefs.GetInt("CurrentCar")==8)
                    {
                        if (CurrentBullet == 1)
                        {
                            tempGameObject.GetComponent<SpriteRenderer>().sprite = YellowBulletSprite8;
                        }
                        else if (CurrentBullet == 2 || CurrentBullet == 5 || CurrentBullet == 8)
                        {
                            tempGameObject.GetComponent<SpriteRenderer>().sprite = BlueBulletSprite8;
                        }
                        else if (CurrentBullet == 3 || CurrentBullet == 6 || CurrentBullet == 9)
                        {
                            tempGameObject.GetComponent<SpriteRenderer>().sprite = GreenBulletSprite8;
                        }
                        else if (CurrentBullet == 4 || CurrentBullet == 7 || CurrentBullet == 10)
                        {
                            tempGameObject.GetComponent<SpriteRenderer>().sprite = RedBulletSprite8;
                        }
                    }

                    else if (PlayerPrefs.GetInt("CurrentCar")==9)
                    {
                        if (CurrentBullet == 1)
                        {
                            tempGameObject.GetComponent<SpriteRenderer>().sprite = YellowBulletSprite9;
                        }
                        else if (CurrentBullet == 2 || CurrentBullet == 5 || CurrentBullet == 8)
                        {
                            tempGameObject.GetComponent<SpriteRenderer>().sprite = BlueBulletSprite9;
                        }
                        else if (CurrentBullet == 3 || CurrentBullet == 6 || CurrentBullet == 9)
                        {
                            tempGameObject.GetComponent<SpriteRenderer>().sprite = GreenBulletSprite9;
                        }
                        else if (CurrentBullet == 4 || CurrentBullet == 7 || CurrentBullet == 10)
                        {
                            tempGameObject.GetComponent<SpriteRenderer>().sprite = RedBulletSprite9;
                        }
                    }

                    else if (PlayerPrefs.GetInt("CurrentCar")==10)
                    {
                        if (CurrentBullet == 1)
                        {
                            tempGameObject.GetComponent<SpriteRenderer>().sprite = YellowBulletSprite10;
                        }
                        else if (CurrentBullet == 2 || CurrentBullet == 5 || CurrentBullet == 8)
                        {
                            tempGameObject.GetComponent<SpriteRenderer>().sprite = BlueBulletSprite10;
                        }
                        else if (CurrentBullet == 3 || CurrentBullet == 6 || CurrentBullet == 9)
                        {
                            tempGameObject.GetComponent<SpriteRenderer>().sprite = GreenBulletSprite10;
                        }
                        else if (CurrentBullet == 4 || CurrentBullet == 7 || CurrentBullet == 10)
                        {
                            tempGameObject.GetComponent<SpriteRenderer>().sprite = RedBulletSprite10;
                        }
                    }

                    else if (PlayerPrefs.GetInt("CurrentCar")==11)
                    {
                        if (CurrentBullet == 1)
                        {
                            tempGameObject.GetComponent<SpriteRenderer>().sprite = YellowBulletSprite11;
                        }
                        else if (CurrentBullet == 2 || CurrentBullet == 5 || CurrentBullet == 8)
                        {
                            tempGameObject.GetComponent<SpriteRenderer>().sprite = BlueBulletSprite11;
                        }
                        else if (CurrentBullet == 3 || CurrentBullet == 6 || CurrentBullet == 9)
                        {
                            tempGameObject.GetComponent<SpriteRenderer>().sprite = GreenBulletSprite11;
                        }
                        else if (CurrentBullet == 4 || CurrentBullet == 7 || CurrentBullet == 10)
                        {
                            tempGameObject.GetComponent<SpriteRenderer>().sprite = RedBulletSprite11;
                        }
                    }

                    else if (PlayerPrefs.GetInt("CurrentCar")==12)
                    {
                        if (CurrentBullet == 1)
                        {
                            tempGameObject.GetComponent<SpriteRenderer>().sprite = YellowBulletSprite12;
                        }
                        else if (CurrentBullet == 2 || CurrentBullet == 5 || CurrentBullet == 8)
                        {
                            tempGameObject.GetComponent<SpriteRenderer>().sprite = BlueBulletSprite12;
                        }
                        else if (CurrentBullet == 3 || CurrentBullet == 6 || CurrentBullet == 9)
                        {
                            tempGameObject.GetComponent<SpriteRenderer>().sprite = GreenBulletSprite12;
                        }
                        else if (CurrentBullet == 4 || CurrentBullet == 7 || CurrentBullet == 10)
                        {
                            tempGameObject.GetComponent<SpriteRenderer>().sprite = RedBulletSprite12;
                        }
                    }

                    else if (PlayerPrefs.GetInt("CurrentCar")==13)
                    {
                        if (CurrentBullet == 1)
                        {
                            tempGameObject.GetComponent<SpriteRenderer>().sprite = YellowBulletSprite13;
                        }
                        else if (CurrentBullet == 2 || CurrentBullet == 5 || CurrentBullet == 8)
                        {
                            tempGameObject.GetComponent<SpriteRenderer>().sprite = BlueBulletSprite13;
                        }
                        else if (CurrentBullet == 3 || CurrentBullet == 6 || CurrentBullet == 9)
                        {
                            tempGameObject.GetComponent<SpriteRenderer>().sprite = GreenBulletSprite13;
                        }
                        else if (CurrentBullet == 4 || CurrentBullet == 7 || CurrentBullet == 10)
                        {
                            tempGameObject.GetComponent<SpriteRenderer>().sprite = RedBulletSprite13;
                        }
                    }

                    else if (PlayerPrefs.GetInt("CurrentCar")==14)
                    {
                        if (CurrentBullet == 1)
                        {
                            tempGameObject.GetComponent<SpriteRenderer>().sprite = YellowBulletSprite14;
                        }
                        else if (CurrentBullet == 2 || CurrentBullet == 5 || CurrentBullet == 8)
                        {
                            tempGameObject.GetComponent<SpriteRenderer>().sprite = BlueBulletSprite14;
                        }
                        else if (CurrentBullet == 3 || CurrentBullet == 6 || CurrentBullet == 9)
                        {
                            tempGameObject.GetComponent<SpriteRenderer>().sprite = GreenBulletSprite14;
                        }
                        else if (CurrentBullet == 4 || CurrentBullet == 7 || CurrentBullet == 10)
                        {
                            tempGameObject.GetComponent<SpriteRenderer>().sprite = RedBulletSprite14;
                        }
                    }

                    // Reached for every bullet whatever sprite branch ran, so each main bullet
                    // enters the list inactive.
                    tempGameObject.SetActive(false);
                    // Pool order follows creation order, and the Get scan hands out lower indexes
                    // first.
                    RegulerBulletToPooledsList.Add(tempGameObject);
                }


            }
        }


        //MachineGun
        // Built when any car's top gun is upgraded ("IsTopGunUpgraded" for car 1, with the number
        // for cars 2 to 14), the same test that lets PlayerSliderMovement fire it.
        bool IsTopGunUnLocked = false;
        // The loop never stops early and the flag only ever turns on, so one "Yes" among the
        // fourteen keys is enough.
        for (int i = 1; i <= 14; i++)
        {
            if (PlayerPrefs.GetString("IsTopGunUpgraded" + (i == 1 ? "" : i.ToString())).Equals("Yes"))
            {
                IsTopGunUnLocked = true;
            }
        }
        // A test drive fills the machine-gun pool whatever the upgrade keys say; otherwise the
        // pool is filled only when the flag is set, and the list stays unassigned when it is not.
        if (PlayerPrefs.GetString("TestDriveOn").Equals("Yes"))
        {
            MachineGunBulletToPooledsList = new List<GameObject>();
            for (int i = 0; i < MachineGunBulletsAmount; i++)
            {
                // Machine-gun bullets get no sprite here, so they show the prefab's own sprite.
                MachineGuntempGameObject = Instantiate(Resources.Load("MachineGunBullet") as GameObject);
                MachineGuntempGameObject.SetActive(false);
                MachineGunBulletToPooledsList.Add(MachineGuntempGameObject);
            }
        }
        else if (IsTopGunUnLocked)
        {
            MachineGunBulletToPooledsList = new List<GameObject>();
            for (int i = 0; i < MachineGunBulletsAmount; i++)
            {
                MachineGuntempGameObject = Instantiate(Resources.Load("MachineGunBullet") as GameObject);
                MachineGuntempGameObject.SetActive(false);
                MachineGunBulletToPooledsList.Add(MachineGuntempGameObject);
            }
        }


        
        //Dorne
        if (PlayerPrefs.GetString("TestDriveOn").Equals("Yes"))
        {
            // A test drive fills the first drone pool even when no drone is selected.
            DroneBulletToPooledsList = new List<GameObject>();


            for (int i = 0; i < DroneBulletsAmount; i++)
            {
                DronetempGameObject = Instantiate(Resources.Load("DroneBullet") as GameObject);
                // Drone bullets take GreenBulletSprite from the car 1 set, whatever car or upgrade
                // is current.
                DronetempGameObject.GetComponent<SpriteRenderer>().sprite = GreenBulletSprite;
                DronetempGameObject.SetActive(false);
                DroneBulletToPooledsList.Add(DronetempGameObject);
            }
        }
        else if (PlayerPrefs.GetInt("CurrentDrone") != 0)
        {
            // A missing "CurrentDrone" key reads as 0, so no stored drone means no list.
            DroneBulletToPooledsList = new List<GameObject>();


            for (int i = 0; i < DroneBulletsAmount; i++)
            {

                DronetempGameObject = Instantiate(Resources.Load("DroneBullet") as GameObject);
                DronetempGameObject.GetComponent<SpriteRenderer>().sprite = GreenBulletSprite;
                DronetempGameObject.SetActive(false);
                DroneBulletToPooledsList.Add(DronetempGameObject);
            }
        }

        //DroneR
        if (PlayerPrefs.GetString("TestDriveOn").Equals("Yes"))
        {
            // A test drive fills the second drone pool as well, with the same car 1 green sprite.
            DroneBulletToPooledsListR = new List<GameObject>();


            for (int i = 0; i < DroneBulletsAmountR; i++)
            {

                DronetempGameObjectR = Instantiate(Resources.Load("DroneBulletR") as GameObject);
                DronetempGameObjectR.GetComponent<SpriteRenderer>().sprite = GreenBulletSprite;
                DronetempGameObjectR.SetActive(false);
                DroneBulletToPooledsListR.Add(DronetempGameObjectR);
            }
            return;

        }
        else if (PlayerPrefs.GetInt("CurrentRDrone") != 0)
        {
            // Filled only when "CurrentRDrone" is non-zero, which also covers a missing key
            // reading as 0.
            DroneBulletToPooledsListR = new List<GameObject>();


            for (int i = 0; i < DroneBulletsAmountR; i++)
            {

                DronetempGameObjectR = Instantiate(Resources.Load("DroneBulletR") as GameObject);
                DronetempGameObjectR.GetComponent<SpriteRenderer>().sprite = GreenBulletSprite;
                DronetempGameObjectR.SetActive(false);
                DroneBulletToPooledsListR.Add(DronetempGameObjectR);
            }
        }
    }

    //Main Weapon
    public GameObject GetRegulerBulletToPooled()
    {
        // Scans from index 0 on every call, so the cost grows with the pool and earlier bullets
        // are reused first.
        for (int i = 0; i < RegulerBulletToPooledsList.Count; i++)
        {
            // Uses activeInHierarchy, so a bullet counts as free when it or any parent is
            // inactive.
            if (!RegulerBulletToPooledsList[i].activeInHierarchy)
            {
                // The bullet comes back still inactive; until the caller activates it, the next
                // call returns this same bullet again.
                return RegulerBulletToPooledsList[i];
            }
        }

        // Growth needs both the flag and room under the cap; with isPoolGrow true, 40 bullets and
        // maxGrowAmount 45, at most five more are made, one per call that finds none free.
        if (isPoolGrow == true &&  RegulerBulletToPooledsList.Count < maxGrowAmount)
        {
            // A bullet made by growth takes the car's and upgrade's sprite from the pool's first
            // bullet, and it stays in whatever active state the prefab has.
            tempGameObject = Instantiate(Resources.Load("RegularBullet") as GameObject);
            if (RegulerBulletToPooledsList.Count > 0)
            {
                tempGameObject.GetComponent<SpriteRenderer>().sprite = RegulerBulletToPooledsList[0].GetComponent<SpriteRenderer>().sprite;
            }
            RegulerBulletToPooledsList.Add(tempGameObject);
            return tempGameObject;

        }
            // Null means every bullet is in use and growth is off or capped, so callers must check
            // before using the result.
            return null;
    }

    /// <summary>
    /// Returns a bullet to the pool by deactivating it; it stays in the list and the next Get can
    /// hand it out. Any GameObject is accepted, with no check that it came from this pool.
    /// </summary>
    public void DestroyRegulerBulletToPooled(GameObject go)
    {
        go.SetActive(false);
    }

    //Machine Gun

    public GameObject GetMachineGunBulletToPooled()
    {
        // Same first-free scan as the main weapon, over the machine-gun list.
        for (int i = 0; i < MachineGunBulletToPooledsList.Count; i++)
        {
            if (!MachineGunBulletToPooledsList[i].activeInHierarchy)
            {
                return MachineGunBulletToPooledsList[i];
            }
        }

        // A grown machine-gun bullet is added as the prefab made it, with no sprite copied and in
        // the prefab's active state.
        if (isPoolGrowMachineGun == true && MachineGunBulletToPooledsList.Count < MachineGunmaxGrowAmount)
        {
            MachineGuntempGameObject = Instantiate(Resources.Load("MachineGunBullet") as GameObject);
            MachineGunBulletToPooledsList.Add(MachineGuntempGameObject);
            return MachineGuntempGameObject;

        }
        // Null when every machine-gun bullet is active and the pool cannot grow.
        return null;
    }

    /// <summary>
    /// Deactivation alone puts the bullet back in reach of GetMachineGunBulletToPooled.
    /// </summary>
    public void DestroyMachineGunBulletToPooled(GameObject go)
    {
        go.SetActive(false);
    }

    //Drone
    public GameObject GetDroneBulletToPooled()
    {
        // Same first-free scan over the first drone list.
        for (int i = 0; i < DroneBulletToPooledsList.Count; i++)
        {
            if (!DroneBulletToPooledsList[i].activeInHierarchy)
            {
                return DroneBulletToPooledsList[i];
            }
        }

        // A grown drone bullet keeps the prefab's sprite rather than the GreenBulletSprite given
        // to drone bullets in Start.
        if (isPoolGrowDrone == true && DroneBulletToPooledsList.Count < DronemaxGrowAmount)
        {
            DronetempGameObject = Instantiate(Resources.Load("DroneBullet") as GameObject);
            DroneBulletToPooledsList.Add(DronetempGameObject);
            return DronetempGameObject;

        }
        // Null when the first drone pool is all in use and cannot grow.
        return null;
    }

    /// <summary>
    /// Works like GetDroneBulletToPooled, but on the second drone list with its own flag, cap and
    /// "DroneBulletR" prefab.
    /// </summary>
    public GameObject GetDroneBulletToPooledR()
    {
        for (int i = 0; i < DroneBulletToPooledsListR.Count; i++)
        {
            if (!DroneBulletToPooledsListR[i].activeInHierarchy)
            {
                return DroneBulletToPooledsListR[i];
            }
        }

        // Grown bullets here also keep the prefab's own sprite and active state.
        if (isPoolGrowDroneR == true && DroneBulletToPooledsListR.Count < DronemaxGrowAmountR)
        {
            DronetempGameObjectR = Instantiate(Resources.Load("DroneBulletR") as GameObject);
            DroneBulletToPooledsListR.Add(DronetempGameObjectR);
            return DronetempGameObjectR;

        }
        // Null when the second drone pool is all in use and cannot grow.
        return null;
    }

    /// <summary>
    /// Serves both drone pools: returning a bullet is only deactivation, and the bullet stays in
    /// whichever list made it.
    /// </summary>
    public void DestroyDroneBulletToPooled(GameObject go)
    {
        go.SetActive(false);
    }
}
