using UnityEngine;

public class ItemCubeBomb : Item
{
    /// <summary>
    /// On click, spends one stored unit and increments Respawn.itemCubeBomb.
    /// </summary>
    public void Clicked()
    {
        if (CanUse())
        {
            Respawn.itemCubeBomb++;
        }
    }
}
