/*
 * Any trigger entry switches to the exit camera, enables dte.cl and sets the treasure wall's y to
 * -500 × deltaTime. In physics callbacks deltaTime is the fixed step, so at the default 0.02 that
 * gives -10.
 */
using UnityEngine;

public class collision_treasureWall : MonoBehaviour {
    public ObjRef_level_Two objr2;
    public collsion_DroptheEnemy dte;
    public cameraLookAt camLook;

    void OnTriggerEnter(Collider other)
    {
        camLook.SwitchtoExit();
        Vector3 wv = objr2.treasureWall.transform.position;
        wv.y = 2000 * Time.deltaTime * (-0.25f);
        objr2.treasureWall.transform.position = wv;
        dte.cl.enabled = true;
    }
}
