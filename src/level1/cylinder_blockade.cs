/*
 * Spins about its up axis at 5 degrees per second. When the player enters, it takes addedAmt off
 * the score and refreshes the score text.
 */
using UnityEngine;

public class cylinder_blockade : MonoBehaviour {
	public ObjRef_level_OnePartB objr1b;
	public UI ui;
	
	// Update is called once per frame
	void Update () {
	    transform.Rotate(transform.up * (Time.deltaTime * 5));
	}

	void OnTriggerEnter (Collider col) {
		if (col.gameObject == objr1b.player){
			ui.MinusScore ();
			ui.UpdateScore ();
		}
	}
}
