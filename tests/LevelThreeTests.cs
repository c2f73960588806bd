/*
 * Each test loads scene 4 through the base constructor's reset and Load, then drives it with host
 * commands run in order: frames, key presses and releases, clicks that call a component's method,
 * and trigger or collision messages sent from a named object. It then checks positions, active
 * flags, enabled components, PlayerPrefs and the UI score. Each command must return an empty
 * string, so a command the host rejects fails the test before any assertion.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// scene 4, level 3: each of its jobs, the mines near and far, the cannon's 5 seconds and the M key
public class LevelThreeTests : Play
{
    public LevelThreeTests() => Load(4);

    [Fact]
    public void LevelStartsWithTheLastScoreAndSavesEachFrame()
    {
        // The stored score of 150 is set before the first frame, so the level's first frame is
        // expected to copy it into Ui.score.
        PlayerPrefs.SetInt("playerScore", 150);
        Do("frames 1");
        Assert.Equal(150, Ui.score);
        Assert.True(Active("tutorialpanel"));
        Assert.False(Active("firstPanel") || Active("escapeNotice") || Active("playerui") || Active("highscoreNotice"));
        Assert.False(Get<Image>("controls").enabled || Get<Image>("ctrlButton").enabled);
        // Each click is expected to show the next panel and hide the one before it.
        Do("click Level OnClickTutorialtofirspanel");
        Assert.True(Active("firstPanel"));
        Assert.False(Active("tutorialpanel"));
        Do("click Level OnClickFirstpaneltoPLayerUI");
        Assert.True(Active("playerui"));
        Assert.False(Active("firstPanel"));
        // One ring on top of 150 should store 170, so a ring is worth 20; two rings from 0 give 40
        // in the beckon test below.
        Do("send ring0 OnTriggerEnter player", "frames 1");
        Assert.Equal(170, PlayerPrefs.GetInt("playerScore"));
        Assert.Equal(1, PlayerPrefs.GetInt("ringcount"));
        // The ring count is shown with leading spaces, and the comparison is exact, padding
        // included.
        Assert.Equal("            1", Text("ringtextCount"));
    }

    [Fact]
    public void MKeyShowsTheControlsAndSlidesTheList()
    {
        // Holding M shows the controls image and the list and hides the button; releasing M
        // reverses all four.
        Do("frames 1", "press M", "frames 1");
        Assert.True(Get<Image>("controls").enabled);
        Assert.False(Get<Image>("ctrlButton").enabled);
        Assert.True(Active("crtlList"));
        Assert.False(Active("ctrlbutton"));
        Do("release M", "frames 1");
        Assert.True(Get<Image>("ctrlButton").enabled);
        Assert.False(Get<Image>("controls").enabled);
        Assert.False(Active("crtlList"));
        Assert.True(Active("ctrlbutton"));
    }

    [Fact]
    public void KeysFlyThePlayer()
    {
        // Five frames of Space and UpArrow end at (0,5,-45), so height rises 1 per frame; five
        // frames of LeftShift and DownArrow bring height back to 0 and z to -37.
        Do("frames 1", "press Space", "press UpArrow", "frames 5", "release Space", "release UpArrow");
        Assert.Equal(new Vector3(0, 5, -45), At("player"));
        Do("press LeftShift", "press DownArrow", "frames 5", "release LeftShift", "release DownArrow");
        Assert.Equal(new Vector3(0, 0, -37), At("player"));
        // Five frames of RightArrow give a yaw of 8, or 1.6 degrees per frame; one frame of
        // LeftArrow takes off 1.6 and leaves 6.4. The third argument is the number of decimal
        // places compared.
        Do("press RightArrow", "frames 5", "release RightArrow");
        Assert.Equal(8, Find("player").transform.eulerAngles.y, 3);
        Do("press LeftArrow", "frames 1", "release LeftArrow");
        Assert.Equal(6.4f, Find("player").transform.eulerAngles.y, 3);
    }

    [Fact]
    public void RingsLightTheBeckonsAndScore()
    {
        Do("frames 1");
        // Both lights start off and are lit only by rings.
        Assert.False(Get<Light>("beckon1").enabled || Get<Light>("beckon2").enabled);
        Do("send ring0 OnTriggerEnter player", "send ring1 OnTriggerEnter player");
        Assert.True(Get<Light>("beckon1").enabled);
        // beckon0 to beckon2 are all expected to be red.
        Assert.All(Enumerable.Range(0, 3), i => Assert.Equal(Color.red, Get<Light>("beckon" + i).color));
        Assert.Equal(40, Ui.score);
        Assert.Equal(2, Get<ObjRef_level_Three>("Level").rings);
        var level = Get<ObjRef_level_Three>("Level");
        // Called with null, ActivateLight is still expected to light beckon2; DeactivateLight is
        // given the light itself from the beckon array.
        level.ActivateLight(null);
        Assert.True(Get<Light>("beckon2").enabled);
        level.DeactivateLight(level.beckon[2]);
        Assert.False(Get<Light>("beckon2").enabled);
        // Enter hides both loops and turns loopLight1 red, Stay turns loopLight0 green, and Exit
        // turns both lights off.
        Do("send player_Recognize_rings OnCollisionEnter player");
        Assert.False(Active("loop0") || Active("loop1"));
        Assert.Equal(Color.red, Get<Light>("loopLight1").color);
        Do("send player_Recognize_rings OnCollisionStay player");
        Assert.Equal(Color.green, Get<Light>("loopLight0").color);
        Do("send player_Recognize_rings OnCollisionExit player");
        Assert.False(Get<Light>("loopLight0").enabled || Get<Light>("loopLight1").enabled);
    }

    [Fact]
    public void CannonStopsTheTowerAndPutsTheMineBackAfterFiveSeconds()
    {
        // A trigger from loop0 leaves the tower spinning; only the player stops it.
        Do("frames 1", "send cannon_version4 OnTriggerEnter loop0", "frames 1");
        Assert.True(Get<tower_spin>("tower").enabled);
        Do("send cannon_version4 OnTriggerEnter player");
        Assert.False(Get<tower_spin>("tower").enabled);
        var turned = Find("tower").transform.eulerAngles;
        // The mine is moved off its start so the reset can be seen. For 249 frames after a Stay,
        // neither the mine nor the tower's angles change; the 250th frame returns the mine to
        // mineStart.
        Find("mine").transform.position = new Vector3(5, 5, 5);
        Do("send cannon_version4 OnTriggerStay player", "frames 249");
        Assert.Equal(turned, Find("tower").transform.eulerAngles);
        Assert.Equal(new Vector3(5, 5, 5), At("mine"));
        Do("frames 1");
        Assert.Equal(At("mineStart"), At("mine"));
        Do("send cannon_version4 OnTriggerExit player");
        Assert.True(Get<tower_spin>("tower").enabled);
        // staying each frame waits out one attack at a time, and leaving cancels the one that waits
        Do("send cannon_version4 OnTriggerEnter player");
        for (int i = 0; i < 260; i++) Do("send cannon_version4 OnTriggerStay player", "frames 1");
        Assert.Equal(At("mineStart"), At("mine"));
        Find("mine").transform.position = new Vector3(5, 5, 5);
        // One Stay, then Exit a frame later, then 300 frames, more than the 250 a reset needs, and
        // the mine must still be at (5,5,5).
        Do("send cannon_version4 OnTriggerStay player", "frames 1", "send cannon_version4 OnTriggerExit player", "frames 300");
        Assert.Equal(new Vector3(5, 5, 5), At("mine"));
    }

    [Fact]
    public void MinesGlideToTheirPointAndHideFarFromThePlayer()
    {
        // A trigger from loop0 leaves the mine at its start for five frames.
        Do("frames 1", "send collsion_minemove_version OnTriggerEnter loop0", "frames 5");
        Assert.Equal(At("mineStart"), At("mine"));
        // After the player enters, both mines are below z 50 within 100 frames and hidden by frame
        // 250, and scene 4 stays loaded because the player is at its start.
        Do("send collsion_minemove_version OnTriggerEnter player", "frames 100");
        Assert.True(At("mine").z < 50 && At("mine1").z < 50);
        Do("frames 150");
        Assert.False(Active("mine") || Active("mine1"));
        Assert.Equal(4, Engine.Scene);
    }

    [Fact]
    public void MineNearThePlayerZeroesTheScoreAndRestartsTheLevel()
    {
        // The old UI instance is kept. Its score reading 0 and a new instance taking its place
        // show that the level was reloaded.
        var ui = Ui;
        Do("frames 1", "click UI Score");
        // The player is moved to z 20, near where the mines go, so the same 250 frames end in a
        // restart and not in hiding.
        Find("player").transform.position = new Vector3(0, 0, 20);
        Do("send collsion_minemove_version OnTriggerEnter player", "frames 250");
        Assert.Equal(0, ui.score);
        Assert.NotSame(ui, Ui);
        Assert.True(Active("mine") && Active("mine1"));
    }

    [Fact]
    public void LeavingStopsTheMinesAndTheCubePutsOneBack()
    {
        // Twenty frames of gliding, then Exit. The mine must have moved off its start and must not
        // move during the next five frames.
        Do("frames 1", "send collsion_minemove_version OnTriggerEnter player", "frames 20", "send collsion_minemove_version OnTriggerExit player");
        var stopped = At("mine");
        Do("frames 5");
        Assert.Equal(stopped, At("mine"));
        Assert.NotEqual(At("mineStart"), stopped);
        // The cube puts back only the object that enters it: mine1 leaves mine where it stopped,
        // and mine returns mine to its start.
        Do("send collsion_cubeLocation OnTriggerEnter mine1");
        Assert.Equal(stopped, At("mine"));
        Do("send collsion_cubeLocation OnTriggerEnter mine");
        Assert.Equal(At("mineStart"), At("mine"));
    }

    [Fact]
    public void EndGameMineChasesHpAndThePlayer()
    {
        Do("frames 2");
        Assert.Equal(new Vector3(0, 40, 0), At("collision_endGame"));
        // loop0 is ignored. When hp enters, the object is expected to move 5 units straight toward
        // the player, so its distance to the player shrinks by exactly 5.
        Do("send collision_endGame OnTriggerEnter loop0", "send collision_endGame OnTriggerEnter hp");
        Assert.Equal(Vector3.Distance(new Vector3(0, 40, 0), At("player")) - 5, Vector3.Distance(At("collision_endGame"), At("player")), 3);
    }

    [Fact]
    public void EscapePanelLeadsToTheHighScoresAndTheMenu()
    {
        // The escape notice opens only for the player, not for loop0.
        Do("frames 1", "click Level OnClickFirstpaneltoPLayerUI", "send gotoescapepanel OnTriggerEnter loop0");
        Assert.False(Active("escapeNotice"));
        Do("send gotoescapepanel OnTriggerEnter player");
        Assert.True(Active("escapeNotice"));
        Assert.False(Active("playerui"));
        Do("click Level OnClickescapenoticetoHighscore");
        Assert.True(Active("highscoreNotice"));
        Assert.False(Active("escapeNotice"));
        // NextLevel is expected to load the menu, scene 0.
        Do("click Level NextLevel");
        Assert.Equal(0, Engine.Scene);
    }
}
