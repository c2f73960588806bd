/*
 * When prey enters this trigger, the display switches to the timer and ui.time is set to 10 minus
 * one frame, then shown. Every frame, Update adds deltaTime to ui.time.
 */
using UnityEngine;

public class collision_enemy : MonoBehaviour {
	public ObjRef_level_One objr1;
	public GameObject prey;
	public UI ui;
	 void Start() {
		 ui.time = 0;
	}
	void OnTriggerEnter (Collider a) {
			if (a.gameObject == prey) {
				objr1.TurnOnTimer();
 				ui.CountDown(10);
				ui.UpdateTime();
			}
	}
	void Update () {
        ui.time += Time.deltaTime;
		
		// The game-over branch compares ui.time against exactly 0.
		if (ui.time == 0) {
			// GAME OVER
			objr1.TurnOffTimer();
			ui.UpdateScore();
			ui.Lost();
		}
	}
}
