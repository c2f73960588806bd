/*
 * When the mine enters this trigger, it is sent back to mineStart's position; other colliders are
 * ignored.
 */
using UnityEngine;

public class collsion_cubeLocation : MonoBehaviour {

    public ObjRef_level_Three objr3;
    public GameObject mine;
    public GameObject mineStart;
    
    void OnTriggerEnter(Collider col)
    {

        if (col.gameObject == mine)
        {
            mine.transform.position = new Vector3(mineStart.transform.position.x, mineStart.transform.position.y, mineStart.transform.position.z);
        }
    }
}
