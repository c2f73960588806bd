// The host's part of loading a scene, as Unity's scene files would: the objects that the scripts
// reference (blank placeholders named after the field that first holds them), the scripts, and their fields.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// Builders for the five scenes that Engine.Load runs; each one creates its objects in code, sets
/// their places and fields, and leaves any script field that nothing set to Link.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// Keys 0 to 4 are the numbers that Application.LoadLevel passes to Engine.Load. This must run
    /// before the first load, because for a number with no entry Engine.Load builds nothing and
    /// only wakes what is already there.
    /// </summary>
    public static void Register()
    {
        Engine.Scenes[0] = Scene(MainMenu);
        Engine.Scenes[1] = Scene(LevelOne);
        Engine.Scenes[2] = Scene(LevelOneB);
        Engine.Scenes[3] = Scene(LevelTwo);
        Engine.Scenes[4] = Scene(LevelThree);
    }

    // every scene has its UI, then its own objects, then the links between its scripts
    static Action Scene(Action build) => () =>
    {
        // The UI comes first, so its objects exist before a level's own scripts are created and
        // before Link looks for a UI script.
        BuildUI();
        build();
        // Link runs last, so a script field can be filled with a script created later in the same
        // build. Fields set above stay as they are, because Link fills only null ones.
        Link();
    };

    // scene 0: the main menu, the save screen and the high-score table
    static void MainMenu()
    {
        // The save screen's script gets its main panel active, and two more panels made inactive
        // by the false passed to Fill.
        var save = Script<UI_SAVE_HANDLER>();
        Fill(save, "mainSavePanel");
        Fill(save, "highscorePanel newNamePanel", false);
        Fill(Script<highScoreHandler>(), "name0 score0 name2 score2 name3 score3");
    }

    // scene 1: level 1, the rolling world
    static void LevelOne()
    {
        // It is named Level rather than after its class, which is the name the tests look it up
        // by. Fill then gives each listed field its own object.
        var level = Script<ObjRef_level_One>("Level");
        Fill(level, "player cenp coin tree tree2 bush treeTop pointLight foeLight SphereRoads startPoint coinCOunt tut1 totalgold");
        // The movement script goes on cenp, not on player, and the tests read key movement from
        // cenp.
        level.cenp.AddComponent<playerment>();
        level.coin.AddComponent<collision_coin>();
        level.coin.AddComponent<rotate_coin>();
        // Two end points for the coins: coinEndPoints0 at (20, 711.5, 0) and coinEndPoints1 at
        // (30, 711.5, 0), at the height of the start point set below.
        level.coinEndPoints = Row("coinEndPoints", 2, 20, 711.5f, 0);
        // Each list holds only the single object that Fill made for its field.
        level.forest = new List<GameObject> { level.tree };
        level.forest2 = new List<GameObject> { level.tree2 };
        level.bushes = new List<GameObject> { level.bush };
        level.canopy = new List<GameObject> { level.treeTop };
        level.startPoint.transform.position = new Vector3(0, 711.5f, 0);
        level.foeLight.transform.position = new Vector3(0, 711.5f, 300);
        // The enemy is a plain object, not made by Script. Its collision_enemy gets the level's
        // player as prey, and Link still fills its script fields, since Link reads every object in
        // Engine.Objects.
        var enemy = new GameObject("enemy");
        enemy.transform.position = new Vector3(0, 711.5f, 100);
        enemy.AddComponent<collision_enemy>().prey = level.player;
        enemy.AddComponent<enemyment>();
        var pool = Script<POOL>();
        // The pool's two objects sit at (0, 0, 50) and (10, 0, 50), and the index list 0 and 1
        // matches their places in that list.
        pool.theObjects = Row("theObjects", 2, 0, 0, 50);
        pool.theObjectsIndex = new List<int> { 0, 1 };
        // Three spawn points at x = -20, -10 and 0, height 711.5 and z = 40, kept as their
        // transforms.
        pool.theObjectsSpawnPoints = Row("theObjectsSpawnPoints", 3, -20, 711.5f, 40).Select(o => o.transform).ToList();
        Script<collision_roads>();
        Script<collision_Sides>();
    }

    // scene 2: level 1B, gems and mines
    static void LevelOneB()
    {
        var level = Script<ObjRef_level_OnePartB>("Level");
        Fill(level, "player startPoint minesEndPoint gemcountpanel tut2 firstpanel gemcounttotal");
        level.player.AddComponent<playerment_stage2>();
        level.startPoint.transform.position = new Vector3(0, 10, 0);
        // Two gems at (0, 0, 100) and (10, 0, 100), each given the gem-point collision script.
        level.gems = Row("gems", 2, 0, 0, 100);
        level.gems.ForEach(g => g.AddComponent<collision_gempoint>());
        // Spawn points: gemSpawn0 at (30, 10, 40) and gemSpawn1 at (40, 10, 40).
        level.gemSpawn = Row("gemSpawn", 2, 30, 10, 40);
        Script<s2envoMove>("s2m");
        // The floor is moved 100 below the origin, and its GameObject is handed to each mine zone
        // below.
        var floor = Script<collision_mineFallIntoFloor>("floor");
        floor.transform.position = new Vector3(0, -100, 0);
        // The four zone scripts are of different types, so they are held as MonoBehaviour and
        // their fields are reached by name. Only the first gets a name of its own, cma.
        var zones = new MonoBehaviour[] { Script<collsion_mineAttack>("cma"), Script<collision_mine_attack2>(), Script<collision_mine_attack3>(), Script<collision_mine_attack4>() };
        for (int i = 0; i < zones.Length; i++)
        {
            // The field suffix is empty for the first zone, then 2, 3 and 4, giving
            // mine/mineStartPoint, mine2/mineStartPoint2 and so on.
            string n = i == 0 ? "" : (i + 1).ToString();
            var mineAndStart = Fill(zones[i], "mine" + n + " mineStartPoint" + n);
            // Each mine shares a place with its start point. x = 20 × i − 30 puts the four zones
            // at x = -30, -10, 10 and 30, with y 10 and z 20.
            foreach (var o in mineAndStart) o.transform.position = new Vector3(20 * i - 30, 10, 20);
            // Index 0 is the mine, because Fill returns objects in the order of the names; the
            // mine starts inactive.
            mineAndStart[0].SetActive(false);
            // Each zone type needs a public field named floor that takes a GameObject. Otherwise
            // GetField gives null and SetValue throws.
            zones[i].GetType().GetField("floor").SetValue(zones[i], floor.gameObject);
        }
        Script<cylinder_blockade>();
        // This is the turn trigger's rotation; the tests expect what enters it to end at (30, 0,
        // 0).
        Script<collision_turn_stage2>().rotationX = 30;
        Script<stage2_activate>();
        // LISTEN and SILENT, the same six capitals in another order, as char arrays.
        var words = Script<anagram>();
        words.one = "LISTEN".ToCharArray();
        words.two = "SILENT".ToCharArray();
    }

    // scene 3: level 2, the maze
    static void LevelTwo()
    {
        var level = Script<ObjRef_level_Two>("Level");
        // The player is made here rather than by Fill. It is named Capsule and gets its movement,
        // collision, Rigidbody and Collider before the rest of the level exists.
        var player = level.player = new GameObject("Capsule");
        player.AddComponent<playmove>();
        player.AddComponent<collision_player_2>();
        player.AddComponent<Rigidbody>();
        player.AddComponent<Collider>();
        Fill(level, "enemy enemyStart treasureWall rewardChest startPoint ballA planker tutoriallevl2 questcompleted thefirspanel gemCountfromlastlevel gem");
        // The chest's treasure script gets the player in its field o.
        level.rewardChest.AddComponent<collision_Treasure>().o = player;
        // Two single walls at (-20, 5, 30) and (-10, 5, 30). The same list is handed to the
        // wall-block script below.
        level.listofSingleWalls = Row("listofSingleWalls", 2, -20, 5, 30);
        level.startPoint.transform.position = new Vector3(0, 1, 0);
        level.enemyStart.transform.position = new Vector3(10, 1, 10);
        level.treasureWall.transform.position = new Vector3(0, 5, 50);
        level.rewardChest.transform.position = new Vector3(0, 1, 60);
        // Named camLook. Besides its own filled fields, the camera script shares the level's
        // player, treasure wall and chest.
        var cameras = Script<cameraLookAt>("camLook");
        Fill(cameras, "mainCam rechest exitOpen enemyDie objectv");
        cameras.mainCam.transform.position = new Vector3(0, 20, -20);
        cameras.player = player;
        cameras.tWall = level.treasureWall;
        cameras.chests = level.rewardChest;
        Script<cameraMouseLook>();
        var capture = Script<collision_Capture>();
        Fill(capture, "d dwall ewall1 ewall2 killview bOn bOff boxOn boxOff");
        capture.d.AddComponent<Rigidbody>();
        // dwall gets a Rigidbody without gravity, while d's Rigidbody keeps the default.
        capture.dwall.AddComponent<Rigidbody>().useGravity = false;
        capture.killview.AddComponent<collision_enemykillview>();
        // Named dte. Its kill view and boxes are the very objects made for the capture script, so
        // both scripts act on the same ones.
        var drop = Script<collsion_DroptheEnemy>("dte");
        Fill(drop, "cl twalltrig");
        drop.twalltrig.AddComponent<collision_treasureWall>();
        drop.colliderKillview = capture.killview;
        drop.boxOn = capture.boxOn;
        drop.boxOff = capture.boxOff;
        // Patrol waypoints at (10, 1, 15) and (20, 1, 15) as an array of transforms. The travel
        // points below are (30, 1, 10) and (40, 1, 10), held as a list.
        Script<enemyPatrol>("ep").waypoint = Row("waypoint", 2, 10, 1, 15).Select(o => o.transform).ToArray();
        Script<collision_enemyTravel>().points = Row("points", 2, 30, 1, 10).Select(o => o.transform).ToList();
        Script<collision_camLookAtChest>();
        Script<collision_exit>();
        var wallBlock = Script<collisoni_wallBlock>();
        Fill(wallBlock, "one");
        wallBlock.p = level.listofSingleWalls;
        Script<trigger_Walls>();
    }

    // scene 4: level 3, rings and mines
    static void LevelThree()
    {
        var level = Script<ObjRef_level_Three>("Level");
        Fill(level, "player controls ctrlButton tutorialpanel firstPanel playerui escapeNotice highscoreNotice ringtextCount");
        // The movement script is handed the player object it sits on.
        level.player.AddComponent<playerment3>().player = level.player;
        level.player.transform.position = new Vector3(0, 0, -50);
        // Three lights at (0, 10, 0), (10, 10, 0) and (20, 10, 0). Select keeps the Light
        // components, not the objects.
        level.beckon = Row("beckon", 3, 0, 10, 0).Select(o => o.AddComponent<Light>()).ToArray();
        // There are only two rings, ring0 and ring1. Ring i gets beckon[i] and points on to
        // beckon[i + 1], so with three lights a third ring would index past the end.
        for (int i = 0; i < 2; i++)
        {
            var ring = Script<collision_nextLightON>("ring" + i);
            ring.nl = level.beckon[i];
            ring.nextBeckon = new[] { level.beckon[i + 1] };
        }
        var rings = Script<player_Recognize_rings>();
        rings.loop = Row("loop", 2, 0, 20, 0);
        rings.loopLight = Row("loopLight", 2, 0, 30, 0).Select(o => o.AddComponent<Light>()).ToList();
        var cannon = Script<cannon_version4>();
        Fill(cannon, "mineStart mine tower");
        cannon.tower.AddComponent<tower_spin>();
        // mineStart is a Transform field and mine is a GameObject; the chained assignment puts
        // both at (0, 0, 100).
        cannon.mineStart.position = cannon.mine.transform.position = new Vector3(0, 0, 100);
        var mines = Script<collsion_minemove_version>();
        mines.mine = cannon.mine;
        // Fill's single result is mine1, placed at (20, 0, 100), 20 to the side of the first mine.
        Fill(mines, "mine1")[0].transform.position = new Vector3(20, 0, 100);
        var c1 = new GameObject("c1").transform;
        c1.position = new Vector3(0, 0, 10);
        // Each mover then gets its mine, the cannon's start object and c1, a plain point at (0, 0,
        // 10), in one tuple assignment.
        var move = mines.mine.AddComponent<mine_Move>();
        var move1 = mines.mine1.AddComponent<mine_Move1>();
        (move.mine, move.mineStart, move.c1) = (mines.mine, cannon.mineStart.gameObject, c1);
        (move1.mine1, move1.mineStart, move1.c1) = (mines.mine1, cannon.mineStart.gameObject, c1);
        var endGame = Script<collision_endGame>();
        // The end-game script's mine is its own transform, so the next line moves the endGame
        // object itself to (0, 50, 0).
        endGame.mine = endGame.transform;
        endGame.mine.position = new Vector3(0, 50, 0);
        Fill(endGame, "hp")[0].AddComponent<Collider>();
        var cube = Script<collsion_cubeLocation>();
        (cube.mine, cube.mineStart) = (cannon.mine, cannon.mineStart.gameObject);
        Script<gotoescapepanel>();
    }

    // every scene's UI, with each object that UI's code reads
    static void BuildUI()
    {
        // Every scene gets a new UI script on an object named UI, because Engine.Load clears all
        // objects before it builds.
        var ui = Script<UI>();
        Fill(ui, "ScoreText HealthBarText TimerText mainMenuPanel PlayerUI ctrlbutton buttonStart playersName");
        // These panels and help screens start inactive.
        Fill(ui, "creditsPanel highScorePanel youlosePanel teach teach2 addedlevel1help addedlevel2help addedlevelREAL2help crtlList error", false);
        ui.buttonStart.transform.position = new Vector3(100, 50, 0);
    }

    // a script on an object named after its class, or after the name given
    static T Script<T>(string name = null) where T : MonoBehaviour => new GameObject(name ?? typeof(T).Name).AddComponent<T>();

    // each named field gets a new object named after it, carrying the component that the field takes
    static GameObject[] Fill(object script, string fields, bool active = true) => fields.Split(' ').Select(name =>
    {
        // Only public instance fields are found. A name that is not one gives null, and the
        // SetValue below then throws.
        var field = script.GetType().GetField(name);
        var o = new GameObject(name);
        // Activity is set before the field is filled, so when active is false, a component added
        // for the field sits on an already inactive object.
        o.SetActive(active);
        // A GameObject field gets the object, a Transform field gets its transform, and any other
        // type gets a new component of that type added to the object. A Text field, for example,
        // gets a Text on an object named after the field.
        field.SetValue(script, field.FieldType == typeof(GameObject) ? o : field.FieldType == typeof(Transform) ? o.transform : o.AddComponent(field.FieldType));
        return o;
    }).ToArray();

    // count objects name0, name1, ... from (x, y, z), 10 apart along x
    static List<GameObject> Row(string name, int count, float x, float y, float z) => Enumerable.Range(0, count).Select(i =>
    {
        // For name gems, count 2 and (0, 0, 100), this gives gems0 at (0, 0, 100) and gems1 at
        // (10, 0, 100).
        var o = new GameObject(name + i);
        o.transform.position = new Vector3(x + 10 * i, y, z);
        return o;
    }).ToList();

    // as the scene's inspector links them: each unset field that takes a script gets the scene's script of that type
    static void Link()
    {
        // All scripts on all objects in Engine.Objects, in object order, the UI's included.
        var scripts = Engine.Objects.SelectMany(o => o.GetComponents<MonoBehaviour>()).ToList();
        // A null script field gets the first script in that list that is of its type or a subtype;
        // if there is none, it stays null. Fields already set, and fields of other types, are left
        // alone.
        foreach (var s in scripts)
            foreach (var field in s.GetType().GetFields())
                if (field.GetValue(s) == null && typeof(MonoBehaviour).IsAssignableFrom(field.FieldType))
                    field.SetValue(s, scripts.FirstOrDefault(field.FieldType.IsInstanceOfType));
    }
}
