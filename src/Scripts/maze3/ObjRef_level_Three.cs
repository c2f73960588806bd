/*
 * Holds the third level's shared objects and score state. Start restores the saved score, resets
 * ui.time and shows only the tutorial panel. OnClick methods then pass the screen from the
 * tutorial to the first panel, to the player UI, to the escape notice and to the high-score
 * notice. ChangeLightColor counts rings and adds score, and Update writes the score and ring count
 * to PlayerPrefs every frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class ObjRef_level_Three : MonoBehaviour
{
    public GameObject player;
    public UI ui;

    public Light[] beckon = new Light[16];
    public GameObject[] ring = new GameObject[16];
    public Image controls;
    public Image ctrlButton;

    public GameObject tutorialpanel;
    public GameObject firstPanel;
    public GameObject playerui;
    public GameObject escapeNotice;
    public GameObject highscoreNotice;
    public Button tuttofirstpanel;

    public int rings;
    public Text ringtextCount;

    // Use this for initialization
    void Start()
    {

        ui.time = 0;
        // GetInt gives 0 if no score was saved.
        ui.score = PlayerPrefs.GetInt("playerScore");

        tutorialpanel.SetActive(true);
        firstPanel.SetActive(false);
        escapeNotice.SetActive(false);
        playerui.SetActive(false);
        highscoreNotice.SetActive(false);

        controls.enabled = false;
        ctrlButton.enabled = false;
        
        PlayerPrefs.GetInt("ringCount", 0);


    }

    public void ActivateLight(Light on)
    {
        // Enables every light in beckon, whatever light is passed in.
        foreach (Light light in beckon)
        {
            on = light;
            light.enabled = true;

        }
    }

    public void DeactivateLight(Light off)
    {
        off.enabled = false;
    }

    public void ChangeLightColor()
    {

        foreach (Light l in beckon)
        {
            l.color = Color.red;
        }
        // collision_nextLightON also scores after calling this, so each of its trigger entries
        // adds score twice and one ring.
        ui.Score();
        ui.UpdateScore();
        rings = rings + 1;
        ringtextCount.text = "            " + rings;
    }

    public void OnClickTutorialtofirspanel()
    {

        firstPanel.SetActive(true);
        tutorialpanel.SetActive(false);
    }


    public void OnClickFirstpaneltoPLayerUI()
    {

        playerui.SetActive(true);
        firstPanel.SetActive(false);

    }

    public void OnClickShowEscapeNotice()
    {
        escapeNotice.SetActive(true);
        playerui.SetActive(false);
    }

    public void OnClickescapenoticetoHighscore()
    {
        highscoreNotice.SetActive(true);
        escapeNotice.SetActive(false);
    }

    public void NextLevel()
    {
        Application.LoadLevel(0);
    }

    // Update is called once per frame
    void Update()
    {

        PlayerPrefs.SetInt("playerScore", ui.score);
        PlayerPrefs.SetInt("ringcount", rings);
        ringtextCount.text = "            " + rings;
        // Save writes to disk on every frame.
        PlayerPrefs.Save();

        if (Input.GetKeyDown(KeyCode.M))
        {


            // Holding M shows the controls image in place of the button, and releasing M swaps
            // them back.
            controls.enabled = true;
            ctrlButton.enabled = false;
        }


        if (Input.GetKeyUp(KeyCode.M))
        {

            controls.enabled = false;
            ctrlButton.enabled = true;
        }

       



    }
}
