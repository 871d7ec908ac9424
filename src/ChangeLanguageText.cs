using UnityEngine;

public class ChangeLanguageText
{
	/// <summary>
	/// Language 1 gives the English text, as in Text.Awake; any other value the Portuguese.
	/// </summary>
	public static string ChangeText(string english, string portuguese)
	{
		if (PlayerPrefs.GetInt("Language") == 1)
			return english;
		return portuguese;
	}
}
