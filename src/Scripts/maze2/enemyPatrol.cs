/*
 * After 5 seconds, walks the level's enemy through the waypoints in a loop.
 */
using UnityEngine;

public class enemyPatrol : MonoBehaviour
{

    public ObjRef_level_Two objr2;

    public Transform[] waypoint;
    public float patrolSpeed = 0.5f;
    private int cur = 0;

    private float time;

    // Use this for initialization
    void Start()
    {
        time = 0;
    }

    // Update is called once per frame
    void Update()
    {

        time += Time.deltaTime;

        if (time >= 5)
        {
            if (objr2.enemy.transform.position != waypoint[cur].position)
            {
                // patrolSpeed is units per frame: 0.5 at 60 fps is 30 units per second.
                // MoveTowards never overshoots, so the exact match is reached.
                objr2.enemy.transform.position = Vector3.MoveTowards(objr2.enemy.transform.position, waypoint[cur].position, patrolSpeed);
            }
            else
            {
                // With 4 waypoints, 3 + 1 wraps to 0.
                cur = (cur + 1) % waypoint.Length;
            }
        }

    }
}
