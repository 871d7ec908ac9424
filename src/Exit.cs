using UnityEngine;

public class Exit : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // The back button quits the application outright.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Load();
        }
    }

    public void Load()
    {
        Application.Quit();
    }
}
