// Stand-in for NGUI's TweenPosition: it moves its object at once to one end and keeps the
// direction it last went.
using UnityEngine;
using AnimationOrTween;

public class TweenPosition : MonoBehaviour
{
	public Vector3 from;
	public Vector3 to;
	public Direction direction = Direction.Reverse;

	public void Play()
	{
		direction = Direction.Forward;
		transform.localPosition = to;
	}

	public void Toggle()
	{
		if (direction == Direction.Forward)
		{
			direction = Direction.Reverse;
			transform.localPosition = from;
		}
		else
		{
			Play();
		}
	}
}
