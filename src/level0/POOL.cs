using UnityEngine;
using System.Collections.Generic;


public class POOL : MonoBehaviour {
	public ObjRef_level_One objr1;
	public List<GameObject> theObjects;
	public List<int> theObjectsIndex;
	public List<Transform> theObjectsSpawnPoints;
	public Dictionary<int, Transform> thePoolOfObjects;

	// Use this for initialization
	void Start () {
		for (int i = 0; i < theObjectsIndex.Count; i++) {
			for (int x = 0; x < theObjects.Count; x++) {
				theObjects[x] = theObjects[theObjectsIndex[i]];

				for (int e = 0; e < theObjectsSpawnPoints.Count; e++) {
					Instantiate(theObjects[x], theObjectsSpawnPoints[theObjectsIndex[e]].transform.position, theObjectsSpawnPoints[theObjectsIndex[e]].transform.rotation);
				}
			}
		}
	}
}
