/*
 * Spins each frame by its up vector taken as Euler degrees.
 */
using UnityEngine;

public class tower_spin : MonoBehaviour {
	void Update () {
		this.transform.Rotate(this.transform.up);

	}
}
