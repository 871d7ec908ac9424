/*
 * Spawns feedback popups after a cube clear: callers set a static flag through InstantiateText,
 * and the coroutine polls it every 0.05 s, picks one prefab by GameControl.lstCubes.Count, then
 * clears the flag.
 */
using UnityEngine;
using System.Collections;

public class TextController : MonoBehaviour
{
	public GameObject _bonus;
    public GameObject _bonusPoint;
	public GameObject _good;
	public GameObject _great;
	public GameObject _master;
    private static bool bonus;
    private static bool instantiate = false;

	void Start ()
	{
        StartCoroutine(IEInstantiateText());
	}

    static public void InstantiateText(bool bonus)
    {
        // Calls made within one 0.05 s window collapse into a single popup that uses the last
        // bonus value.
        instantiate = true;
        TextController.bonus = bonus;
    }

    IEnumerator IEInstantiateText()
    {
        while (true)
        {
            if (instantiate)
            {
                // Below Respawn.minCubeBonusDestroy cubes, nothing is spawned.
                if (GameControl.lstCubes.Count >= Respawn.minCubeBonusDestroy)
                {
                    // A bonus counts only while cubeBonusTime is at or below zero; otherwise the
                    // size ratings apply. Reaching minCubeBonusPoint spawns _bonus, sets the time
                    // to 15 s and resets the count.
                    if (bonus && Respawn.cubeBonusTime <= 0)
                    {
                        Respawn.cubeBonusPoint++;

                        if (Respawn.cubeBonusPoint >= Respawn.minCubeBonusPoint)
                        {
                            Instantiate(_bonus);
                            Respawn.cubeBonusTime = 15f;
                            Respawn.cubeBonusPoint = 0;
                        }
                        else
                        {
                            Instantiate(_bonusPoint);
                        }
                    }

                    else if (GameControl.lstCubes.Count >= Respawn.minCubeBonusDestroy * 3)
                    {
                        Instantiate(_master);
                    }
                    else if (GameControl.lstCubes.Count >= Respawn.minCubeBonusDestroy * 2)
                    {
                        Instantiate(_great);
                    }
                    else if (GameControl.lstCubes.Count >= Respawn.minCubeBonusDestroy + 1)
                    {
                        Instantiate(_good);
                    }
                }

                instantiate = false;
            }

            yield return new WaitForSeconds(0.05f);

        }

    }
}
