/*
 * Lets the two mines move only while the player is inside this trigger. Start disables their
 * mine_Move and mine_Move1 components, entry enables both, and exit disables them again.
 */
using UnityEngine;
using UnityEngine.UI;

public class collsion_minemove_version : MonoBehaviour {

    public ObjRef_level_Three objr3;
    public UI ui;
    public GameObject mine;
    public GameObject mine1;

    public Collider trg;
	// Use this for initialization
	void Start () {

        // Both objects must carry these components, or GetComponent returns null and the access
        // throws.
        mine.GetComponent<mine_Move>().enabled = false;
        mine1.GetComponent<mine_Move1>().enabled = false;
	}

    //use for red light

    void OnTriggerEnter(Collider col)
    {
        if (col.gameObject == objr3.player)
        {

            mine.GetComponent<mine_Move>().enabled = true;
            mine1.GetComponent<mine_Move1>().enabled = true;


        }
    }

    //use for green light
    void OnTriggerExit(Collider col)
    {
        if (col.gameObject == objr3.player)
        {

            mine.GetComponent<mine_Move>().enabled = false;
            mine1.GetComponent<mine_Move1>().enabled = false;
           

        }

        
    }
}
