/*
 * Each test loads scene 3 and drives it with host commands, checking panels, player and camera
 * movement, camera switching, capture, the F key, the treasure wall and chest, the exit, and the
 * enemy's patrol. Sees checks direction only: it compares a camera's forward vector with the unit
 * vector toward the target, within 1e-3, so the distance to the target does not matter. CamerasOn
 * gives a fixed-order array, so one equality checks that exactly one camera is on.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// scene 3, level 2, the maze: each of its jobs, the F key, capture and the patrol's turn
public class LevelTwoTests : Play
{
    public LevelTwoTests() => Load(3);

    static bool On(string camera) => Get<Camera>(camera).enabled;
    // whether mainCam, rechest, exitOpen and enemyDie are on, in that order
    static bool[] CamerasOn => new[] { "mainCam", "rechest", "exitOpen", "enemyDie" }.Select(On).ToArray();
    static bool Sees(string camera, string target)
    {
        var toTarget = At(target) - At(camera);
        return Vector3.Distance(Find(camera).transform.forward, toTarget / toTarget.magnitude) < 1e-3;
    }

    [Fact]
    public void LevelStartsAndItsPanelsLeadToPlay()
    {
        // gemcount is set before the first frames; it is expected to show as text and to be left
        // unchanged.
        PlayerPrefs.SetInt("gemcount", 160);
        Do("frames 2");
        Assert.Equal("160", Text("gem"));
        Assert.Equal(160, PlayerPrefs.GetInt("gemcount"));
        Assert.Equal(At("enemyStart"), At("enemy"));
        Assert.Equal(At("startPoint"), At("Capsule"));
        Assert.True(Active("gemCountfromlastlevel"));
        Assert.False(Active("PlayerUI") || Active("thefirspanel") || Active("tutoriallevl2") || Active("questcompleted"));
        Do("click Level OnClickgemcounttoTutorial");
        Assert.True(Active("tutoriallevl2"));
        Assert.False(Active("gemCountfromlastlevel"));
        Do("click Level OnClickTurnOfftutorial");
        Assert.True(Active("thefirspanel"));
        Do("click Level OnClickgototutorialPanel");
        Assert.True(Active("PlayerUI"));
        Assert.False(Active("thefirspanel"));
        Do("click Level DisplayCompleteQuest");
        Assert.False(Active("PlayerUI"));
        Assert.True(Active("questcompleted"));
    }

    [Fact]
    public void ArrowsMoveAndKeysTurnThePlayerAndCamera()
    {
        Do("frames 1");
        // After one frame the main camera is aimed at the world origin.
        var toMouse = new Vector3(0, 0, 0) - At("mainCam");
        Assert.True(Vector3.Distance(Find("mainCam").transform.forward, toMouse / toMouse.magnitude) < 1e-3);
        // Five frames of UpArrow and LeftArrow reach (1,1,-1). Five frames of the opposite keys
        // return exactly to startPoint, so each pair of keys undoes the other.
        Do("press UpArrow", "press LeftArrow", "frames 5", "release UpArrow", "release LeftArrow");
        Assert.Equal(new Vector3(1, 1, -1), At("Capsule"));
        Do("press DownArrow", "press RightArrow", "frames 5", "release DownArrow", "release RightArrow");
        Assert.Equal(At("startPoint"), At("Capsule"));
        // One frame of R turns the Capsule to a yaw of 1.8 and puts cameraMouseLook at yaw 90, at
        // (1,0,0). One frame of E brings it back to yaw 0, at (1,0,1).
        Do("press R", "frames 1", "release R");
        Assert.Equal(1.8f, Find("Capsule").transform.eulerAngles.y, 3);
        Assert.Equal(90, Find("cameraMouseLook").transform.eulerAngles.y, 3);
        Assert.Equal(new Vector3(1, 0, 0), At("cameraMouseLook"));
        Do("press E", "frames 1", "release E");
        Assert.Equal(0, Find("cameraMouseLook").transform.eulerAngles.y, 3);
        Assert.Equal(new Vector3(1, 0, 1), At("cameraMouseLook"));
    }

    [Fact]
    public void CamerasSwitchAndLook()
    {
        Do("frames 1");
        Assert.Equal(new[] { true, false, false, false }, CamerasOn);
        // SwitchCams keeps mainCam on and is expected to aim it at objectv.
        Do("click camLook SwitchCams");
        Assert.True(On("mainCam"));
        Assert.True(Sees("mainCam", "objectv"));
        Do("click camLook SwitchtoExit");
        Assert.Equal(new[] { false, false, true, false }, CamerasOn);
        Assert.True(Sees("exitOpen", "treasureWall"));
        Do("click camLook SwitchtoChest");
        Assert.Equal(new[] { false, true, false, false }, CamerasOn);
        Assert.True(Sees("rechest", "rewardChest"));
        // Entering the chest trigger hands the view from mainCam to rechest. Leaving it restores
        // mainCam alone, aimed at the Capsule.
        Do("click camLook SwitchtoMain", "send collision_camLookAtChest OnTriggerEnter Capsule");
        Assert.True(On("rechest"));
        Assert.False(On("mainCam"));
        Do("send collision_camLookAtChest OnTriggerExit Capsule");
        Assert.Equal(new[] { true, false, false, false }, CamerasOn);
        Assert.True(Sees("mainCam", "Capsule"));
    }

    [Fact]
    public void CaptureMovesTheEnemyBoxOnlyForD()
    {
        // The Capsule entering changes nothing. Only d triggers the capture: d and dwall are
        // placed and given their Rigidbody settings, the b images swap, both ewalls hide, killview
        // is set to y 4, and 10 points are added.
        Do("frames 1", "send collision_Capture OnTriggerEnter Capsule");
        Assert.True(Active("ewall1"));
        Assert.Equal(0, Ui.score);
        Do("send collision_Capture OnTriggerEnter d");
        Assert.Equal(new Vector3(38, 4, 16), At("d"));
        Assert.Equal(new Vector3(45, 4, 14), At("dwall"));
        Assert.True(Get<Rigidbody>("d").freezeRotation);
        Assert.True(Get<Rigidbody>("dwall").useGravity);
        Assert.False(Get<Image>("bOn").enabled);
        Assert.True(Get<Image>("bOff").enabled);
        Assert.False(Active("ewall1") || Active("ewall2"));
        Assert.Equal(4, At("killview").y);
        Assert.Equal(10, Ui.score);
    }

    [Fact]
    public void KillViewAndTheFKeyDropTheEnemy()
    {
        // teach2 is expected to show after two Stays one frame apart. A Stay with F held hides it
        // again and adds 10.
        Do("frames 1", "send killview OnTriggerStay Capsule", "frames 1", "send killview OnTriggerStay Capsule");
        Assert.True(Active("teach2"));
        Do("press F", "send killview OnTriggerStay Capsule");
        Assert.False(Active("teach2"));
        Assert.Equal(10, Ui.score);
        Time.deltaTime = 0.05f; // the plank's place does not hang on the frame's length
        Do("frames 1");
        // While F is still held, the plank reaches (0,0,40) but the enemy and killview remain.
        // Releasing F and one more frame hide the enemy and remove killview from the object list
        // entirely.
        Assert.Equal(new Vector3(0, 0, 40), At("planker"));
        Assert.True(Active("enemy"));
        Assert.Contains(Engine.Objects, o => o.name == "killview");
        Do("release F", "frames 1");
        Assert.False(Active("enemy"));
        Assert.DoesNotContain(Engine.Objects, o => o.name == "killview");
        Assert.True(Get<Image>("boxOff").enabled);
        Assert.False(Get<Image>("boxOn").enabled);
        Assert.Equal(5, At("twalltrig").y);
        Assert.True(On("mainCam"));
        // After switching to the exit camera, one frame with M held is expected to bring mainCam
        // back.
        Do("click camLook SwitchtoExit", "press M", "frames 1");
        Assert.True(On("mainCam"));
    }

    [Fact]
    public void TreasureWallDropsAndOpens()
    {
        // The Capsule entering is expected to turn on the exit camera, drop the wall to y -10 and
        // light cl; OpenWall then raises the wall to y 25.
        Do("frames 1", "send twalltrig OnTriggerEnter Capsule");
        Assert.True(On("exitOpen"));
        Assert.Equal(-10, At("treasureWall").y, 3);
        Assert.True(Get<Light>("cl").enabled);
        Do("click Level OpenWall");
        Assert.Equal(25, At("treasureWall").y);
    }

    [Fact]
    public void TreasureChestRewardsThePlayer()
    {
        // OnClickgototutorialPanel shows PlayerUI first, so hiding it can be checked. A collision
        // from ballA leaves the chest in place.
        Do("frames 1", "click Level OnClickgototutorialPanel", "send rewardChest OnCollisionEnter ballA");
        Assert.True(Active("rewardChest"));
        Do("send rewardChest OnCollisionEnter Capsule");
        Assert.Equal(10, Ui.score);
        Assert.False(Active("rewardChest") || Active("PlayerUI"));
        Assert.True(Active("questcompleted"));
    }

    [Fact]
    public void ExitLoadsLevelThree()
    {
        // Entering the exit trigger loads level three, scene 4.
        Do("frames 1", "send collision_exit OnTriggerEnter Capsule");
        Assert.Equal(4, Engine.Scene);
    }

    [Fact]
    public void EnemyWaitsThenPatrolsItsWaypointsInTurn()
    {
        // For 245 frames the enemy stays at its start. Over the next 60 frames its x peaks exactly
        // at waypoint1's x and then falls, so it turns at that waypoint.
        Do("frames 245");
        Assert.Equal(At("enemyStart"), At("enemy"));
        var xs = Enumerable.Range(0, 60).Select(_ => { Do("frames 1"); return At("enemy").x; }).ToList();
        Assert.Equal(At("waypoint1").x, xs.Max());
        Assert.True(xs.Last() < xs.Max());
        Do("send collision_enemyTravel OnTriggerEnter Capsule");
        var before = At("enemy");
        // After the Capsule's entry, the points1 entry moves the enemy 2 units straight toward
        // points1: the distance moved is 2, and its distance to points1 drops by 2.
        Do("send collision_enemyTravel OnTriggerEnter points1");
        Assert.Equal(2, Vector3.Distance(before, At("enemy")), 3);
        Assert.Equal(Vector3.Distance(before, At("points1")) - 2, Vector3.Distance(At("enemy"), At("points1")), 3);
    }

    [Fact]
    public void WallsPushAndFreezeAndTheBallScores()
    {
        // The Capsule is pushed to (-0.5,0.99,-0.5) while ballA stays at the origin. An entry from
        // "one" then shifts ballA from the origin by (-0.5,-0.01,-0.5).
        Do("frames 1", "send collisoni_wallBlock OnTriggerEnter Capsule");
        Assert.Equal(new Vector3(-0.5f, 0.99f, -0.5f), At("Capsule"));
        Assert.Equal(new Vector3(0, 0, 0), At("ballA"));
        Do("send collisoni_wallBlock OnTriggerEnter one");
        Assert.Equal(new Vector3(-0.5f, -0.01f, -0.5f), At("ballA"));
        Do("send trigger_Walls OnTriggerEnter Capsule");
        // X and Z position are both frozen, as one combined flag value.
        Assert.Equal(RigidbodyConstraints.FreezePositionX | RigidbodyConstraints.FreezePositionZ, Get<Rigidbody>("Capsule").constraints);
        // The collisions from ballA and from a wall together leave the score at 10.
        Do("send Capsule OnCollisionEnter ballA", "send Capsule OnCollisionEnter listofSingleWalls1");
        Assert.Equal(10, Ui.score);
    }
}
