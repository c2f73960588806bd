/*
 * Reads keys each frame to move and turn the player along this object's axes, and shows a UI slide
 * while M is held.
 */
using UnityEngine;

public class playerment3 : MonoBehaviour {

	public ObjRef_level_Three objr3;
	public GameObject player;
	public UI ui;
	private	float regSpeed = 50;
	private float fasterSpeed = 80;
	
	void Update () {
		
		//Framåt
		if(Input.GetKey(KeyCode.Space))
		{
			player.transform.position += this.transform.forward*Time.deltaTime*regSpeed;
		}
		//Upp
		if(Input.GetKey(KeyCode.UpArrow))
		{
			player.transform.position += this.transform.up*Time.deltaTime*regSpeed;
		}
		//Ner
		if(Input.GetKey(KeyCode.DownArrow))
		{
			player.transform.position -= this.transform.up*Time.deltaTime*regSpeed;
		}
		//Vänster
		if(Input.GetKey(KeyCode.LeftArrow))
		{
			// Adds this object's up vector, scaled to 80 degrees per second, to the Euler angles;
			// this is a pure yaw only when that vector is world up.
			player.transform.eulerAngles -= this.transform.up*Time.deltaTime*fasterSpeed;
		}
		//Höger
		if(Input.GetKey(KeyCode.RightArrow))
		{
			player.transform.eulerAngles += this.transform.up*Time.deltaTime*fasterSpeed;
		}
		
		//Boost
		if(Input.GetKey(KeyCode.RightShift)||Input.GetKey(KeyCode.LeftShift))
		{
			// Stacks with Space: holding both gives 50 + 80 = 130 units per second.
			player.transform.position += this.transform.forward*Time.deltaTime*fasterSpeed;
		}

		if(Input.GetKeyDown (KeyCode.M))
		{
			// Key down opens and key release closes, so the slide stays open only while M is held.
			ui.OnClickSlide ();
		} 
		
		if (Input.GetKeyUp (KeyCode.M)) 
		{
			ui.OnClickSlideBack ();
		}
	}
}
