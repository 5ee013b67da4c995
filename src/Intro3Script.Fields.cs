public partial class Intro3Script {
	public float moveRadius, offsetZ;
	public int timeLine;
	public float moveAngle;
	/// <summary>
	/// Build sets none of these fields, only the card's position.
	/// </summary>
	public bool first;
}
