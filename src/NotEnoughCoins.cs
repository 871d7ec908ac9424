/*
 * Destroy removes this message's whole game object.
 */
using UnityEngine;

public class NotEnoughCoins : MonoBehaviour {

	public void Destroy ()
	{
		Destroy (this.gameObject);
	}
}
