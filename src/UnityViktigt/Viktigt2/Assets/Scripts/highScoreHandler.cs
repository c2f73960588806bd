/*
 * Every frame, copies three name and score pairs from PlayerPrefs into six Text fields; keys never
 * saved show their defaults, and score0 reads "highscore1".
 */
using UnityEngine;
using UnityEngine.UI;



public class highScoreHandler : MonoBehaviour {
	public Text name0;
	public Text score0;
	public Text name2;
	public Text score2;
	public Text name3;
	public Text score3;
	public UI ui;
	
	void Update () 
	{
		name0.text = PlayerPrefs.GetString ("firstplace");
		score0.text = PlayerPrefs.GetInt ("highscore1").ToString();
		name2.text = PlayerPrefs.GetString ("secondplace");
		score2.text = PlayerPrefs.GetInt ("highscore2").ToString();
		name3.text = PlayerPrefs.GetString ("thirdplace");
		score3.text = PlayerPrefs.GetInt ("highscore3").ToString();
	}


	
}
