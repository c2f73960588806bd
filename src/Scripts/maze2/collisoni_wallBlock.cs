/*
 * Any trigger entry pushes the player 0.5 units back on x and z and 0.01 down, and pushes ballA
 * the same way when the entering object is one.
 */
using System.Collections.Generic;
using UnityEngine;

public class collisoni_wallBlock : MonoBehaviour {

    public ObjRef_level_Two objr2;
    public List<GameObject> p;
    public GameObject one;
	
	void OnTriggerEnter(Collider w)
    {

        objr2.player.transform.position = new Vector3(objr2.player.transform.position.x - 0.5f, objr2.player.transform.position.y - 0.01f, objr2.player.transform.position.z - 0.5f);
        if (w.gameObject == one)
        {
            objr2.ballA.transform.position = new Vector3(objr2.ballA.transform.position.x - 0.5f, objr2.ballA.transform.position.y - 0.01f, objr2.ballA.transform.position.z - 0.5f);
        }


    }

}
