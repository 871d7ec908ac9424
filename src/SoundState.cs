/*
 * Declares two sound states, muted and with sound.
 */
using UnityEngine;

enum SoundState{MUTE, WITHSOUND};
