/*
 * Controls one mine per trigger zone. Start replaces the prefab reference with a scene clone at
 * the start point. When the player enters, the mine turns on, faces the player and Shoot moves it
 * in. When any collider leaves, Reset holds the mine at its start point until the player
 * re-enters. The shared isTriggered flag decides which coroutine runs.
 */
using UnityEngine;
using System.Collections;

public class collsion_mineAttack : MonoBehaviour {
	public ObjRef_level_OnePartB objr1B;
	public GameObject mine;
	public GameObject mineStartPoint;
	public GameObject floor;
	public UI ui;
	bool isTriggered;
	
	void Start () {
		mine = Instantiate (mine, mineStartPoint.transform.position, mineStartPoint.transform.rotation);
	}
	void OnTriggerEnter (Collider other) {
		if (other.gameObject == objr1B.player){
			mine.SetActive (true);
			mine.transform.LookAt(objr1B.player.transform.position);
			isTriggered = true;
			StartCoroutine(Shoot());
		}
	}

	void OnTriggerExit (Collider other) {
		// Clearing the flag first lets Reset's loop run, since it loops only while the flag is
		// false.
		isTriggered = false;
		StartCoroutine (Reset (mine));
	}

	IEnumerator Reset (GameObject m) {
		while(!isTriggered){
			m.transform.position = new Vector3 (mineStartPoint.transform.position.x, mineStartPoint.transform.position.y, mineStartPoint.transform.position.z);
			if (Vector3.Distance (m.transform.position, floor.transform.position) < 3) {
				mine.SetActive (false);
			}
			yield return null;
		}
	}

	IEnumerator Shoot () {
		while (isTriggered) {
			// The mine moves at 10 units per second toward a point 3 units below the player and 3
			// units along -X. The loop ends within 10 units of the player, before the mine reaches
			// that point, which lies about 4.24 units away.
			mine.transform.position = Vector3.MoveTowards(mine.transform.position, new Vector3(objr1B.player.transform.position.x - 3f, objr1B.player.transform.position.y - 3f, objr1B.player.transform.position.z), 10 * Time.deltaTime);
			if (Vector3.Distance (mine.transform.position, objr1B.player.transform.position) <= 10) {
				isTriggered = false; 
			}
			yield return null;
		}
	}
}
