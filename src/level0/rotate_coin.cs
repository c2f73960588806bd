using UnityEngine;

public class rotate_coin : MonoBehaviour {

	public ObjRef_level_One objr1;

	// Update is called once per frame
	void Update () {
        // Turns objr1.coin, the object cloned at level start, rather than this object.
        objr1.coin.transform.Rotate(0.1f, 0.1f, 0.1f);
    }
}
