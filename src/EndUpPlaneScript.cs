using UnityEngine;

public partial class EndUpPlaneScript : MonoBehaviour {
    public EndUpPlaneScript() { 
        start = true;
    }
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		// Placed once at y = 100 after 51 s, then turned against the lower plane at 50 degrees per
		// second.
		if (Time.timeSinceLevelLoad>51f) {
            if (start)
            {
                transform.position = new Vector3(0f, 100f, 0f);
                start = false;
            }
            float angle = 50.0f*Time.deltaTime;
			transform.Rotate(0,-angle,0f);
		}

	}
}
