// Stand-in for NGUI's widgets and button: UIWidget, UILabel, UISprite and UIButton keep what the
// scripts set; the player reads them to show the screen and to let a press through.
using UnityEngine;

public class UIWidget : MonoBehaviour
{
	public Color color = Color.white;
	public int depth;
}

public class UILabel : UIWidget
{
	public string text;
}

public class UISprite : UIWidget
{
	public string spriteName;
	public float fillAmount = 1;
}

public class UIButton : MonoBehaviour
{
	public bool isEnabled = true;
	public Color defaultColor = Color.white;
	public string normalSprite;
}
