/*
 * When the player enters, sets its Rigidbody constraints to exactly frozen x and z position,
 * replacing any earlier constraints.
 */
using UnityEngine;

public class trigger_Walls : MonoBehaviour {


    public ObjRef_level_Two objr2;

    void OnTriggerEnter(Collider col)
    {
        if (col.gameObject == objr2.player)
        {
            objr2.player.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezePositionX;
            objr2.player.GetComponent<Rigidbody>().constraints |= RigidbodyConstraints.FreezePositionZ;
        }

    }

}
