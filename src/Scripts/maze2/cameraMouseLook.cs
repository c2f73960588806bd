/*
 * Each press of R or E turns this object 90 degrees one way or the other and steps it one unit
 * along its new facing, while nudging the Capsule found by name sideways. LateUpdate runs after
 * all Update calls, so it re-aims the main camera after this frame's moves.
 */
using UnityEngine;

public class cameraMouseLook : MonoBehaviour {

    private bool isPressed;
    public GameObject cap;
    public Camera cam;
    public float speed;
	// Use this for initialization
	void Start () {
        cap = GameObject.Find("Capsule");
        cam = Camera.main;
        // Overrides any Inspector value; speed divides the camera nudge, so axis 1 at 0.016 s
        // moves 0.0032 units.
        speed = 5;
    }

    public void Rotating(GameObject playa)
    {
        // Update sets isPressed just before each call and never clears it, so this check passes on
        // every key press.
        if (isPressed == true)
        {
            transform.Rotate(0, 90, 0);
            transform.position += transform.forward;
        }

    }
    public void RotatingOther(GameObject playa)
    {
        if(isPressed == true)
        {
            transform.Rotate(0, -90, 0);
            transform.position += transform.forward;
        }
        
    }

    // Update is called once per frame
    void Update ()
    {
        float x = Input.GetAxis("Horizontal");
        float z = Input.GetAxis("Vertical");

        if (Input.GetKeyDown(KeyCode.R))
        {
            isPressed = true;
            Rotating(cap);
            cap.transform.position += transform.right * Time.deltaTime;


            cam.transform.position += transform.right * x * Time.deltaTime / speed;
            cam.transform.position += transform.right * z * Time.deltaTime / speed;

        }
        if (Input.GetKeyDown(KeyCode.E))
        {
            isPressed = true;
            RotatingOther(cap);
            cap.transform.position -= transform.right * Time.deltaTime;

        }

        

    }
    void LateUpdate()
    {

        Camera.main.transform.LookAt(Input.mousePosition);
    }


}
