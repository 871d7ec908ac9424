/*
 * Mute toggle whose state is static, so every Sound button in every scene shares it; switching
 * sets the global AudioListener.volume to 0 or 1.
 */
using UnityEngine;

public class Sound : MonoBehaviour
{

    public UISprite _sprite;
    public UILabel _labelState;

    private UIButton _buttonSound;

    /// <summary>
    /// Sound starts on, and because the field is static the state lasts across scene loads.
    /// </summary>
    private static SoundState _soundState = SoundState.WITHSOUND;

    // Use this for initialization
    void Start()
    {
        _buttonSound = gameObject.GetComponent<UIButton>();

        SetSprite();
    }

    // Update is called once per frame
    void Update()
    {

    }

    public void ChangeSoundState()
    {
        if (_soundState == SoundState.WITHSOUND)
        {
            _soundState = SoundState.MUTE;

            AudioListener.volume = 0f;
        }
        else
        {
            _soundState = SoundState.WITHSOUND;

            AudioListener.volume = 1f;
        }

        SetSprite();

    }

    private void SetSprite()
    {
        if (_soundState == SoundState.WITHSOUND)
        {
            _sprite.spriteName = "WithSound";
            
            // The label is optional; a button without one only swaps its sprite.
            if (_labelState != null)
            {
                _labelState.text = "On";    
            }
        }
        else
        {
            _sprite.spriteName = "MuteSound";

            if (_labelState != null)
            {
                _labelState.text = "Off";
            }
        }

        // Copying the name into normalSprite keeps the UIButton from restoring the previous icon
        // on its next state change.
        _buttonSound.normalSprite = _sprite.spriteName;
    }
}
