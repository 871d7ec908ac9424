using UnityEngine;

public class ItemCubeStar : Item
{

	/// <summary>
	/// On click, spends one stored unit and increments Respawn.itemCubeStar.
	/// </summary>
	public void Clicked()
	{
	    if (CanUse())
	    {
            Respawn.itemCubeStar++;
	    }
	}
}
