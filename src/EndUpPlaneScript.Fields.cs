public partial class EndUpPlaneScript {
	/// <summary>
	/// Defaults to false, since Build sets no field of EndUpPlaneScript.
	/// </summary>
	public bool start;
}
