/*
 * Opens a fixed store web page through Application.OpenURL.
 */
using UnityEngine;

public class MoreGames : MonoBehaviour
{
    public void GoToMoreGames()
    {
        Application.OpenURL("https://play.google.com/store/apps/developer?id=MideRo+Studio");
    }
}
