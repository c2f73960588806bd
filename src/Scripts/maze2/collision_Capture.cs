/*
 * When object d enters this trigger, d is moved to (38, 4, 16) with its rotation frozen, and dwall
 * is moved and dropped under gravity. The key image then switches from on to off, both ewalls are
 * hidden, killview is raised to height 4 and score is added. Other colliders do nothing, and each
 * new entry by d repeats all of it.
 */
using UnityEngine;
using UnityEngine.UI;

public class collision_Capture : MonoBehaviour {
    public GameObject d;
    public GameObject dwall;
    public GameObject ewall1;
    public GameObject ewall2;
    public GameObject killview;

    public ObjRef_level_Two objr2;
    public UI ui;
    //KEY CHANGE
    public Image bOn;
    public Image bOff;
    public Image boxOn;
    public Image boxOff;
    // Use this for initialization
    void Start () {
        bOn.enabled = true;
        bOff.enabled = false;
        boxOn.enabled = true;
        boxOff.enabled = false;

    }

    void OnTriggerEnter(Collider a)
    {

            if (a.gameObject == d)
            {

                Vector3 dp = d.transform.position;

                dp.x = 38f;
                dp.y = 4f;
                dp.z = 16f;
                d.transform.position = dp;

                //freezes the rotation, but still gravity
                d.GetComponent<Rigidbody>().freezeRotation = true;

                Vector3 dv = dwall.transform.position;

                dv.x = 45f;
                dv.y = 4f;
                dv.z = 14f;
                dwall.transform.position = dv;
                // Gravity turns on only after the move, so dwall falls from (45, 4, 14); dwall
                // needs a Rigidbody, as d does, or the access throws.
                dwall.GetComponent<Rigidbody>().useGravity = true;


                //key change
                bOn.enabled = false;
                bOff.enabled = true;
                ewall1.SetActive(false);
                ewall2.SetActive(false);

            //present of the killview 
            Vector3 kd = killview.transform.position;
            // Only y changes; killview keeps its x and z.
            kd.y = 4f;
            killview.transform.position = kd;
            ui.Score();
            ui.UpdateScore();
        }
    }



}
