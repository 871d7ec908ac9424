/*
 * Floating number popup on the legacy GUIText: SetText shows an integer in white, and each frame
 * the text grows one font point and drifts upward until it destroys itself after 0.4 s.
 */
using UnityEngine;

public class TextMessage : MonoBehaviour
{
    private float time;

    protected float velocity = 0.15f;

    void Start()
    {

    }

    public void SetText(int t)
    {
        guiText.text = t.ToString();
        guiText.material.color = Color.white;
    }

    // Update is called once per frame
    void Update()
    {
        guiText.fontSize += 1;

        // Scaling by deltaTime makes the rise 0.15 units per second regardless of frame rate.
        transform.Translate(Vector3.up*velocity*Time.deltaTime);

        time += Time.deltaTime;

        if (time > 0.4f)
        {
            Destroy(this.gameObject);
        }
    }

    void ChangeColor(int t)
    {
        // Maps 1 to 7 to white, cyan, grey, black, yellow, green and blue; 0, negatives and
        // anything above 7 give red.
        switch (t)
        {
            case 1:
                guiText.material.color = Color.white;
                break;

            case 2:
                guiText.material.color = Color.cyan;
                break;

            case 3:
                guiText.material.color = Color.grey;
                break;

            case 4:
                guiText.material.color = Color.black;
                break;

            case 5:
                guiText.material.color = Color.yellow;
                break;

            case 6:
                guiText.material.color = Color.green;
                break;

            case 7:
                guiText.material.color = Color.blue;
                break;

            default:
                guiText.material.color = Color.red;
                break;
        }
    }
}
