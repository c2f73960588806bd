/*
 * Each test loads the menu, scene 0, and drives it with host clicks, typed text and frames. It
 * checks panel switching, the scene each save or play button loads, the controls slide, and the
 * score, health and timer texts. The table tests store names and scores in PlayerPrefs and read
 * them back after a frame as the name0/score0, name2/score2 and name3/score3 texts.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// scene 0: each of its jobs, and the high-score table's rules
public class MainMenuTests : Play
{
    public MainMenuTests() => Load(0);

    [Fact]
    public void MenuButtonsSwitchPanels()
    {
        Do("click UI OnClickMaintoCredit");
        Assert.True(Active("creditsPanel"));
        Assert.False(Active("mainMenuPanel"));
        Do("click UI OnClickCredittoMain", "click UI OnClickMenutoHighScore");
        Assert.False(Active("creditsPanel"));
        Assert.True(Active("highScorePanel"));
        Do("click UI OnClickHIghScoretoMainMenu");
        Assert.True(Active("mainMenuPanel"));
        Assert.False(Active("highScorePanel"));
        // The lose panel is shown directly, and Lost shows it again before each button expected to
        // hide it.
        Find("youlosePanel").SetActive(true);
        Do("click UI OnClickFromLosttoHighScore");
        Assert.True(Active("highScorePanel"));
        Assert.False(Active("youlosePanel"));
        Do("click UI Lost", "click UI OnClickFromLosttoMainMenu");
        Assert.False(Active("youlosePanel"));
        Do("click UI Lost", "click UI OnClickDisableLosePanel");
        Assert.False(Active("youlosePanel"));
    }

    [Fact]
    public void TutorialButtonsSwitchHelpPanels()
    {
        Do("click UI OnClickTurnOnTeacher");
        Assert.True(Active("teach"));
        Do("click UI OnClickTeacher");
        Assert.True(Active("addedlevel1help"));
        Assert.False(Active("teach"));
        Do("click UI OnClickTurnOnTeacher", "click UI OnClickTeacherLevel1b", "click UI OnClickTurnOnTeacher", "click UI OnClickTeacherLevel2");
        Assert.True(Active("addedlevel2help"));
        Assert.True(Active("addedlevelREAL2help"));
        Do("click UI OnClickTurnOnTeacher2");
        Assert.True(Active("teach2"));
        // PlayerUI is hidden first so that OnClickTeacher2 showing it again can be seen.
        Find("PlayerUI").SetActive(false);
        Do("click UI OnClickTeacher2");
        Assert.False(Active("teach2"));
        Assert.True(Active("PlayerUI"));
    }

    /// <summary>
    /// Each row names a target and a method, with an optional argument. The credits panel is opened
    /// first, so after the load no active creditsPanel may remain anywhere in the object list.
    /// </summary>
    [Theory]
    [InlineData("UI OnClickMaintoPlay 1", 1)]
    [InlineData("UI OnClickReSetGame 2", 2)]
    [InlineData("UI_SAVE_HANDLER OnClickResumeGametoLevel1", 1)]
    [InlineData("UI_SAVE_HANDLER OnClickResumeGametoLevel1B", 2)]
    [InlineData("UI_SAVE_HANDLER OnClickResumeGametoLevel2", 3)]
    [InlineData("UI_SAVE_HANDLER OnClickResumeGametoLevel3", 4)]
    [InlineData("UI_SAVE_HANDLER OnClickSavetoMain", 0)]
    public void SceneButtonsLoadTheirScene(string click, int scene)
    {
        Do("click UI OnClickMaintoCredit", "click " + click);
        Assert.Equal(scene, Engine.Scene);
        Assert.DoesNotContain(Engine.Objects, o => o.name == "creditsPanel" && o.activeSelf);
    }

    [Fact]
    public void SavedNameEntersTheHighScoreTable()
    {
        PlayerPrefs.SetInt("playerScore", 120);
        Do("click UI_SAVE_HANDLER OnClickAddName");
        Assert.True(Active("newNamePanel"));
        Assert.False(Active("mainSavePanel"));
        // With a playerScore of 120, the typed name, the save and one frame are expected to put
        // Ann and 120 in first place with no error.
        Do("type playersName Ann", "click UI SaveUpdatePlayerSTATS", "click UI_SAVE_HANDLER OnClickSavetoHighScore", "frames 1");
        Assert.False(Active("mainSavePanel"));
        Assert.False(Active("error"));
        Assert.Equal("Ann", Text("name0"));
        Assert.Equal("120", Text("score0"));
    }

    [Fact]
    public void HighScoreTableShowsThreePlaces()
    {
        // firstplace/highscore1 are expected to show as name0/score0, second place as name2/score2
        // and third as name3/score3.
        PlayerPrefs.SetString("firstplace", "Ann");
        PlayerPrefs.SetInt("highscore1", 300);
        PlayerPrefs.SetString("secondplace", "Bo");
        PlayerPrefs.SetInt("highscore2", 200);
        PlayerPrefs.SetString("thirdplace", "Cy");
        PlayerPrefs.SetInt("highscore3", 100);
        Do("frames 1");
        Assert.Equal(new[] { "Ann", "300", "Bo", "200", "Cy", "100" },
            new[] { "name0", "score0", "name2", "score2", "name3", "score3" }.Select(Text));
    }

    [Fact]
    public void ControlsListSlidesInAndBack()
    {
        // Sliding moves the list to (100,50,0) and the button to (30,0,0); sliding back hides the
        // list and puts the button at (100,50,0).
        Do("click UI OnClickSlide");
        Assert.False(Active("ctrlbutton"));
        Assert.True(Active("crtlList"));
        Assert.Equal(new Vector3(100, 50, 0), At("crtlList"));
        Assert.Equal(new Vector3(30, 0, 0), At("ctrlbutton"));
        Do("click UI OnClickSlideBack");
        Assert.True(Active("ctrlbutton"));
        Assert.False(Active("crtlList"));
        Assert.Equal(new Vector3(100, 50, 0), At("ctrlbutton"));
    }

    [Fact]
    public void ScoreHealthAndTimerShow()
    {
        // Two Score clicks and one MinusScore click leave 10, shown after the padded label.
        Do("frames 1", "click UI Score", "click UI Score", "click UI MinusScore", "click UI UpdateScore");
        Assert.Equal("              : 10", Text("ScoreText"));
        // The saved 10 survives the extra Score click once it is reloaded.
        Do("click UI SaveScore", "click UI Score", "click UI ReloadSavedScore");
        Assert.Equal(10, Ui.score);
        Do("click UI Heal", "click UI UpdateHeatlh");
        Assert.Equal(10, Get<Slider>("HealthBarText").value);
        // After MinusHeal the health field reads 0 while the slider is expected to read -10.
        Do("click UI MinusHeal", "click UI UpdateHeatlh");
        Assert.Equal(0, Ui.health);
        Assert.Equal(-10, Get<Slider>("HealthBarText").value);
        Do("click UI UpdateTime");
        Assert.Equal("Timer: 0", Text("TimerText"));
        Do("click UI Lost");
        Assert.True(Active("youlosePanel"));
    }

    [Fact]
    public void TablePlacesEachNameAndShiftsThoseBelow()
    {
        // Traced: Ann 100 takes first place; Bo 300 goes above her; Cy 200 goes between them; Di
        // 150 pushes Ann out of third; Ed 50 ranks below third and never enters.
        foreach (var (name, score) in new[] { ("Ann", 100), ("Bo", 300), ("Cy", 200), ("Di", 150), ("Ed", 50) })
        {
            PlayerPrefs.SetInt("playerScore", score);
            Do("type playersName " + name, "click UI SaveUpdatePlayerSTATS");
        }
        Do("frames 1");
        Assert.Equal(new[] { "Bo", "300", "Cy", "200", "Di", "150" },
            new[] { "name0", "score0", "name2", "score2", "name3", "score3" }.Select(Text));
    }

    [Fact]
    public void EmptyNameIsAskedForAndNotSaved()
    {
        PlayerPrefs.SetInt("playerScore", 120);
        // A name of spaces only should show the "Who are you?" error and leave score0 at "0".
        Do("type playersName   ", "click UI SaveUpdatePlayerSTATS", "frames 1");
        Assert.True(Active("error"));
        Assert.Equal("Who are you?", Text("error"));
        Assert.Equal("0", Text("score0"));
    }
}
