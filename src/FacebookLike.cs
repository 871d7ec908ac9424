/*
 * Opens a fixed Facebook page through Application.OpenURL when OpenURL is invoked.
 */
using UnityEngine;

public class FacebookLike : MonoBehaviour
{	
	public void OpenURL(){						
		Application.OpenURL ("https://www.facebook.com/pages/Example-Studio/100000000000000");		
	}
	
}  
