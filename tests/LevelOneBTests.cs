/*
 * Plays scene 2 frame by frame and checks what its scripts do to the objects that Scenes builds.
 * The checks cover the score carried over from the last level, player movement and its direction
 * switch, gem scoring up to the change of scene, the four mine zones, the cylinder, the turn
 * trigger and the anagram tally. Commands such as frames, press, release, click and send drive
 * each test, and Engine.Send delivers the contacts that physics would.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// scene 2, level 1B: each of its jobs, the score of 150, the mines' zones and the direction switch
public class LevelOneBTests : Play
{
    /// <summary>
    /// xUnit makes a new instance for each test, so each test loads scene 2 afresh.
    /// </summary>
    public LevelOneBTests() => Load(2);

    /// <summary>
    /// Only the spawned copies, named with (Clone), count here; gems0 and gems1 as Scenes builds
    /// them do not.
    /// </summary>
    static GameObject[] Gems => Engine.Objects.Where(o => o.name.StartsWith("gems") && o.name.EndsWith("(Clone)")).ToArray();

    [Fact]
    public void LevelStartsWithTheLastScore()
    {
        // The score is set before any frame runs, so the level finds 50 when it starts.
        PlayerPrefs.SetInt("playerScore", 50);
        Do("frames 10");
        Assert.Equal(50, Ui.score);
        // The two spawned gems stand at the two gemSpawn points.
        Assert.Equal(new[] { At("gemSpawn0"), At("gemSpawn1") }, Gems.Select(g => g.transform.position));
        Assert.True(Active("firstpanel"));
        Assert.False(Active("gemcountpanel") || Active("tut2") || Active("PlayerUI"));
        Assert.Equal(At("startPoint"), At("player"));
        Assert.Equal(0.6f, Get<ObjRef_level_OnePartB>("Level").timer, 3);
        Assert.Equal(356, Find("s2m").transform.eulerAngles.y, 3);
        Do("click Level NextLevel");
        Assert.True(Active("PlayerUI"));
    }

    [Fact]
    public void ArrowsSpaceAndShiftMoveThePlayer()
    {
        Do("frames 1", "press UpArrow", "frames 5", "release UpArrow");
        Assert.Equal(-1, At("player").z, 3);
        Do("press Space", "frames 1");
        Assert.Equal(17, At("player").y, 3);
        Do("release Space", "frames 1", "press LeftShift", "frames 1", "release LeftShift");
        Assert.Equal(new Vector3(0, 10, -9), At("player"));
        Do("press RightArrow", "frames 5", "release RightArrow");
        Assert.Equal(0.8f, Find("player").transform.eulerAngles.y, 3);
        Do("press Space", "press DownArrow", "frames 1");
        Time.deltaTime = 0.05f; // a longer frame: the jump and the dip still end where they started
        Do("release Space", "release DownArrow", "frames 1");
        Assert.Equal(10, At("player").y, 3);
    }

    [Fact]
    public void DirectionSwitchesEachTimeTheStageTimerReachesThirty()
    {
        var move = Get<playerment_stage2>("player");
        // 490 frames leave the player going forward, and 20 more turn it round.
        Do("frames 490");
        Assert.True(move.isForward);
        Do("frames 20");
        Assert.False(move.isForward);
        var before = At("player").z;
        // Going the other way, UpArrow now moves the player 2 along +z in five frames.
        Do("press UpArrow", "frames 5", "release UpArrow");
        Assert.Equal(before + 2, At("player").z, 3);
        Do("frames 500");
        Assert.True(move.isForward);
    }

    [Fact]
    public void GemsScoreAndOneFiftyEndsTheLevel()
    {
        PlayerPrefs.SetInt("playerScore", 50);
        Do("frames 1");
        // Nine hits alternating between gems 0 and 1 give 50 + 9 × 10 = 140, one gem short of the
        // end.
        for (int i = 0; i < 9; i++)
            Engine.Send(Gems[i % 2], "OnTriggerEnter", Find("player"));
        Assert.Equal("140", Text("gemcounttotal"));
        // At 140 the scene is still 2 after a frame. The tenth gem makes 150, and the next frame
        // loads scene 3 with both saved values at 150.
        Do("frames 1");
        Assert.Equal(2, Engine.Scene);
        Engine.Send(Gems[1], "OnTriggerEnter", Find("player"));
        Do("frames 1");
        Assert.Equal(3, Engine.Scene);
        Assert.Equal(150, PlayerPrefs.GetInt("playerScore"));
        Assert.Equal(150, PlayerPrefs.GetInt("gemcount"));
        // After a reload, the level's OnClickGotothisLevel with 1 goes to scene 1.
        Load(2);
        Do("click Level OnClickGotothisLevel 1");
        Assert.Equal(1, Engine.Scene);
    }

    [Theory]
    [InlineData("cma", "mine", "mineStartPoint")]
    [InlineData("collision_mine_attack2", "mine2", "mineStartPoint2")]
    [InlineData("collision_mine_attack3", "mine3", "mineStartPoint3")]
    [InlineData("collision_mine_attack4", "mine4", "mineStartPoint4")]
    public void MineFliesAtThePlayerInItsZoneAndGoesBackWhenLeft(string zone, string mine, string start)
    {
        mine += "(Clone)"; // the mine that the zone spawns at its start is the one that flies
        // gemSpawn0 is not the player, so its entry leaves the mine inactive at its start.
        Do("frames 1", $"send {zone} OnTriggerEnter gemSpawn0", "frames 5");
        Assert.False(Active(mine));
        Assert.Equal(At(start), At(mine));
        Do($"send {zone} OnTriggerEnter player");
        Assert.True(Active(mine));
        var toPlayer = At("player") - At(start);
        // The mine's forward direction points at the player to within 1e-3.
        Assert.True(Vector3.Distance(Find(mine).transform.forward, toPlayer / toPlayer.magnitude) < 1e-3);
        Do("frames 200");
        // After 200 frames the mine is between 9.8 and 10 from the player.
        Assert.InRange(Vector3.Distance(At(mine), At("player")), 9.8f, 10);
        Do($"send {zone} OnTriggerExit player", "frames 1");
        Assert.Equal(At(start), At(mine));
    }

    [Fact]
    public void MineIntoTheFloorScoresAndAttackHurts()
    {
        // A mine falling into the floor scores 10. An Attack click then takes 10 from health 100,
        // and the slider shows 90 as well.
        Do("frames 1", "send floor OnTriggerEnter mine");
        Ui.health = 100;
        Do("click Level Attack");
        Assert.Equal("              : 10", Text("ScoreText"));
        Assert.Equal(90, Ui.health);
        Assert.Equal(90, Get<UnityEngine.UI.Slider>("HealthBarText").value);
    }

    [Fact]
    public void CylinderTurnsAndCostsThePlayerTen()
    {
        // Something other than the player turns the cylinder but leaves the score at 0; the player
        // entering costs 10.
        Do("frames 10", "send cylinder_blockade OnTriggerEnter gemSpawn0");
        Assert.Equal(1, Find("cylinder_blockade").transform.eulerAngles.y, 3);
        Assert.Equal(0, Ui.score);
        Do("send cylinder_blockade OnTriggerEnter player");
        Assert.Equal(-10, Ui.score);
    }

    [Fact]
    public void TurnTriggerSetsWhatEntersToItsRotation()
    {
        Do("frames 1", "send collision_turn_stage2 OnTriggerEnter player");
        Assert.Equal(new Vector3(30, 0, 0), Find("player").transform.eulerAngles);
    }

    [Fact]
    public void AnagramTalliesCapitalsEachFrame()
    {
        Do("frames 2");
        var tally = Get<anagram>("anagram").alphaArray;
        // Index c − 'A' files each capital by its place in the alphabet, so L counts at 11. One
        // each of LISTEN's six letters sums to 6.
        Assert.All("LISTEN", c => Assert.Equal(1, tally[c - 'A']));
        Assert.Equal(6, tally.Sum());
    }
}
