/*
 * Any collider entering switches to the chest camera, and leaving returns to the main camera.
 */
using UnityEngine;

public class collision_camLookAtChest : MonoBehaviour {
    public cameraLookAt camLook;

    void OnTriggerEnter(Collider col)
    {
        camLook.SwitchtoChest();
    }

    void OnTriggerExit(Collider col)
    {
        camLook.SwitchtoMain();
    }
}
