public partial class Intro2Script {
	public float moveRadius, offsetZ;
	public int timeLine;
	public float moveAngle;
	/// <summary>
	/// Begins false; Build only positions this card, at y -10000.
	/// </summary>
	public bool first;
}
