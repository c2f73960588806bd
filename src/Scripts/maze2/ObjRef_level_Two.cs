/*
 * Sets up the level: hides the play panels, shows the gem count carried over in PlayerPrefs,
 * places player and enemy at their start points and resets ui.time. Three OnClick methods then
 * pass the screen from the gem count to the tutorial, to the first panel and to PlayerUI.
 * DisplayCompleteQuest swaps PlayerUI for the quest-complete panel, and NextLevel loads scene 4.
 * The collision scripts reach the level's objects through this component's public fields.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class ObjRef_level_Two : MonoBehaviour {

    public GameObject player;
    public GameObject enemy;
    public GameObject enemyStart;
    public GameObject treasureWall;
    public GameObject walls;
    public GameObject exitWall;
    public GameObject rewardChest;
    public GameObject breakawayWall;
    public GameObject theDamageBox;
    public Collider ballbox;
    public GameObject startPoint;
    public GameObject endPoint;
    public GameObject ballA;
    public GameObject planker;
    public List<GameObject> listofSpawnPoint;
    public List<GameObject> listofSingleWalls;
    public UI ui;

    public GameObject tutoriallevl2;
    public GameObject questcompleted;
    public GameObject thefirspanel;
    // Use this for initialization
    void Start ()
    {
        ui.PlayerUI.SetActive(false);
        thefirspanel.SetActive(false);
        tutoriallevl2.SetActive(false);
        questcompleted.SetActive(false);
        
        gemCountfromlastlevel.SetActive(true);
        // GetInt returns 0 when no gemcount key was saved, so a fresh start shows 0.
        int gc = PlayerPrefs.GetInt("gemcount");


        Debug.Log("gemcount 1:  " + gc);

        PlayerPrefs.SetInt("gemcount", gc);
        int gemcountcheck= PlayerPrefs.GetInt("gemcount");

        Debug.Log("gemcount 1:  " + gemcountcheck);
        Debug.Log(gem.text);

        gem.text = gemcountcheck.ToString(); 
        enemy.transform.position = enemyStart.transform.position; //places the enemy at the start point.	
        player.transform.position = startPoint.transform.position; //places the player at the start point
        // Replaces any collider assigned in the Inspector with the one on this object, or with
        // null if it has none.
        ballbox = GetComponent<Collider>();

        ui.time = 0;

}

    // Opens the WALL so the player can get through and search throughout the level
    public void OpenWall()
    {
        Vector3 wall = treasureWall.transform.position; //accesses the wall and position so it can be opened.
        // Vector3 is a struct, so the copy is changed and then assigned back; only y moves, and x
        // and z stay.
        wall.y = 25; //how high the wall is
        treasureWall.transform.position = wall;
    }

    public GameObject gemCountfromlastlevel;
    public Button fromgemcounttoTutorial;
    public Button endofGame;
    public Button gotoGame;
    public Button gotoTut;
    public Text gem;


    /// ///////GOTO TUTORIAL PANALL FUNCTIONS/////////

    public void OnClickgemcounttoTutorial()
    {
        tutoriallevl2.SetActive(true);
        gemCountfromlastlevel.SetActive(false);
    }

    public void OnClickTurnOfftutorial()
    {
        tutoriallevl2.SetActive(false);
        thefirspanel.SetActive(true);
    }

    public void OnClickgototutorialPanel()
    {

        thefirspanel.SetActive(false);
        ui.PlayerUI.SetActive(true);

    }

    public void DisplayCompleteQuest()
    {
        ui.PlayerUI.SetActive(false);
        questcompleted.SetActive(true);
    }

    public void NextLevel()
    {
        Application.LoadLevel(4);
    }

    // Update is called once per frame
    void Update ()
    {
        // Re-read every frame, so gem changes saved by other scripts show at once.
        gem.text = PlayerPrefs.GetInt("gemcount").ToString();


    // Unity's == treats a destroyed object as null, so this call repeats every frame while teach
    // is missing or destroyed.
    if (ui.teach == null)
        {
        ui.OnClickTeacher();
        }

        if (ui.teach2 == null)
        {
            ui.OnClickTeacher2();
        }

    }
}
