/*
 * Plays scene 1 and checks its objects and scripts as Scenes builds them. The checks cover what
 * starts hidden, the pool's copies and the turning world, keys moving cenp, coin scoring up to the
 * saved 50 and the move to the next level, the enemy light and the enemy's restart, and the roads
 * and sides that put objects back. Each test loads scene 1 in its constructor.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// scene 1, level 1: each of its jobs, and the score of 50 that ends the level
public class LevelOneTests : Play
{
    public LevelOneTests() => Load(1);

    /// <summary>
    /// Only coin copies count, found by their (Clone) name.
    /// </summary>
    static GameObject[] Coins => Engine.Objects.Where(o => o.name == "coin(Clone)").ToArray();

    [Fact]
    public void LevelStartsAndTheWorldTurns()
    {
        Do("frames 2");
        Assert.False(Active("PlayerUI") || Active("youlosePanel") || Active("coinCOunt") || Active("tut1"));
        Assert.Equal(At("startPoint"), At("player"));
        Assert.Equal(new[] { At("coinEndPoints0"), At("coinEndPoints1") }, Coins.Select(c => c.transform.position));
        // Each of the two pool objects has a copy at each of the three spawn points, six in all.
        Assert.All(new[] { "theObjects0", "theObjects1" }, name => Assert.All(new[] { "0", "1", "2" }, point =>
            Assert.Contains(Engine.Objects, o => o.name == name + "(Clone)" && o.transform.position == At("theObjectsSpawnPoints" + point))));
        Assert.Equal(new[] { "theObjects0", "theObjects1" }, Get<POOL>("POOL").theObjects.Select(o => o.name));
        // Nonzero rotations on these objects show that the world has turned after two frames.
        Assert.All(new[] { "SphereRoads", "tree", "tree2", "bush", "treeTop", "coin" },
            name => Assert.NotEqual(new Vector3(0, 0, 0), Find(name).transform.eulerAngles));
        Do("click Level NextLevel", "click Level Showcoins");
        Assert.True(Active("PlayerUI"));
        Assert.True(Active("coinCOunt"));
    }

    [Fact]
    public void KeysRollAndMoveTheBall()
    {
        Do("press W", "frames 5", "release W");
        Assert.Equal(2, Find("cenp").transform.eulerAngles.x, 2);
        Do("press DownArrow", "frames 5", "release DownArrow", "press LeftShift", "frames 1", "release LeftShift");
        Assert.Equal(2, Find("cenp").transform.eulerAngles.x, 2);
        // A held for five frames moves cenp to x = -2. RightArrow held for ten then ends at +2,
        // which is four units over twice as many frames.
        Do("press A", "frames 5", "release A");
        Assert.Equal(-2, At("cenp").x, 3);
        Do("press RightArrow", "frames 10", "release RightArrow");
        Assert.Equal(2, At("cenp").x, 3);
    }

    [Fact]
    public void CoinsScoreAndFiftyEndsTheLevel()
    {
        Do("frames 1");
        // Concat repeats the two coin copies, so Take(4) sends copies 0, 1, 0, 1, and four hits of
        // 10 make 40.
        foreach (var coin in Coins.Concat(Coins).Take(4))
            Engine.Send(coin, "OnTriggerEnter", Find("player"));
        Assert.Equal("              : 40", Text("ScoreText"));
        Assert.Equal("40", Text("totalgold"));
        // At 40 the count panel stays hidden and nothing is saved. The fifth coin makes 50, saves
        // it, shows the panel and turns off cenp's movement.
        Do("frames 1");
        Assert.False(Active("coinCOunt"));
        Assert.Equal(0, PlayerPrefs.GetInt("playerScore"));
        Do("send coin(Clone) OnTriggerEnter player", "frames 1");
        Assert.True(Active("coinCOunt"));
        Assert.Equal(50, PlayerPrefs.GetInt("playerScore"));
        Assert.False(Get<playerment>("cenp").enabled);
        Do("click Level GotothisLevel");
        Assert.Equal(2, Engine.Scene);
    }

    [Fact]
    public void EnemyLightChasesThenTheEnemyRestartsTheLevel()
    {
        // After 1200 frames the light has not left its start; 60 more frames bring it within 300
        // of the player.
        Do("frames 1200");
        Assert.Equal(new Vector3(0, 711.5f, 300), At("foeLight"));
        Do("frames 60");
        Assert.True(Vector3.Distance(At("foeLight"), At("player")) < 300);
        // A coin entering the enemy starts nothing. The player entering switches the timer on and
        // the score off.
        Do("send enemy OnTriggerEnter coin");
        Assert.False(Ui.TimerText.enabled);
        Do("send enemy OnTriggerEnter player");
        Assert.True(Ui.TimerText.enabled);
        Assert.False(Ui.ScoreText.enabled);
        Assert.Equal("Timer: 9.98", Text("TimerText"));
        // 1300 more frames reload scene 1, which the level timer shows by being back below 25.
        Do("frames 1300");
        Assert.Equal(1, Engine.Scene);
        Assert.True(Get<ObjRef_level_One>("Level").timer < 25);
    }

    [Fact]
    public void RoadsAndSidesPutWhatTouchesThemBack()
    {
        // Roads and sides both put what touches them at (0, 711.5, 0), the place of the start
        // point.
        Do("frames 1", "send collision_roads OnTriggerEnter cenp", "send collision_Sides OnTriggerEnter coin(Clone)");
        Assert.Equal(new Vector3(0, 711.5f, 0), At("cenp"));
        Assert.Equal(new Vector3(0, 711.5f, 0), Coins[0].transform.position);
    }
}
