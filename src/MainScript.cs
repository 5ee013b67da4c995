/*
 * Spawns 1000 instances of Star at (0, 0, -1) when the object starts. It destroys all of them once
 * the level has run 50 seconds, then quits the application after 92 seconds.
 */
using UnityEngine;

public partial class MainScript : MonoBehaviour {
	//1000
	public Transform[] stars;
	public bool starDestroyer;
	public bool scene2;

    public MainScript() {
		scene2=true;
		// The array length decides how many instances Start creates and Update destroys.
		stars = new Transform[1000];
		starDestroyer = true;
    }

	// Use this for initialization
	void Start () {
		for (int i = 0; i != stars.Length; ++i) {
			stars[i] = (Transform)Instantiate(Star, new Vector3(0f, 0f, -1f), Quaternion.identity);
		}
	}
	
	// Update is called once per frame
	void Update () {
		if (Time.timeSinceLevelLoad > 50f && starDestroyer) {
			for (int i = 0; i != stars.Length; ++i) {
				Destroy(stars[i].gameObject);
			}
			// Clearing the flag keeps the destroy loop to a single frame.
			starDestroyer = false;
		}
		if (Time.timeSinceLevelLoad > 92f) {
			Application.Quit();
		}
	}
}
