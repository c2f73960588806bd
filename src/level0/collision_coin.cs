/*
 * On any collider entering, adds addedAmt to the shared score, refreshes the score text and copies
 * the total into totalgold.
 */
using UnityEngine;

public class collision_coin : MonoBehaviour {
	public ObjRef_level_One objr1;
	public UI ui;
	void OnTriggerEnter (Collider p) {
             ui.Score();
             ui.UpdateScore();
			 objr1.totalgold.text = ui.score.ToString();
    }
}
