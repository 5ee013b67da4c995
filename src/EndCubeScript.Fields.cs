public partial class EndCubeScript {
	/// <summary>
	/// Begins false: Build adds EndCubeScript without setting this flag.
	/// </summary>
	public bool start;
}
