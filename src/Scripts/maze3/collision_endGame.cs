/*
 * Each frame moves the mine up to 5 units toward hp, unscaled by time. When hp's collider enters,
 * the mine steps up to 5 units toward the player instead.
 */
using UnityEngine;

public class collision_endGame : MonoBehaviour {

    public Transform mine;
    public ObjRef_level_Three objr3;
    public Transform hp;
    float speed = 5f;

    void OnTriggerEnter(Collider col)
    {
        if (col == hp.GetComponent<Collider>())
        {
            mine.position = Vector3.MoveTowards(mine.position, objr3.player.transform.position, speed);
        }
    }

    void Update()
    {
        if (mine.position != hp.position)
        {
            mine.position = Vector3.MoveTowards(mine.position, hp.position, speed);
        }
    }
}
