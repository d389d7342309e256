/*
 * Starts a new game. It restores every Globals field to its initial value, the same values the
 * field initializers use, then loads Level1.
 */
using System;
using UnityEngine;

[Serializable]
public class PlayButton : MonoBehaviour
{
    public PlayButton()
    {
    }

    public virtual void OnMouseDown()
    {
        Globals.lives = 8;
        Globals.holder = 0;
        Globals.levelreached = 1;
        Globals.balloons = 4;
        Globals.levelpassed = 0;
        Globals.order = 3;
        Application.LoadLevel("Level1");
    }
}
