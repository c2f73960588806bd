/*
 * Reacts to collisions: contact hides every ring in loop and turns the lights red, then green
 * while contact lasts, and separation switches them off.
 */
using UnityEngine;
using System.Collections.Generic;

public class player_Recognize_rings : MonoBehaviour {

	public List<GameObject> loop;
	public List<Light> loopLight;

	void OnCollisionEnter( Collision col )
	{
		foreach (GameObject ring in loop) 
		{
			ring.SetActive(false);
		
		}
		foreach (Light lite in loopLight) 
		{
			lite.color = Color.red;
		}
	}

	void OnCollisionStay( Collision col )
	{
		foreach (Light lite in loopLight) 
		{
			lite.color = Color.green;
		}
	}

	void OnCollisionExit(Collision m)
	{
		foreach (Light lite in loopLight) 
		{
			lite.enabled = false;
		}
	}


}
