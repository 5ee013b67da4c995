using UnityEngine;

public partial class SphereScript {
	public static float horizontalFov, verticalFov;
	public static Vector3 xClipMax, yClipMax;
	// Depth at which stars appear.
	public static float startZ = 100f;
	public float zSpeed, zClip;
}
