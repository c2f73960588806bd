using UnityEngine;

public class anagram : MonoBehaviour {
	public char[] one;  // Input char array not-yet-sorted
	public char[] two; // Input char array not-yet-sorted
	public int[] alphaArray = new int[26];

	// Use this for initialization
	void Start () {

	}

	// Update is called once per frame
	void Update () {
		// Recounted every frame. Only 'A' to 'Z' are counted, so 'C' increments index 2. Other
		// characters are only logged.
		alphaArray = new int[26];
		for (int i = 0; i < one.Length; i++)
		{
			var c = one[i];
			if (c >= 'A' && c <= 'Z') {
				alphaArray[c - 'A']++; // get a count by alphabetical order
			}
			Debug.Log (c);
		}
	}
}
