using UnityEngine;

public partial class MainScript {
	// The star prefab that Start clones.
	public Transform Star;
}
