/*
 * Holds the shared score, health and time state, along with the menu and HUD panel references. It
 * also provides the button handlers that the level scripts and UI call. Score and health change by
 * addedAmt, which Start sets to 10. The text and slider only refresh when UpdateScore,
 * UpdateHeatlh or UpdateTime is called, so callers change the value first and then refresh. Panel
 * handlers turn one panel on and another off. SaveUpdatePlayerSTATS merges the stored
 * "playerScore" into a three-place high-score table kept in PlayerPrefs.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public class UI : MonoBehaviour {
    public Text ScoreText;
    public Slider HealthBarText;
    public Text TimerText;

    public Button playButton;
    public Button creditsButton;
    public Button BTMcredit;
    public Button BTMlost;
    public Button BTMhighscore;
    public Button goToGameButton;
    public Button highscorebutton;
    public GameObject mainMenuPanel;
    public GameObject creditsPanel;
    public GameObject highScorePanel;
    public GameObject youlosePanel;
    public GameObject teach;
    public GameObject teach2;
    public GameObject addedlevel1help;
    public GameObject addedlevel2help;
    public GameObject addedlevelREAL2help;
    public GameObject addedlevel3help;
    public GameObject PlayerUI;
    public GameObject inGameInstructPanel;
    public Text doThisDemand;
    public Button gotIt;
    public Button gotIt2;
    public Button inGameGotit;

    public int score;
    public int health;
    public float time;
    public int addedAmt;
    /// <summary>
    /// The phrase itself is the PlayerPrefs key for SaveScore and ReloadSavedScore. It is separate
    /// from the "playerScore" key that the level scripts use.
    /// </summary>
    private string scoreKey = "Your Score is: ";

    public GameObject ctrlbutton;
    public GameObject crtlList;
    public Button controller;
    
    public GameObject buttonStart;

    /*other information panel*/
    public GameObject savescreenPanel;
    public InputField playersName;
    public Text error;
    public int sp1;
    public int sp2;
    public int sp3;
    // Use this for initialization
    void Start () {
        addedAmt = 10;
        time = 0;
        TimerText.enabled = false;
    }

    public void Score () {
        score = score + addedAmt;
    }
    public void MinusScore () {
        score = score - addedAmt;
    }
    public void Heal () {
        health = health + addedAmt;
    }
    public void MinusHeal() {
        health = health - addedAmt;
    }

    /// <summary>
    /// Sets time once to startFrom minus one frame's deltaTime and does not keep counting. For
    /// example, CountDown(10) at 60 fps leaves about 9.983.
    /// </summary>
    public void CountDown (float startFrom){
        time = startFrom;
        time -= Time.deltaTime;
    }
    
    public void UpdateScore () {
           ScoreText.text = "              : " + score;
    }

    public void SaveScore() {
        PlayerPrefs.SetInt (scoreKey, score);
        PlayerPrefs.Save();
    } 
    
    public void ReloadSavedScore () {
        // If nothing is stored under scoreKey, the current score is kept.
        score = PlayerPrefs.GetInt (scoreKey, score); //loading the score on load of a new scene;
        PlayerPrefs.Save();
    }

    /// <summary>
    /// With health 5 and addedAmt 10, the slider is first set to 5 and then to -5, before the
    /// slider's own range applies.
    /// </summary>
    public void UpdateHeatlh () {
        HealthBarText.value = health;

        if (health < addedAmt) {
            HealthBarText.value = HealthBarText.value - addedAmt;
        }
    }

    public void UpdateTime () {
        TimerText.text = "Timer: " + time;
    }
    
    public void OnClickMaintoCredit () {
        creditsPanel.SetActive(true);
        mainMenuPanel.SetActive(false);
    }

    public void OnClickCredittoMain () {
        mainMenuPanel.SetActive(true);
        creditsPanel.SetActive(false);
    }

    public void OnClickMenutoHighScore () {
        highScorePanel.SetActive(true);
        mainMenuPanel.SetActive(false);
    }

    public void OnClickHIghScoretoMainMenu () {
        mainMenuPanel.SetActive(true);
        highScorePanel.SetActive(false);
    }

    public void OnClickMaintoPlay (int level) {
        Application.LoadLevel(level);
    }

    public void OnClickTurnOnTeacher () {
        teach.SetActive (true);
    }
    public void OnClickTeacher () {
        addedlevel1help.SetActive (true);
        teach.SetActive (false);
    }
    public void OnClickTeacherLevel1b () {
        addedlevel2help.SetActive (true);
        teach.SetActive (false);
    }
    public void OnClickTeacherLevel2 () {
        addedlevelREAL2help.SetActive (true);
        teach.SetActive (false);
    }
    public void OnClickTurnOnTeacher2 () {
        teach2.SetActive (true);
    }
    public void OnClickTeacher2 () {
        PlayerUI.SetActive(true);
        teach2.SetActive (false);
    }
    public void Lost (){
        // CountDown(0) leaves time at minus one frame's deltaTime before the lose panel opens.
        CountDown(0);
        youlosePanel.SetActive(true);
    }

    public void OnClickFromLosttoMainMenu () {
        mainMenuPanel.SetActive(true);
        youlosePanel.SetActive(false);
    }
    public void OnClickFromLosttoHighScore () {
        highScorePanel.SetActive(true);
        youlosePanel.SetActive(false);
    }
    public void OnClickReSetGame (int level) {
        Application.LoadLevel(level);
    }
    public void OnClickDisableLosePanel () {
        youlosePanel.SetActive (false);
    }
    /// <summary>
    /// OnClickSlide and OnClickSlideBack are mirror images. One hides the control button and shows
    /// the list at buttonStart; the other hides the list and returns the button to buttonStart.
    /// </summary>
    public void OnClickSlide () {
         ctrlbutton.transform.position = ctrlbutton.transform.position + transform.right * 30;
         ctrlbutton.SetActive (false);
         crtlList.SetActive (true);
         crtlList.transform.position = new Vector3 (buttonStart.transform.position.x, buttonStart.transform.position.y, buttonStart.transform.position.z);
    }
    public void OnClickSlideBack () {
        crtlList.transform.position = crtlList.transform.position + transform.right * 30;
        ctrlbutton.SetActive (true);
        crtlList.SetActive (false);
        ctrlbutton.transform.position = new Vector3 (buttonStart.transform.position.x, buttonStart.transform.position.y, buttonStart.transform.position.z);
    }

    public void SaveUpdatePlayerSTATS () {
         // A name that is blank after trimming shows the error and returns before any score is
         // read or written.
         if (String.IsNullOrEmpty(playersName.text.Trim())) {
                error.text = "Who are you?";
                error.gameObject.SetActive(true);
                return;
            }
        // GetInt returns 0 for a missing key, so on a fresh install every place starts at 0 and
        // any positive score takes first place.
        int playerScore = PlayerPrefs.GetInt("playerScore");
        sp1 = PlayerPrefs.GetInt("highscore1");
        sp2 = PlayerPrefs.GetInt("highscore2");
        sp3 = PlayerPrefs.GetInt("highscore3");
        // Entries shift down so the table stays sorted. With 90/70/40 stored, a score of 80 fails
        // this test and takes the next branch: third becomes 70 with the old second name, and
        // second becomes 80. The comparisons are strict, so a score of 70 falls through to third
        // and replaces 40.
        if (playerScore > sp1) {
            PlayerPrefs.SetString("thirdplace", PlayerPrefs.GetString("secondplace"));
            PlayerPrefs.SetInt("highscore3", sp2);
            PlayerPrefs.SetString("secondplace", PlayerPrefs.GetString("firstplace"));
            PlayerPrefs.SetInt("highscore2", sp1);
            PlayerPrefs.SetString("firstplace", playersName.text.Trim());
            PlayerPrefs.SetInt("highscore1", playerScore);
        } else if (playerScore > sp2) {
            PlayerPrefs.SetString("thirdplace", PlayerPrefs.GetString("secondplace"));
            PlayerPrefs.SetInt("highscore3", sp2);
            PlayerPrefs.SetString("secondplace", playersName.text.Trim());
            PlayerPrefs.SetInt("highscore2", playerScore);
        } else if (playerScore > sp3) {
            PlayerPrefs.SetString("thirdplace", playersName.text.Trim());
            PlayerPrefs.SetInt("highscore3", playerScore);
        }
        // All the branches above write only pending changes; this call commits them, and it also
        // runs when no place changed.
        PlayerPrefs.Save();
    }
}
