/*
 * Holds a shared star count that the label shows at Start, and can recompute a total by summing
 * stored star values for levels 1 up to GameManager's MaxLevel.
 */
using UnityEngine;

public class Stars : MonoBehaviour {

	public static int stars;
	
	void Start () 
	{
		this.gameObject.GetComponent<UILabel>().text = stars.ToString();
	}

	public static int GetAllStars ()
	{
		int stars = 0;
		
		//Laço para pegar estrelas em todas as telas

		for(int i = 0; i < GameManager.Instance.MaxLevel; i++)
		{
			if(PlayerPrefs.HasKey("Level" + (i+1)))
				stars += PlayerPrefs.GetInt("Level" + (i+1));
		}
		
		return stars;
	}
}
