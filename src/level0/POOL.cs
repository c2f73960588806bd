/*
 * Clones prefabs at spawn points on Start. For each entry in theObjectsIndex, it takes theObjects
 * at that index and instantiates it at every spawn point. This repeats theObjects.Count times, so
 * the copies made equal index count × object count × spawn point count. For example, 2 × 3 × 4
 * gives 24.
 */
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
				// Each index must lie within theObjects, or the list access throws.
				GameObject theObject = theObjects[theObjectsIndex[i]];

				for (int e = 0; e < theObjectsSpawnPoints.Count; e++) {
					Instantiate(theObject, theObjectsSpawnPoints[e].transform.position, theObjectsSpawnPoints[e].transform.rotation);
				}
			}
		}
	}
}
