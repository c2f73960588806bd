/*
 * Each frame, moves this mine toward c1; within 10 units of c1 it is deactivated, after first
 * resetting the score and loading scene 4 if the player is within 5 units.
 */
using UnityEngine;

public class mine_Move : MonoBehaviour {

	public GameObject mineStart;
	public GameObject mine;
	public Transform c1;
	public ObjRef_level_Three objr3;

	public UI ui;

	void HitPlayer()
	{
		ui.score = 0;
		ui.UpdateScore ();
		Application.LoadLevel(4);
	}

	void Update () {
		Vector3 tempStartPos = this.transform.position;
		// At 60 fps the factor is about 0.6 × 0.0167 ≈ 0.01, so the mine covers roughly 1% of the
		// remaining way per frame.
		this.transform.position = Vector3.Slerp(tempStartPos, c1.position, Time.deltaTime * 0.6f);
		objr3.player.transform.position = new Vector3(	objr3.player.transform.position.x, 	objr3.player.transform.position.y, objr3.player.transform.position.z);

		if (Vector3.Distance(this.transform.position, c1.position) <= 10)
		{
			if (Vector3.Distance(tempStartPos, objr3.player.transform.position) <= 5)
			{
				HitPlayer();
			}
			mine.SetActive(false);
		}
	}
}
