/*
 * When object o collides, adds score, hides the reward chest and shows the quest-complete panel
 * through ObjRef_level_Two.
 */
using UnityEngine;

public class collision_Treasure : MonoBehaviour {

    public ObjRef_level_Two objr2;
    public GameObject o; //object for collision
    public UI ui;


    void OnCollisionEnter(Collision col)
    {
        if (col.gameObject == o)
        {
            ui.Score();
            ui.UpdateScore();
            objr2.rewardChest.SetActive(false);
            objr2.DisplayCompleteQuest();

        }
    }
}
