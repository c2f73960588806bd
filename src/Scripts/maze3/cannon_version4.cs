using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// While the player is in the trigger, the tower stops spinning and the mine is reset to mineStart
/// every 5 seconds.
/// </summary>
public class cannon_version4 : MonoBehaviour {
    public Transform mineStart;
    //instacne of the mine prefab
    public GameObject mine;
    public GameObject tower;

    public ObjRef_level_Three objr3;
    public UI ui;

    //checking if the game object was inside of the trigger
    private bool withinTrigger;

    //checking if an attack is already waiting
    private bool attacking;

    private float time;

	// Use this for initialization
	void Start () {
        time = 0f;
        withinTrigger = false;
	}

    void OnTriggerEnter(Collider col)
    {


        time += Time.deltaTime;
        if (col.gameObject == objr3.player)
        {
            //when the gameobject is there the function executes
            withinTrigger = true;
            tower.GetComponent<tower_spin>().enabled = false;
        }
        

    }

    void OnTriggerStay(Collider col)
    {
        // attacking stops a new coroutine from starting on every physics step while one is
        // waiting.
        if (col.gameObject == objr3.player && !attacking)
        {

            StartCoroutine(Attack());
        }
    }

    void OnTriggerExit(Collider col)
    {
        if (col.gameObject == objr3.player)
        {
            //when the game object is not in the trigger 
            withinTrigger = false;
            tower.GetComponent<tower_spin>().enabled = true;
        }

    }

    IEnumerator Attack()
    {
        attacking = true;
        yield return new WaitForSeconds(5);
        // Checked after the wait, so a player who left during the 5 seconds gets no mine.
        if (withinTrigger == true)
        {
            mine.transform.position = new Vector3(mineStart.transform.position.x, mineStart.transform.position.y, mineStart.transform.position.z);
           
            
        }
        // Cleared even when no mine fired, so the next stay can start a new wait.
        attacking = false;
    }
}
