using UnityEngine;

public partial class SphereScript : MonoBehaviour {
	
	public SphereScript()
	{
	}
	
	/// <summary>
	/// Static fields are shared, so every star rewrites the same clip bounds from the main camera.
	/// </summary>
	public static void Init()
	{
		// calculate the horizontal FOV from the vertical FOV
		float radAngle = Camera.main.fieldOfView * Mathf.Deg2Rad;
		// Horizontal FOV is 2 * atan(tan(vFOV/2) * aspect); 60 degrees at 16:9 gives about 91.5
		// degrees.
		float radHFOV = 2.0f * Mathf.Atan( Mathf.Tan( radAngle / 2.0f ) * Camera.main.aspect );
		float hFOV = Mathf.Rad2Deg * radHFOV;
		
		horizontalFov = hFOV / 2f;
		verticalFov = Camera.main.fieldOfView / 2f;
		
		Quaternion rotH = Quaternion.AngleAxis(horizontalFov, Vector3.up);
		Vector3 rightRay = rotH * Vector3.forward; // ray pointing to the border of the viewing frustum from the camera
		
		Quaternion rotV = Quaternion.AngleAxis(-verticalFov, Vector3.right);
		Vector3 topRay = rotV * Vector3.forward;  // ray pointing to the border of the viewing frustum from the camera
		
		// Scaling the edge ray to z = startZ gives the visible half-width and half-height at that
		// depth.
		xClipMax = rightRay * (startZ / rightRay.z); // the max x coord that can be seen by the viewer at startZ
		yClipMax = topRay * (startZ / topRay.z); // the max y coord that can be seen by the viewer at startZ
	}
	public Vector3 ResetStar()
	{
		Vector3 position = new Vector3(Random.Range(-xClipMax.x, xClipMax.x), Random.Range(-yClipMax.y, yClipMax.y), startZ);
		
		// zClip is the farther depth at which this star's x or y leaves the frustum, the first one
		// it reaches flying toward the camera, so it recycles on exiting the view.
		Vector3 XClip = xClipMax * (Mathf.Abs(position.x) / xClipMax.x);
		Vector3 YClip = yClipMax * (Mathf.Abs(position.y) / yClipMax.y);
		if(XClip.z > YClip.z)
			zClip = XClip.z;
		else
			zClip = YClip.z;
		
		return position;
	}
	// Use this for initialization
	void Start () {
		Init();
		Vector3 position = ResetStar();
		// Random depth on start spreads stars through the volume instead of one wall at startZ.
		position.z =  Random.Range(zClip, startZ);
		transform.position  = position;
	}
	
	// Update is called once per frame
	void Update () {
		Vector3 position = transform.position;
		position.z -= zSpeed*Time.deltaTime;
		if( position.z < zClip)
		{
			position = ResetStar();
			// After 39 s recycled stars are parked at y = -10000, so the field empties.
			if (Time.timeSinceLevelLoad > 39f) {
				position.y=-10000 ;
			}
		}
		transform.position  = position;
	}
}
