/*
 * Localised sprite label: Awake picks the English or Portuguese sprite from the stored "Language"
 * value (1 is English), Start moves it to _initial, and Destroy or Hide remove it.
 */
using UnityEngine;

public class Text : MonoBehaviour
{
    public string _english;
    public string _portuguese;
    public Vector3 _initial;

    void Awake()
    {
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            gameObject.GetComponent<UISprite>().spriteName = _english;
        }
        else
        {
            gameObject.GetComponent<UISprite>().spriteName = _portuguese;
        }
    }

    void Start()
    {
        transform.localPosition = _initial;
        
    }

    public void Destroy()
    {
        Destroy(gameObject);
    }

    public void Hide()
    {
        gameObject.SetActive(false);
    }
}
