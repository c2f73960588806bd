/*
 * Sends any collider entering this trigger to the fixed point (0, 711.5, 0).
 */
using UnityEngine;

public class collision_Sides : MonoBehaviour {

	void OnTriggerEnter (Collider c) {
		c.transform.position = new Vector3(0,711.5f,0);
	}

}
