/*
 * Reads keyboard input each frame. W or Up rotates the object about transform.right at 20 degrees
 * per second, S or Down rotates the other way at 10, and either Shift key rotates forward at 50. A
 * or Left and D or Right move it sideways along transform.right at 20 units per second. The first
 * level disables this component on cenp once the score reaches 50.
 */
using UnityEngine;
using UnityEngine.UI;

public class playerment : MonoBehaviour {
	public ObjRef_level_One objr1;

	// Update is called once per frame
	void Update () {
		// Each key is checked separately, so holding several keys applies all their effects in the
		// same frame.
		if ((Input.GetKey(KeyCode.W)) || (Input.GetKey(KeyCode.UpArrow))) {
			gameObject.transform.Rotate(transform.right * Time.deltaTime * 20);
		}
		if ((Input.GetKey(KeyCode.A)) || (Input.GetKey(KeyCode.LeftArrow))) {
			gameObject.transform.position = gameObject.transform.position - transform.right * Time.deltaTime * 20;
		}
		if ((Input.GetKey(KeyCode.S)) || (Input.GetKey(KeyCode.DownArrow))) {
			gameObject.transform.Rotate(-transform.right * Time.deltaTime * 10);
		}
		if ((Input.GetKey(KeyCode.D))  || (Input.GetKey(KeyCode.RightArrow))) {
			gameObject.transform.position = gameObject.transform.position + transform.right * Time.deltaTime * 20;
			}
		if ((Input.GetKey(KeyCode.LeftShift))  || (Input.GetKey(KeyCode.RightShift))) {
			gameObject.transform.Rotate(transform.right * Time.deltaTime * 50);
		}
	}
}
