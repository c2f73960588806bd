/*
 * On any trigger entry, moves the enemy up to 2 units toward each point whose position matches the
 * entering collider's; Vector3 == allows only a tiny tolerance.
 */
using System.Collections.Generic;
using UnityEngine;

public class collision_enemyTravel : MonoBehaviour {

    public List<Transform> points;
    public ObjRef_level_Two objr2;

   void OnTriggerEnter(Collider y)
    {
        
        for (int i = 0; i < points.Count; i++)
        {
            if (y.transform.position == points[i].position)
            {
                objr2.enemy.transform.position = Vector3.MoveTowards(objr2.enemy.transform.position, points[i].transform.position, 2);
            }

        }


    }


}
