using UnityEngine;

public partial class EndCubeScript : MonoBehaviour {
    Vector3 startPos;
    public EndCubeScript() { 
        start = true;
    }
	// Use this for initialization
	void Start () {
        startPos = new Vector3(0, 0, 3.6f);
	}
	
	// Update is called once per frame
	void Update () {
		// The closing scene begins at 51 s; start keeps the placement to the first frame.
		if (Time.timeSinceLevelLoad>51f) {
			if (start) {
				transform.position = startPos;
				start = false;
			}
            // Unequal rates per axis make the spin tumble.
            transform.Rotate(10f* Time.deltaTime, 30.5f* Time.deltaTime, 17.75f* Time.deltaTime);
		}
	}
}
