/*
 * Static game state shared by every script; PlayButton restores these starting values for each new
 * game.
 */
using System;
using UnityEngine;

[Serializable]
public class Globals : MonoBehaviour
{
    /// <summary>
    /// A nonzero value blocks balloon pops and new crosses.
    /// </summary>
    [NonSerialized]
    public static int holder;

    [NonSerialized]
    public static int lives = 8;

    [NonSerialized]
    public static int levelreached = 1;

    [NonSerialized]
    public static int balloons = 4;

    [NonSerialized]
    public static int levelpassed;

    [NonSerialized]
    public static int order = 3;

    public Globals()
    {
    }
}
