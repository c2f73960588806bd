/*
 * Moves the object with the arrow keys, Space and Left Shift in one of two modes picked by
 * isForward, and flips the mode whenever the shared objr1B.timer reaches 30 seconds. Update adds
 * frame time to that timer, and stage2_activate adds to the same timer, so with both running the
 * mode flips every 15 seconds. The two mode blocks are separate ifs, not if/else, so a flip made
 * in the first block lets the second run in the same frame; resetting the timer to 0 stops it from
 * flipping straight back.
 */
using UnityEngine;
using UnityEngine.UI;

public class playerment_stage2 : MonoBehaviour {

    public ObjRef_level_OnePartB objr1B;
    public UI ui;

    public bool isForward = true;
    
    // Update is called once per frame
    void Update () {
        Debug.Log("going frowrd");
        objr1B.timer += Time.deltaTime;

        if (isForward == false)

        {
            if (Input.GetKey(KeyCode.UpArrow))
            {
                // Scaled by frame time, so holding Up covers 20 units per second along the facing.
                gameObject.transform.position += transform.forward * Time.deltaTime * 20;
            }
            if (Input.GetKey(KeyCode.LeftArrow))
            {
                gameObject.transform.position += transform.forward * Time.deltaTime * 4;
                gameObject.transform.Rotate(-transform.up * Time.deltaTime * 8);
            }
            if (Input.GetKey(KeyCode.RightArrow))
            {
                gameObject.transform.position += transform.forward * Time.deltaTime * 4;
                gameObject.transform.Rotate(transform.up * Time.deltaTime * 8);
            }
           
            if (Input.GetKeyDown(KeyCode.Space))
            {
                // Space lifts the object 7 units at once on press, and the release lowers it by
                // the same 7, so a full press leaves the height unchanged.
                gameObject.transform.position += transform.up * 7;
            }
            if (Input.GetKeyUp(KeyCode.Space))
            {
                gameObject.transform.position -= transform.up * 7;
            }
            
            if (Input.GetKeyDown(KeyCode.LeftShift))
            {
                // GetKeyDown is true for one frame only, so this is a single nudge of 20 × frame
                // time, about 0.33 units at 60 fps.
                gameObject.transform.position += transform.forward * Time.deltaTime * 20;
            }
            if(objr1B.timer >= 30)
            {
                isForward = true;
                objr1B.timer = 0;
            }
        }

        if (isForward == true)
        {
            Debug.Log("going backward");
            if (Input.GetKey(KeyCode.UpArrow))
            {
                gameObject.transform.position += -transform.forward * Time.deltaTime * 10;
            }
            if (Input.GetKey(KeyCode.LeftArrow))
            {
                gameObject.transform.position += transform.forward * Time.deltaTime * 4;
                gameObject.transform.Rotate(-transform.up * Time.deltaTime * 8);
            }
            if (Input.GetKey(KeyCode.RightArrow))
            {
                gameObject.transform.position += transform.forward * Time.deltaTime * 4;
                gameObject.transform.Rotate(transform.up * Time.deltaTime * 8);
            }
            if (Input.GetKeyDown(KeyCode.DownArrow))
            {
                // Holding Down drops the object 1 unit, and releasing raises it back.
                gameObject.transform.position -= transform.up;
            }
            if (Input.GetKeyUp(KeyCode.DownArrow))
            {
                gameObject.transform.position += transform.up;
            }

            if (Input.GetKeyDown(KeyCode.Space))
            {
                gameObject.transform.position += transform.up * 7;
            }
            if (Input.GetKeyUp(KeyCode.Space))
            {
                gameObject.transform.position -= transform.up * 7;
            }

            if (Input.GetKeyDown(KeyCode.LeftShift))
            {
                // A one-frame burst of 400 × frame time, about 6.7 units backward at 60 fps.
                gameObject.transform.position += -transform.forward * Time.deltaTime * 400;

            }
            if(objr1B.timer  >= 30)
            {
                isForward = false;
                objr1B.timer = 0;
            }
        }




    }
}
