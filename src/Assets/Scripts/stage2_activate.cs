using UnityEngine;

public class stage2_activate : MonoBehaviour {

    public ObjRef_level_OnePartB objr1B;
    public UI ui;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
        // Adds each frame's elapsed seconds, so objr1B.timer counts up while this component is
        // enabled.
        objr1B.timer += Time.deltaTime;

    }
}
