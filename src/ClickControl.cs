/*
 * Records the screen point where a left click or first touch began this frame; Down casts a ray
 * from the main camera through it and sends Clicked to a hit object whose tag contains Cube.
 */
using UnityEngine;

public class ClickControl : MonoBehaviour
{
	private static Vector3 positionClickBegan;
	private static RaycastHit hit;
	
	void Update ()
	{
		// Cleared every frame, so Down only acts in the frame the press began; a press exactly at
		// screen point (0,0) reads as no press.
		positionClickBegan = Vector3.zero;
		if(Input.GetMouseButtonDown(0))
		{
			positionClickBegan = Input.mousePosition;				
		}
		else if(Input.touchCount > 0)
		{
			if(Input.GetTouch(0).phase == TouchPhase.Began)
			{
				positionClickBegan = Input.GetTouch(0).position;
			}
		}	
	}
	
	public static void Down()
	{
		if(positionClickBegan != Vector3.zero)
		{						
			hit = new RaycastHit();
			if (Physics.Raycast (Camera.main.ScreenPointToRay(positionClickBegan), out hit)) {												
				if(hit.transform.tag.Contains("Cube")){
					hit.transform.SendMessage("Clicked");					
				}				
				// Any hit, cube or not, spends one move from the Click counter.
				GameStatus.SetStatus("Click");
			}
		}
	}
}
