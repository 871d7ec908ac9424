using UnityEngine;

public class ItemDestructor : Item {

    /// <summary>
    /// On click, spends one stored unit and increments Respawn.itemCubeDestructorPoint.
    /// </summary>
    public void Clicked()
    {
        if (CanUse())
        {
            Respawn.itemCubeDestructorPoint++;
        }
    }

}
