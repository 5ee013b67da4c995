/*
 * Hides the cursor and quits on Escape. After 40 seconds it flies the camera forward over the
 * active terrain with a sideways sway, then at 51 seconds puts it back at the origin once.
 */
using UnityEngine;

public partial class CameraScript : MonoBehaviour {
	// Use this for initialization
	
	void Start () {
		Screen.showCursor = false;
	}
	public CameraScript()
	{
		inTerrain=true;
	}
	// Update is called once per frame
	void Update () {
        if (Input.GetKeyDown(KeyCode.Escape)) {
            Application.Quit();
        } 

		if (Time.timeSinceLevelLoad > 40f && inTerrain) {
			Vector3 pos = transform.position;
			pos.z+= 40f*Time.deltaTime;
			// Holds the camera 1010 units above the terrain height sampled at its new position.
			pos.y = Terrain.activeTerrain.SampleHeight(pos) + 1010f;
			//shake
			pos.x = Mathf.Sin(Time.time*1.25f)*60f;
			transform.position = pos;

			//Fadeout
			if (Time.timeSinceLevelLoad > 51f) {
				// Clearing inTerrain stops the whole flight block, so the origin reset happens
				// only once.
				inTerrain = false;
				pos.x = 0;
				pos.y = 0;
				pos.z = 0;
				transform.position = pos;
			}
		}
	}
}
