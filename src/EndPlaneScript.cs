/*
 * After 51 seconds, snaps the object once to (0, -3.5, 1.75), then raises it 0.3 units per second
 * until it stops at y 1.875.
 */
using UnityEngine;

public partial class EndPlaneScript : MonoBehaviour {
    public EndPlaneScript() {
        start = true;
    }

    Vector3 startPos;
	// Use this for initialization
	void Start () {
        startPos = new Vector3(0f, -3.5f, 1.75f);
	}
	
	// Update is called once per frame
	void Update () {
		if (Time.timeSinceLevelLoad>51f) {
            
			Vector3 pos = transform.position;
			if (start) {
                // Clearing start limits the snap to the first frame past 51 seconds.
                start=false;
                pos = startPos;
			}
			pos.y += 0.3f*Time.deltaTime;
			if (pos.y>=1.875f) {
				pos.y = 1.875f;
			}
			transform.position = pos;
		}
	}
}
