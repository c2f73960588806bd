/*
 * Sets the rotation of any collider entering this trigger to (rotationX, 0, 0), which clears its Y
 * and Z rotation.
 */
using UnityEngine;

public class collision_turn_stage2 : MonoBehaviour {
	public GameObject other;
	public ObjRef_level_OnePartB objr1B;
	public float rotationX;
	void OnTriggerEnter (Collider other) {
		Debug.Log("Asda");
		// The parameter named other hides the field of the same name, so this acts on the entering
		// collider.
		other.transform.eulerAngles = new Vector3(rotationX, 0.0f, 0.0f);
	}
}
