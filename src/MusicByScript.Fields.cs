public partial class MusicByScript {
	public float moveRadius, offsetZ;
	public int timeLine;
	public float moveAngle;
	/// <summary>
	/// Starts false; Build sets no field here, only the card's position.
	/// </summary>
	public bool first;
}
