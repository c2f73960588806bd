/*
 * While the player stays inside, shows the teach2 prompt on every physics step. An F press seen
 * during a step calls SwitchCams, adds score and hides the prompt.
 */
using UnityEngine;

public class collision_enemykillview : MonoBehaviour {

    public ObjRef_level_Two objr2;
    public cameraLookAt camLook;
    public UI ui;

    void OnTriggerStay(Collider col)
    {

        if (col.gameObject == objr2.player)

        {
            
            ui.teach2.SetActive(true);

            if (Input.GetKeyDown(KeyCode.F))
            
            {
                 camLook.SwitchCams();

                ui.Score();
                ui.UpdateScore();
                ui.teach2.SetActive(false);
                      
            }

        }
    }

    void OnTriggerExit(Collider col)
    {


    }


}
