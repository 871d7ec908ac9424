using UnityEngine;

/// <summary>
/// Reference screen size of 960x600 that resize offsets and sizes are authored against.
/// </summary>
public class Resize : MonoBehaviour {

	//Base para resize
	protected float width = 960f;
	protected float height = 600f;
}
