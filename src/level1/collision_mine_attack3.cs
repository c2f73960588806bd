/*
 * Controls one mine per trigger zone. Start replaces the prefab reference with a scene clone at
 * the start point, so all later calls act on that instance. When the player enters, the mine turns
 * on, faces the player and Shoot moves it in. When any collider leaves, Reset holds the mine at
 * its start point until the player re-enters. The shared isTriggered flag decides which coroutine
 * keeps running.
 */
using UnityEngine;
using System.Collections;

public class collision_mine_attack3 : MonoBehaviour {
	public ObjRef_level_OnePartB objr1B;
	public GameObject mine3;
	public GameObject mineStartPoint3;
	public GameObject floor;
	public UI ui;
	bool isTriggered;

	void Start () {
		mine3 = Instantiate (mine3, mineStartPoint3.transform.position, mineStartPoint3.transform.rotation);
	}
	void OnTriggerEnter (Collider other) {
		if (other.gameObject == objr1B.player){
			Debug.Log ("trigger entered");
			mine3.SetActive (true);
			mine3.transform.LookAt(objr1B.player.transform.position);
			isTriggered = true;
			StartCoroutine(Shoot());
		}
	}

	void OnTriggerExit (Collider other) {
		Debug.Log ("exiting trigger");
		// The flag must be cleared before Reset starts, because Reset loops only while it is
		// false; otherwise it would exit at once.
		isTriggered = false;
		StartCoroutine (Reset (mine3));
	}

	IEnumerator Reset (GameObject m) {
		while(!isTriggered){
			m.transform.position = new Vector3 (mineStartPoint3.transform.position.x, mineStartPoint3.transform.position.y, mineStartPoint3.transform.position.z);
			// The mine is hidden only when its start point lies within 3 units of the floor.
			if (Vector3.Distance (m.transform.position, floor.transform.position) < 3) {
				mine3.SetActive (false);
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
			mine3.transform.position = Vector3.MoveTowards(mine3.transform.position, new Vector3(objr1B.player.transform.position.x - 3f, objr1B.player.transform.position.y - 3f, objr1B.player.transform.position.z), 10 * Time.deltaTime);
			// The offset is about 4.24 units long, which is less than 10, so the chase stops
			// before the mine reaches its target point.
			if (Vector3.Distance (mine3.transform.position, objr1B.player.transform.position) <= 10) {
				isTriggered = false; 
			}
			yield return null;
		}
	}
}
