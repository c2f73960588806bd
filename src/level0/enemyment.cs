using UnityEngine;

public class enemyment : MonoBehaviour {

	public ObjRef_level_One objr1;
	public UI ui;
	float eSpeed = 0.5f;
	// Use this for initialization
	void Start () {
		ui.time = 0;
	}
	
	// Update is called once per frame
	void Update () {
		ui.time += Time.deltaTime;
		// ui.time is shared with collision_enemy, which also adds deltaTime to it. Reaching 60
		// reloads scene 1 in the same frame.
		if (ui.time >= 60) {
			gameObject.transform.Rotate(transform.right * Time.deltaTime * 10);
			gameObject.transform.position = Vector3.MoveTowards(gameObject.transform.position, objr1.player.transform.position, eSpeed); 
			Application.LoadLevel(1);
		}
	}
}
