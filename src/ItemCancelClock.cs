using UnityEngine;

public class ItemCancelClock : Item
{

    /// <summary>
    /// On click, spends one stored unit and increments Respawn.itemCubeCancelClock.
    /// </summary>
    public void Clicked()
    {
        if (CanUse())
        {
            Respawn.itemCubeCancelClock++;
        }
    }
}
