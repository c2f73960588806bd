/*
 * Any collider entering this trigger loads scene 4 through ObjRef_level_Two.
 */
using UnityEngine;


public class collision_exit : MonoBehaviour {

    public ObjRef_level_Two objr2;

    void OnTriggerEnter(Collider e)

    {
        objr2.NextLevel();

    }

}
