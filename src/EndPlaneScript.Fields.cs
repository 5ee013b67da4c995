public partial class EndPlaneScript {
	/// <summary>
	/// Left false by Build, which adds this script with no setup.
	/// </summary>
	public bool start;
}
