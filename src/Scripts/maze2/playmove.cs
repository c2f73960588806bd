/*
 * Moves this object with the arrow keys at 10 units per second along its own axes, and turns it
 * with E and R.
 */
using UnityEngine;

public class playmove : MonoBehaviour {

    public GameObject players;

    //can use e as rotating left
    public void Rotating(GameObject playa)
    {
        
            // Scaled by frame time: 90 degrees per second, about 1.5 degrees a frame at 60 fps.
            transform.Rotate(0, -90 * Time.deltaTime, 0);

    }

    //can use r as roating right
    public void RotatingOther(GameObject playa)
    {
       
            transform.Rotate(0, 90 * Time.deltaTime, 0);

    }


    // Update is called once per frame
    void Update () {
        if(Input.GetKey(KeyCode.UpArrow))
       {
            // Up moves along -forward and Down along +forward, so the object travels opposite its
            // forward axis; Left and Right likewise use +right and -right.
            transform.position -= transform.forward * Time.deltaTime * 10;
        }
        if (Input.GetKey(KeyCode.LeftArrow))
       {
            transform.position += transform.right * Time.deltaTime * 10;
        }

        if (Input.GetKey(KeyCode.DownArrow))
        {
            transform.position += transform.forward * Time.deltaTime * 10;
        }
        if (Input.GetKey(KeyCode.RightArrow))
        {
            transform.position -= transform.right * Time.deltaTime * 10;
        }

        if (Input.GetKey(KeyCode.E))
        {
            Rotating(players);
        }
        if(Input.GetKey(KeyCode.R))
        {
            RotatingOther(players);
        }
    }
}
