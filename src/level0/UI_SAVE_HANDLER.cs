/*
 * Handles the save-screen buttons. The resume handlers load scenes 1 to 4 by build index, and
 * OnClickSavetoMain loads scene 0. OnClickAddName swaps the main save panel for the name-entry
 * panel, and OnClickSavetoHighScore only hides the main save panel.
 */
using UnityEngine;
using UnityEngine.UI;

public class UI_SAVE_HANDLER : MonoBehaviour {
	public GameObject mainSavePanel;
	public GameObject highscorePanel;
	public GameObject newNamePanel;
	public int p1;
	public int p2;
	public int p3;
	public UI ui;
	// Use this for initialization
	void Start () {
	}

	public void OnClickResumeGametoLevel1 (){
		Application.LoadLevel (1);
	}

	public void OnClickResumeGametoLevel1B () {
		Application.LoadLevel (2);
	}

	public void OnClickResumeGametoLevel2 () {
		Application.LoadLevel (3);
	}
	public void OnClickResumeGametoLevel3 () {
		Application.LoadLevel (4);
	}
	public void OnClickSavetoMain ()
	{
		Application.LoadLevel (0);
	}
	public void OnClickAddName () {
		newNamePanel.SetActive (true);
		mainSavePanel.SetActive (false);
	}
	public void OnClickSavetoHighScore ()
	{
		mainSavePanel.SetActive (false);
	}




}
