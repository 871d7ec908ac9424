/*
 * Keeps the coin total in PlayerPrefs under "Coins", mirrored into a static field that the
 * attached label shows each frame.
 */
using UnityEngine;

public class Coins : MonoBehaviour {

	public static int coins;

	void Start () {

		GetCoins ();
	}
	
	void Update () {
		
		this.gameObject.GetComponent<UILabel>().text = coins.ToString();
	}
	
	/// <summary>
	/// Reloads before and after writing so the field matches storage; e.g. 50 coins and price 30
	/// leave 20.
	/// </summary>
	public static void BuyItem (int price)
	{
		GetCoins ();
		
		SetCoins (coins - price);
		
		GetCoins ();
	}
	
	public static void EarnCoins (int c)
	{
		GetCoins ();
		
		SetCoins (coins + c);
		
		GetCoins ();
	}
	
	static void SetCoins (int c)
	{			
		PlayerPrefs.SetInt ("Coins", c);
	}
	
	static void GetCoins ()
	{
		coins = PlayerPrefs.GetInt ("Coins");
	}
}
