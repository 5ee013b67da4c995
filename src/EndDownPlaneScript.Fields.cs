public partial class EndDownPlaneScript {
	/// <summary>
	/// Starts false; Build never assigns it when adding the component.
	/// </summary>
	public bool start;
}
