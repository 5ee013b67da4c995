using UnityEngine;

public partial class AiIsBackScript : MonoBehaviour {
    public AiIsBackScript() {
		moveRadius = .01f;
		offsetZ = 3f;
    }
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
		Vector3 pos = transform.position;
		float dt = Time.deltaTime;

		//Comin
		if (timeLine == 0) {
			pos.z-= 40*dt;
			if (pos.z <= offsetZ) {
				pos.z=offsetZ;
				timeLine =1;
			}
		}
		//Rocking
		else if (timeLine == 1 ) {
			moveAngle -= 5f * dt;
			// Swing is Rad2Deg times moveRadius, about 57.3 * 0.01 = 0.57 units either side of
			// offsetZ.
			pos.z = offsetZ + Mathf.Rad2Deg*Mathf.Sin(moveAngle) * moveRadius;
			if (Time.timeSinceLevelLoad > 9f) {
				timeLine =2;
			}
		}
		//Going
		else if (timeLine == 2) {
			pos.z-= 10*dt;
			if (pos.z < 0f) {
				timeLine =3;
				// Dropping y to -10000 moves the finished title out of view instead of destroying
				// it.
				pos.y = -10000f;
			}
		}
		transform.position = pos;
	}
} //end of class	
