/*
 * Shop button: when clicked and no slide is active, it checks the shared coin total; if affordable
 * it plays a sound, adds one to a stored count under its name and deducts the price, otherwise it
 * plays an error sound and spawns a message.
 */
using UnityEngine;

public class BuyItem : MonoBehaviour {
	
	public string name;
	public int price;
	public UILabel text;
	public UILabel textAmountNow;
	
	public AudioClip _buy;
	public AudioClip _error;

	public NotEnoughCoins messageError;

	void Start ()
	{
		text.text = price.ToString();
		RefreshTextAmountNow ();
	}
	
	public void Clicked ()
	{
		if (!GameStatus.slideActive)
		{

			if (Coins.coins >= price)
			{
				audio.PlayOneShot (_buy);
			
				// A missing key reads as 0, so the first purchase stores 1.
				PlayerPrefs.SetInt (name, PlayerPrefs.GetInt (name) + 1);
				RefreshTextAmountNow ();
			
				Coins.BuyItem (price);
			
				Debug.Log ("Brought");
			}
			else
			{
				audio.PlayOneShot (_error);
			
				Instantiate (messageError);            
			
				Debug.Log ("Error");
			}
		}
	}
	
	void RefreshTextAmountNow ()
	{
		textAmountNow.text = PlayerPrefs.GetInt (name).ToString();
	}
}
