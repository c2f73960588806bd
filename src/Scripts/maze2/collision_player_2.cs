/*
 * Adds score when the ballA object collides.
 */
using UnityEngine;

public class collision_player_2 : MonoBehaviour {
    public ObjRef_level_Two objr2;
    public UI ui;

    void OnCollisionEnter(Collision col)
    {
        if(col.gameObject == objr2.ballA)
        {
            ui.Score();
            ui.UpdateScore();

        }

        // Count - 1 needs a non-empty list, or every collision throws here.
        if (col.gameObject == objr2.listofSingleWalls[objr2.listofSingleWalls.Count - 1])
        {
            return;
        }
	}
}
