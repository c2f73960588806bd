using UnityEngine;



public class s2envoMove : MonoBehaviour {

	// Update is called once per frame
	void Update () {

        // Turns at 20 degrees per second about the negative local up axis, at any frame rate.
        transform.Rotate(-Vector3.up * Time.deltaTime *20);
    }
}
