/*
 * Any collider entering this trigger adds addedAmt to the score and refreshes its text.
 */
using UnityEngine;

public class collision_mineFallIntoFloor : MonoBehaviour {
	public collsion_mineAttack cma;
	public UI ui;

	void OnTriggerEnter (Collider other) {
		ui.Score ();
		ui.UpdateScore ();
	}
}
