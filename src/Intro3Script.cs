/*
 * Runs the same staged motion as the other intro objects, but starts at 20 seconds and spins about
 * z at 590 degrees per second while moving in. Rocking ends at 29 seconds.
 */
using UnityEngine;

public partial class Intro3Script : MonoBehaviour {
    public Intro3Script() {
		timeLine = -1;
		moveRadius = .01f;
		offsetZ = 3f;
        first = true;
    }
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
		Vector3 pos = transform.position;
		float dt = Time.deltaTime;
		//Intro

		if (Time.timeSinceLevelLoad > 20f && first) {
			timeLine = 0;
			first =false;
			
			pos.y = 0;
		}
		//Comin
		if (timeLine == 0) {
			transform.Rotate(0,0,590*dt);
			pos.z-= 40*dt;
			// Clamping to offsetZ keeps a large frame step from carrying the object past its
			// resting depth.
			if (pos.z <= offsetZ) {
				pos.z=offsetZ;
				timeLine =1;
			}
		}
		//Rocking
		else if (timeLine == 1 ) {
			moveAngle -= 5f * dt;
			pos.z = offsetZ + Mathf.Rad2Deg*Mathf.Sin(moveAngle) * moveRadius;
			if (Time.timeSinceLevelLoad > 29f) {
				timeLine =2;
			}
		}
		//Going
		else if (timeLine == 2) {
			pos.z-= 10*dt;
			if (pos.z < 0f) {
				timeLine =3;
				// Dropping to y -10000 moves it out of view. timeLine 3 matches no stage, so its
				// motion stops for good.
				pos.y = -10000f;
			}
		}
		transform.position = pos;
	}
} //end of class	
