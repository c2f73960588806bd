/*
 * Runs the first level's scene. Start hides the HUD, the lose panel, the coin counter and the
 * tutorial, puts the player at startPoint and spawns one coin at each coinEndPoints transform.
 * Each frame Update advances timer and turns the road sphere; after 25 seconds it pulls foeLight
 * toward the player. Once ui.score equals 50, it stores the score under "playerScore", turns off
 * the playerment component on cenp and shows the coin counter. UI buttons call NextLevel,
 * TurnOnTimer, TurnOffTimer and GotothisLevel to switch HUD states or load scene 2.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

public class ObjRef_level_One : MonoBehaviour {
    public GameObject player;
    public GameObject cenp;
    public GameObject coin;
    public GameObject tree;
    public GameObject tree2;
    public GameObject bush;
    public GameObject treeTop;
    public Light pointLight;
    public Light foeLight;
    public GameObject SphereRoads;
    public GameObject rewardChest;
    public GameObject startPoint;
    public List<GameObject> coinEndPoints;
    public List<GameObject> forest;
    public List<GameObject> forest2;
    public List<GameObject> bushes;
    public List<GameObject> canopy;
    public List<GameObject> golds;
    public float timer;
    public GameObject coinCOunt;
    public GameObject tut1;
    public Button starttheGame;
    public Text totalgold;
    public UI ui;
    public UI_SAVE_HANDLER uish;
	// Use this for initialization
	void Start () {
        ui.PlayerUI.SetActive(false);
        ui.youlosePanel.SetActive(false);
        coinCOunt.SetActive(false);
        tut1.SetActive(false);
        timer = 0;
        Debug.Log ("grabbing the score");
        PlayerPrefs.GetInt("playerScore", 0);
        player.transform.position = startPoint.transform.position;

        // One coin is cloned per end point, placed with that point's position and rotation, so an
        // empty list spawns no coins.
        for (int e = 0; e < coinEndPoints.Count; e++) {
            Instantiate(coin, coinEndPoints[e].transform.position, coinEndPoints[e].transform.rotation);
        }
    }

    public void NextLevel () {
        tut1.SetActive(false);
        ui.PlayerUI.SetActive(true);  
    }

    public void Showcoins ()
    {
        coinCOunt.SetActive(true);
    }
    public void GotothisLevel () {
		Application.LoadLevel(2);
	}

	/// <summary>
	/// TurnOffTimer and TurnOnTimer mirror each other, so after either call exactly one of the
	/// score and timer texts is enabled.
	/// </summary>
	public void TurnOffTimer() {
		ui.ScoreText.enabled = true;
		ui.TimerText.enabled = false;
	}

	public void TurnOnTimer() {
		ui.TimerText.enabled = true;
		ui.ScoreText.enabled = false;	
	}

    public void ActivateEnemy () {
		// MoveTowards moves the light at most 10 units per call, and Update calls this every frame
		// after 25 seconds. The step is not scaled by deltaTime, so the approach speed depends on
		// frame rate.
		foeLight.transform.position = Vector3.MoveTowards(foeLight.transform.position, player.transform.position, 10);
    }
    
	// Update is called once per frame
	void Update () {

        timer += Time.deltaTime;
        // Rotates -0.1 degrees per frame about the local X axis, so the spin speed also depends on
        // frame rate.
        SphereRoads.transform.Rotate(-0.1f, 0, 0, Space.Self);
        
        for ( int i = 0; i < forest.Count; i++) {
            tree.transform.Rotate(transform.forward, -0.5f);
        }
        for ( int x = 0; x < forest2.Count; x++) {
            tree2.transform.Rotate(transform.forward, -0.5f);
        }
        for ( int e = 0; e < bushes.Count; e++) {
            bush.transform.Rotate(transform.right, -0.5f);
        }
        for ( int p = 0; p < canopy.Count; p++) {
            treeTop.transform.Rotate(transform.right, -0.5f);
        }

		if (timer > 25) {
			ActivateEnemy();
		}
        // With UI.addedAmt set to 10, the fifth coin pickup brings the score to 50. This block
        // then repeats every frame while the score stays at exactly 50.
        if (ui.score == 50) {
            Debug.Log("IM FUCKING SAVING HERE");
            PlayerPrefs.SetInt("playerScore", ui.score);
            PlayerPrefs.Save();
            cenp.GetComponent<playerment>().enabled = false;
            Showcoins();
        }
    }
}
