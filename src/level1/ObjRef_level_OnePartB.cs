/*
 * Runs the second part of the level. Awake hides the gem panel before any Start runs. Start hides
 * the HUD and tutorial, shows the first panel, carries over the previous level's "playerScore"
 * into ui.score, moves the player to startPoint and spawns a random gem at each spawn point. Each
 * frame, once the score reaches 150, it saves the score under "playerScore" and "gemcount" and
 * loads scene 3 through ShowGems.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

public class ObjRef_level_OnePartB : MonoBehaviour {
    public GameObject player;
    public GameObject startPoint;
    public float timer;
    public GameObject minesEndPoint;
    public List<GameObject> gems;
    public List<GameObject> gemSpawn;
    public List<GameObject> boxTanks;
    public GameObject gemcountpanel;
    public GameObject tut2;
    public GameObject firstpanel;
    public Button startGame;
    public Text gemcounttotal;
    public UI ui;
    public s2envoMove s2m;

    void Awake () {
        gemcountpanel.SetActive(false);
    }
	// Use this for initialization
	void Start () {
        Debug.Log ("Im getting the scene one score now");
        ui.PlayerUI.SetActive(false);
        gemcountpanel.SetActive(false);
        tut2.SetActive(false);
        firstpanel.SetActive(true);
        timer = 0;
        Debug.Log ("grabbing the score from level 1");
        // Loading the stored score makes the two levels share one running total. Arriving with 50
        // from the first level, ten gem pickups at 10 each reach 150.
        ui.score = PlayerPrefs.GetInt("playerScore");
        PlayerPrefs.GetInt("gemcount");
        player.transform.position = startPoint.transform.position;

        foreach (GameObject g in gemSpawn) {
            // The integer Random.Range excludes its upper bound, so it picks indices 0 to Count-1.
            // If gems is empty while gemSpawn is not, the range returns 0 and the list access
            // throws.
            Instantiate(gems[Random.Range(0, gems.Count)], g.transform.position, g.transform.rotation);
        }
    }

    public void NextLevel () {
        tut2.SetActive(false);
        ui.PlayerUI.SetActive(true);  
    }

    public void ShowGems ()
    {
      Application.LoadLevel(3);
    }

    public void OnClickGotothisLevel (int level) {
        gemcountpanel.SetActive(false);
          Application.LoadLevel(level);
    }
    /// <summary>
    /// Attack lowers health by addedAmt and then refreshes the slider.
    /// </summary>
    public void Attack () {
        ui.MinusHeal();
        ui.UpdateHeatlh();
    }
	// Update is called once per frame
	void Update () {
		timer += Time.deltaTime;
		// The check uses >= rather than equality, so a score that jumps past 150 still ends the
		// level.
		if (ui.score >= 150) {
            PlayerPrefs.SetInt("playerScore", ui.score);
            Debug.Log ("gemcount shows");
            PlayerPrefs.SetInt("gemcount", ui.score);
            PlayerPrefs.Save();
			ShowGems();
		}
	}
}
