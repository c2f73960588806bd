/*
 * Switches between four cameras by enabling one and disabling the rest, then aims the enabled one
 * at its target; Start begins on the main camera.
 */
using UnityEngine;

public class cameraLookAt : MonoBehaviour {
    public GameObject objectv;

    public GameObject player;
    public GameObject tWall;
    public GameObject chests;
    public Camera enemyDie;
    public Camera exitOpen;
    public Camera mainCam;
    public Camera rechest;

    // Use this for initialization

    void Start()
    {
        SwitchtoMain();
    }

    public void SwitchCams ()
    {

        exitOpen.enabled = false;
        rechest.enabled = false;
        mainCam.enabled = true;
        // From here on, enemyDie refers to mainCam, so later calls that disable enemyDie disable
        // the main camera too.
        enemyDie = mainCam;
        enemyDie.transform.LookAt(objectv.transform.position);

    }

    public void SwitchtoMain ()
    {

        enemyDie.enabled = false;
        exitOpen.enabled = false;
        rechest.enabled = false;
        // Must come after enemyDie is disabled, because after SwitchCams enemyDie may be the main
        // camera itself.
        mainCam.enabled = true;
        mainCam.transform.LookAt(player.transform.position);

    }

    public void SwitchtoChest()
    {
        
        enemyDie.enabled = false;
        exitOpen.enabled = false;
        mainCam.enabled = false;
        rechest.enabled = true;
        rechest.transform.LookAt(chests.transform.position);


    }
    public void SwitchtoExit ()
    {

        enemyDie.enabled = false;
        exitOpen.enabled = true;
        rechest.enabled = false;
        mainCam.enabled = false;
        exitOpen.transform.LookAt(tWall.transform.position);

    }

}
