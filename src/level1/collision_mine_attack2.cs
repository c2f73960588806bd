/*
 * Controls one mine per trigger zone. Start replaces the prefab reference with a scene clone at
 * the start point, so all later calls act on that instance. When the player enters, the mine turns
 * on, faces the player and Shoot moves it in. When any collider leaves, Reset holds the mine at
 * its start point until the player re-enters. The shared isTriggered flag decides which coroutine
 * keeps running.
 */
using UnityEngine;
using System.Collections;

public class collision_mine_attack2 : MonoBehaviour {
	public ObjRef_level_OnePartB objr1B;
	public GameObject mine2;
	public GameObject mineStartPoint2;
	public GameObject floor;
	public UI ui;
	bool isTriggered;

	void Start () {
		mine2 = Instantiate (mine2, mineStartPoint2.transform.position, mineStartPoint2.transform.rotation);
	}
	void OnTriggerEnter (Collider other) {
		if (other.gameObject == objr1B.player){
			Debug.Log ("trigger entered");
			mine2.SetActive (true);
			mine2.transform.LookAt(objr1B.player.transform.position);
			isTriggered = true;
			StartCoroutine(Shoot());
		}
	}

	void OnTriggerExit (Collider other) {
		Debug.Log ("exiting trigger");
		// The flag must be cleared before Reset starts, because Reset loops only while it is
		// false; otherwise it would exit at once.
		isTriggered = false;
		StartCoroutine (Reset (mine2));
	}

	IEnumerator Reset (GameObject m) {
		while(!isTriggered){
			m.transform.position = new Vector3 (mineStartPoint2.transform.position.x, mineStartPoint2.transform.position.y, mineStartPoint2.transform.position.z);
			// The mine is hidden only when its start point lies within 3 units of the floor.
			if (Vector3.Distance (m.transform.position, floor.transform.position) < 3) {
				mine2.SetActive (false);
			}
			yield return null;
		}
	}

	IEnumerator Shoot () {
		Debug.Log ("shooting has been called");
		while (isTriggered) {
			Debug.Log ("Moving the mine towards the object");
			// The target is offset by (-3, -3, 0) from the player, and the mine moves toward it at
			// 10 units per second.
			mine2.transform.position = Vector3.MoveTowards(mine2.transform.position, new Vector3(objr1B.player.transform.position.x - 3f, objr1B.player.transform.position.y - 3f, objr1B.player.transform.position.z), 10 * Time.deltaTime);
			// The offset is about 4.24 units long, which is less than 10, so the chase stops
			// before the mine reaches its target point.
			if (Vector3.Distance (mine2.transform.position, objr1B.player.transform.position) <= 10) {
				isTriggered = false; 
			}
			yield return null;
		}
	}
}
