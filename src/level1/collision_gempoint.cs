/*
 * On any collider entering, adds addedAmt to the score, refreshes the score text and copies the
 * total into gemcounttotal.
 */
using UnityEngine;

public class collision_gempoint : MonoBehaviour {

	public ObjRef_level_OnePartB objr1B;
	public UI ui;
	void OnTriggerEnter (Collider col) {
             ui.Score();
             ui.UpdateScore();
			 objr1B.gemcounttotal.text = ui.score.ToString();
    }
}
