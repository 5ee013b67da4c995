public partial class CameraScript {
	/// <summary>
	/// Begins false, since Build adds CameraScript without setting this flag.
	/// </summary>
	public bool inTerrain;
}
