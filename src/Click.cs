/*
 * Shows the remaining click budget as a sprite fill and a label, polling GameStatus every 0.1 s
 * and hiding both once it reaches zero.
 */
using UnityEngine;
using System.Collections;

public class Click : MonoBehaviour
{
    private UISprite _widget;
    public UILabel _text;
    private float _maxClick;
    public bool start = false;

    void Start()
    {
        _widget  = gameObject.GetComponent<UISprite>();
        _text.text = GameStatus.maxClick.ToString();

        StartCoroutine(IEUpdate());

        _maxClick = GameStatus.dictCubes["Click"];

        if (LevelControl.level == 1)
        {
            Toggle();
            start = false;
        }
    }

    IEnumerator IEUpdate()
    {

        while (true)
        {

            float click = GameStatus.dictCubes["Click"];


            // The fill tracks the ratio only while it is above 0.34: with a budget of 20, 10 left
            // gives 0.5, but once 6 left sets 0.3 it stops updating.
            if (_widget.fillAmount > 0.34f)
            {
                _widget.fillAmount = click/_maxClick;
            }

            if (click <= 0)
            {
                click = 0;
                _widget.enabled = false;
                _text.enabled = false;
                break;
            }

            _text.text = click.ToString();

            yield return new WaitForSeconds(0.1f);
        }
    }

    public void Toggle()
    {
        // Swaps the depths between 0 and 500 only while start is false; on level 1, Start clears
        // start again after its own call.
        if (!start)
        {
            if (_widget.depth == 0 && !start)
            {
                _widget.depth = 500;
                _text.depth = 500;
            }
            else
            {
                _text.depth = 0;
                _widget.depth = 0;
            }
        }

        start = true;
    }
}
