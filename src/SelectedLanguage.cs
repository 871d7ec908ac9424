/*
 * Manages the English/Portuguese picker and stores the choice as PlayerPrefs "Language": 1 for
 * English, 0 for Portuguese; Text reads that key in its Awake.
 */
using UnityEngine;

public class SelectedLanguage : MonoBehaviour
{
    public UISprite _portuguese;
    public UISprite _english;

    public Color _unselectedColor;

    void Awake()
    {

        // With no stored choice, English is written as the default before the key is read.
        if (!PlayerPrefs.HasKey("Language"))
        {
            PlayerPrefs.SetInt("Language", 1);
        }

        

        // Any value other than 1 selects Portuguese.
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            SetEnglishLanguage();
        }
        else
        {
            SetPortugueseLanguage();
        }


    }

    // Use this for initialization
    void Start()
    {

    }

    public void SetEnglishLanguage()
    {
        _portuguese.color = _unselectedColor;
        // Setting defaultColor as well as color keeps the button from tinting back to its old
        // colour; the chosen button is disabled so it cannot be pressed again.
        _portuguese.gameObject.GetComponent<UIButton>().defaultColor = _unselectedColor;
        _portuguese.gameObject.GetComponent<UIButton>().enabled = true;

        _english.color = Color.white;
        _english.gameObject.GetComponent<UIButton>().defaultColor = Color.white;
        _english.gameObject.GetComponent<UIButton>().enabled = false;

        PlayerPrefs.SetInt("Language", 1);
    }

    public void SetPortugueseLanguage()
    {
        _english.color = _unselectedColor;
        _english.gameObject.GetComponent<UIButton>().defaultColor = _unselectedColor;
        _english.gameObject.GetComponent<UIButton>().enabled = true;

        _portuguese.color = Color.white;
        _portuguese.gameObject.GetComponent<UIButton>().defaultColor = Color.white;
        _portuguese.gameObject.GetComponent<UIButton>().enabled = false;

        PlayerPrefs.SetInt("Language", 0);
    }

}
