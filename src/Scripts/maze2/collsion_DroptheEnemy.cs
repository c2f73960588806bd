/*
 * Plays the enemy drop on F. Pressing F aims the main camera at its target and moves the planker
 * to (0, 0, 40). Releasing F hides the enemy, returns to the main camera, destroys the kill-view
 * collider, swaps the box key image and raises the treasure-wall trigger to height 5. M returns to
 * the main camera. This works anywhere in the level and repeats on every press.
 */
using UnityEngine;

using UnityEngine.UI;

public class collsion_DroptheEnemy : MonoBehaviour {

    public ObjRef_level_Two objr2;
    public enemyPatrol ep;
    public Light cl;
    public GameObject twalltrig;
    public GameObject colliderKillview;
    public cameraLookAt camLook;

    //Key Change
    public Image boxOn;
    public Image boxOff;

    void Start()
    {
        // Stays off until collision_treasureWall enables it.
        cl.enabled = false;
        boxOn.enabled = true;
        boxOff.enabled = false;
    }

    // Update is called once per frame
    void Update()
    {

        if (Input.GetKeyDown(KeyCode.F))
        {
            camLook.SwitchCams();

            objr2.planker.transform.position = new Vector3(0, 0, 40);


        }

        if (Input.GetKeyUp(KeyCode.F))
        {
            objr2.enemy.SetActive(false);

            camLook.SwitchtoMain();
            Destroy(colliderKillview);
            boxOff.enabled = true;
            boxOn.enabled = false;

            Vector3 wt = twalltrig.transform.position;

            wt.y = 5f;

            twalltrig.transform.position = wt;
        }

        if (Input.GetKeyDown(KeyCode.M))
        {
            camLook.SwitchtoMain();
        }
    }
}
