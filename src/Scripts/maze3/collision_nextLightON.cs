/*
 * Start turns off the nextBeckon lights. Any trigger entry turns on nl, counts a ring through
 * ChangeLightColor and adds score again.
 */
using UnityEngine;

public class collision_nextLightON : MonoBehaviour {


    public ObjRef_level_Three objr3;
    public UI ui;
    public Light nl;

    public Light[] nextBeckon = new Light[3];


    // Use this for initialization
    void Start () {
	
        foreach (Light light in nextBeckon)
        {
            light.enabled = false;
        }

	}

    void OnTriggerEnter(Collider col)
    {
        nl.enabled = true;
        objr3.ChangeLightColor();
        ui.Score();
        ui.UpdateScore();
    }

}
