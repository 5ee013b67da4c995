public partial class AiIsBackScript {
	/// <summary>
	/// Same fields as Intro2, Intro3 and MusicBy, but without their first flag.
	/// </summary>
	public float moveRadius, offsetZ;
	public int timeLine;
	public float moveAngle;
}
