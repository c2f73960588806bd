/*
 * When the player enters, shows the escape notice and hides the player UI.
 */
using UnityEngine;
using UnityEngine.UI;

public class gotoescapepanel : MonoBehaviour {

    public ObjRef_level_Three objr3;

    void OnTriggerEnter(Collider col)
    {
        if (col.gameObject == objr3.player)
        {
            objr3.OnClickShowEscapeNotice();
        }
    }
}
