// The scene table's "Play" scene and the prefab table that Resources.Load reads.
using System;
using UnityEngine;
using UnityEngine.UI;

public static partial class SceneTable
{
    // ---- Play: a match --------------------------------------------------------------------

    /// <summary>The panels and pictures of the match that are hidden until the code shows them.</summary>
    private static readonly string[] PlayHidden =
    {
        "PlayTutorialPanel", "HoldYourFingerOnScreen", "Great", "SwipeLeftRight", "GetReady", "PausePanel", "GameOverPanel",
        "GameOverPanelInner", "LevelCompleted", "GameOverHomeBtn", "GameOverRestartBtn", "gameOver100", "gameOverVideo",
        "RewardedOrNotPanel", "dialogBox", "loadingPanel", "watchVideoPanel", "keyrewardedPanel", "Tank1", "Tank2", "Heli", "Van",
    };

    /// <summary>The vehicle type (1-3 small, 4 heavy) of each of the 18 traffic models, in LaneData order.</summary>
    private static readonly int[] LaneVehicles = { 1, 2, 3, 4, 1, 2, 3, 4, 1, 2, 3, 4, 1, 2, 3, 4, 1, 2 };

    /// <summary>How fast the road, and what lies on it, comes down the screen.</summary>
    private static readonly Vector2 Road = new Vector2(0f, -10f);

    private static readonly Vector2 CarSize = new Vector2(1.4f, 2.8f);

    private static void PlayScene()
    {
        var ui = Add<PlayUi>("PlayUi");
        foreach (var name in PlayHidden) Hidden(name);
        Slider("SFXSlider", -80f, 0f);
        Slider("MusicSlider", -80f, 0f);
        Slider("PlayerControlSensitivitySlider", 1f, 10f);
        Obj("ResultHighScoreText", typeof(Text), typeof(Animator));
        Hidden("Damage", typeof(DeActivate));
        Set(Hidden("IncomingDanger", typeof(AutoDisable)).GetComponent<AutoDisable>(), "wait", 3f);
        var revive = Hidden("GameOverAdpanel");
        Child(revive, "GameOverAdBtn", typeof(Button));
        Child(revive, "GameOverCoinBtn", typeof(Button));
        Child(revive, "GameOverTimer", typeof(Timer), typeof(AdTimer));
        Obj("ResultSkipButton", typeof(Button));
        Set(Add<LoadingBar>("LoadingBar"), "loadingTime", 1f);
        Set(ui, "CountdownSfxObj", Resources.Load("CountdownSfx"));

        // The 14 cars: PlayUi shows the one driven; the first is also PlayerObj.
        var cars = new GameObject[14];
        for (int i = 0; i < cars.Length; i++)
        {
            cars[i] = Body(Hidden("Car" + (i + 1), typeof(Animator), typeof(AudioSource)), "Player", Vector2.zero, CarSize);
            cars[i].transform.position = new Vector3(0f, -4f);
            var player = cars[i].AddComponent<PlayerManager>();
            Set(player, "CarImage", cars[i].AddComponent<SpriteRenderer>());
            Set(player, "ReuglarCannonBullet", Child(cars[i], "ReuglarCannonBullet", typeof(Animator)));
            Child(cars[i], "Flames", typeof(ParticleSystem), typeof(CarMuzzleFlames));
            foreach (var part in new[] { "Pistols", "MachineGun", "Armor", "NoCollision" })
            {
                var go = Child(cars[i], part);
                go.SetActive(false);
                Set(player, part, go);
            }
        }
        Set(ui, "Cars", cars);
        Set(ui, "PlayerObj", cars[0]);
        Set(ui, "Drones", Row("Drone", 10, false));
        Set(ui, "DronesR", Row("DroneR", 10, false));
        for (int i = 0; i < 10; i++)
        {
            ui.Drones[i].tag = "Drone";
            ui.Drones[i].transform.position = new Vector3(-1.6f, -5f);
            ui.DronesR[i].tag = "DroneR";
            ui.DronesR[i].transform.position = new Vector3(1.6f, -5f);
        }

        // The finger's slider: a drag sends its value to OnChe, as the scene's event would.
        var movement = Add<PlayerSliderMovement>("PlayerMovementSliderObj", typeof(Slider), typeof(AudioSource));
        movement.GetComponent<Slider>().onValueChanged.AddListener(value => movement.OnChe());
        var muzzles = Add<MuzzlePool>("MuzzlePool");
        Set(muzzles, "count", 10);
        Set(muzzles, "muzzlePrefab", ((GameObject)Resources.Load("MuzzleFlash")).GetComponent<ParticleSystem>());
        var pool = Add<BulletPooling>("BulletPooling");
        (pool.BulletsAmount, pool.MachineGunBulletsAmount, pool.DroneBulletsAmount, pool.DroneBulletsAmountR) = (20, 10, 10, 10);

        // Traffic: the models the pool copies into its five lanes, each with its health bar.
        var lanes = new GameObject[LaneVehicles.Length];
        for (int i = 0; i < lanes.Length; i++)
        {
            lanes[i] = Body(Obj("Vehicle" + (i + 1), typeof(SpriteRenderer)), "Untagged", Vector2.zero, CarSize);
            lanes[i].transform.position = new Vector3(0f, 20f);
            lanes[i].AddComponent<EnemyVehicle>().VehicleNumber = LaneVehicles[i];
            Child(lanes[i], "HealthBar", typeof(Image));
        }
        Add<EnemyVehiclePooling>("EnemyVehiclePooling").LaneData = lanes;

        // The bosses, hidden until their level and named as the code asks: the tanks and the van
        // aim a turret and fire one shell, the helicopter two missiles.
        foreach (var name in new[] { "BigEnemyTank1", "BigEnemyTank2", "BigEnemyVan" })
        {
            var boss = Boss(name).AddComponent<BigEnemy>();
            boss.rotation = Child(boss.gameObject, "Turret", typeof(LookAtPlayer)).transform;
            boss.TankBulletInsPoint = Child(boss.gameObject, "TankBulletInsPoint").transform;
            boss.TankBullet = Shell(name + "Shell");
        }
        var heli = Boss("BigEnemyHeli").AddComponent<HeliEnemy>();
        (heli.HeliMessileLeft, heli.HeliMessileRight) = (Shell("HeliMessileLeft"), Shell("HeliMessileRight"));
        heli.HeliMessileInsPointLeft = Child(heli.gameObject, "HeliMessileInsPointLeft").transform;
        heli.HeliMessileInsPointRight = Child(heli.gameObject, "HeliMessileInsPointRight").transform;

        // The road: two tiles that come down and are put back on top, and the pipes.
        var tiles = new SpriteRenderer[2];
        for (int i = 0; i < tiles.Length; i++)
        {
            tiles[i] = Body(Obj("Tile" + (i + 1), typeof(SpriteRenderer)), "Tile", Road, Vector3.one).GetComponent<SpriteRenderer>();
            tiles[i].transform.position = new Vector3(0f, 19.15f * i);
        }
        var road = Add<TilesPooling>("TilesPooling");
        Set(road, "TilesToPool", tiles);
        Set(road, "pipes", Components<SpriteRenderer>(Row("Pipe", 2, true, typeof(SpriteRenderer))));
        Set(road, "tileVariations", new TileData[3]);

        // The edges: tiles, cars and missiles leave below the screen, bullets above it; coins
        // fly to the coin counter.
        Edge(Obj("RemoveTile", typeof(RemoveTile)), -19.15f);
        Edge(Obj("RemoveVehicle", typeof(RemoveMissile)), -9f).tag = "RemoveVehicle";
        Edge(Obj("RemoveBullet", typeof(RemoveBullet)), 12f);
        Edge(Obj("CoinUpPos"), 9f).tag = "CoinUpPos";
        Add<MissileShooting>("MissileShooting");
        Add<CameraShake>("Main Camera");
    }

    /// <summary>A boss above the road with its health bar.</summary>
    private static GameObject Boss(string name)
    {
        var boss = Hidden(name, typeof(BoxCollider2D));
        boss.transform.position = new Vector3(0f, 6f);
        boss.GetComponent<BoxCollider2D>().size = new Vector2(4f, 3f);
        Child(boss, "HealthBar", typeof(Slider));
        return boss;
    }

    /// <summary>A boss's shot: it flies down its own axis and is gone after 3 s.</summary>
    private static GameObject Shell(string name)
    {
        var shell = Body(Hidden(name, typeof(BigEnemyBullet), typeof(AutoDisable)), "BigBullet", Vector2.zero, new Vector2(0.5f, 1f));
        Set(shell.GetComponent<AutoDisable>(), "wait", 3f);
        return shell;
    }

    /// <summary>A trigger across the whole road at height y.</summary>
    private static GameObject Edge(GameObject go, float y)
    {
        go.transform.position = new Vector3(0f, y);
        go.AddComponent<BoxCollider2D>().size = new Vector2(20f, 1f);
        return go;
    }

    /// <summary>Gives an object its tag, a body with that velocity and a trigger of that size.</summary>
    private static GameObject Body(GameObject go, string tag, Vector2 velocity, Vector2 size)
    {
        go.tag = tag;
        go.AddComponent<Rigidbody2D>().velocity = velocity;
        go.AddComponent<BoxCollider2D>().size = size;
        return go;
    }

    // ---- Prefabs: what Resources.Load finds (each builder makes the root first) -----------

    /// <summary>Bullets: name, tag, and the components besides MoveBullet.</summary>
    private static readonly (string name, string tag, Type[] more)[] Bullets =
    {
        ("RegularBullet", "RBullet", new[] { typeof(SpriteRenderer) }), ("MachineGunBullet", "MBullet", new Type[0]),
        ("DroneBullet", "DBullet", new[] { typeof(SpriteRenderer) }), ("DroneBulletR", "DBullet", new[] { typeof(SpriteRenderer) }),
    };

    /// <summary>What lies on the road and comes down with it: name and tag.</summary>
    private static readonly (string name, string tag)[] OnTheRoad =
    {
        ("CoinP", "CoinsP"), ("DoubleBulletP", "DoubleBulletP"), ("MagnetP", "MagnetP"), ("TwoX", "TwoX"), ("HealthP", "HealthP"),
        ("BoostP", "BoostP"), ("AsphaltHurdle", "Hurdle"), ("OffroadHurdle", "Hurdle"), ("SnowHurdle", "Hurdle"),
    };

    /// <summary>
    /// Effects that play and go: name, what they hold, and how they go. CountdownSfx and
    /// MuzzleFlash are the prefabs the scene itself refers to (PlayUi.CountdownSfxObj,
    /// MuzzlePool.muzzlePrefab); the code loads the others by name.
    /// </summary>
    private static readonly (string name, Type holds, Type goes)[] Effects =
    {
        ("vfx-bulletImpact", typeof(ParticleSystem), typeof(AutoDestroy)), ("vfx-explosion-toon", typeof(ParticleSystem), typeof(DestroyExplosion)),
        ("ExplosionTank", typeof(ParticleSystem), typeof(DestroyExplosion)), ("ExplosionSfx", typeof(AudioSource), typeof(AutoDestroy)),
        ("CountdownSfx", typeof(AudioSource), typeof(AutoDestroy)), ("MuzzleFlash", typeof(ParticleSystem), typeof(AutoDisable)),
        ("MissileLine", typeof(SpriteRenderer), typeof(AutoDestroy)),
    };

    private static void RegisterPrefabs()
    {
        foreach (var (name, tag, more) in Bullets)
        {
            Engine.Prefabs[name] = () => Body(Obj(name, more), tag, Vector2.zero, new Vector2(0.3f, 0.6f)).AddComponent<MoveBullet>();
        }
        foreach (var (name, tag) in OnTheRoad)
        {
            Engine.Prefabs[name] = () => Set(Body(Obj(name, typeof(AutoDestroy)), tag, Road, Vector3.one).GetComponent<AutoDestroy>(), "DestroyTime", 8f);
        }
        foreach (var (name, holds, goes) in Effects)
        {
            Engine.Prefabs[name] = () => Obj(name, holds, goes);
        }
        Engine.Prefabs["NCoinP"] = () => Body(Obj("NCoinP", typeof(CoinMoveTowards)), "CoinsP", Vector2.zero, Vector3.one).GetComponent<CoinMoveTowards>().speed = 20f;
        Engine.Prefabs["MissileWarning"] = () => Obj("MissileWarning", typeof(SpriteRenderer));
        Engine.Prefabs["Missile"] = () => Body(Obj("Missile"), "Missile", new Vector2(0f, -15f), new Vector2(0.6f, 1.5f));
        Engine.Prefabs["ScoreCanvas"] = () => Child(Obj("ScoreCanvas", typeof(AutoDestroy)), "ScoreText", typeof(Text));
        Engine.Prefabs["Magnet"] = () => Obj("Magnet", typeof(Magnet), typeof(BoxCollider2D)).GetComponent<BoxCollider2D>().size = new Vector2(6f, 6f);
        Engine.Prefabs["AchievementBanner"] = () => Obj("AchievementBanner", typeof(RectTransform), typeof(AchievementBanner));
        Engine.Prefabs["Boost"] = () => Body(Obj("Boost", typeof(Boost)), "Boost", Vector2.zero, new Vector2(2f, 5f));
    }
}
