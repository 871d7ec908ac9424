/*
 * Base for consumable items whose count is stored in PlayerPrefs under the name field; a missing
 * key reads as 0.
 */
using UnityEngine;

public class Item : MonoBehaviour
{
    public string name;

    private int amount;

    public UILabel text;

    void Start()
    {
        RefreshText();
    }

    public bool CanUse()
    {

        // Each successful use spends one stored unit and refreshes the label.
        if (!GameStatus.theEnd && !GameStatus.paused && amount > 0)
        {
            PlayerPrefs.SetInt(name, --amount);

            RefreshText();
            return true;
        }
        else
            return false;
    }

    public void RefreshText()
    {
        amount = PlayerPrefs.GetInt(name);
        text.text = amount.ToString();
    }
}
