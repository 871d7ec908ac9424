/*
 * Loads scenes through an intermediate scene named Loading, passing the target in
 * LoadingSceneControl._scene; the Escape key can optionally trigger the same load.
 */
using UnityEngine;
using System.Collections;

public class Redirect : MonoBehaviour
{
    public string _scene;

    public bool _nextLevel = false;

    public bool _scapeOn = false;
    
	void Start ()
	{
	    if (_scapeOn)
	    {
            StartCoroutine(ScapeOn());
	    }
	}

    IEnumerator ScapeOn()
    {
        while (true)
        {
            if (Input.GetKeyDown(KeyCode.Escape))
            {
                Load();
            }

            yield return new WaitForSeconds(0.01f);
        }
    }

    public void Load()
    {
        // The order of priority is an explicit scene name, then the next level (level raised by
        // one, target "Game"), and otherwise a reload of the current scene.
        if (_scene != string.Empty)
        {
            LoadingSceneControl._scene = _scene;
        }
        else if (_nextLevel)
        {
            LevelControl.level++;
            LoadingSceneControl._scene = "Game";
            
        }
        else
        {
            LoadingSceneControl._scene = Application.loadedLevelName;
        }

        Application.LoadLevel("Loading");
    }
}
