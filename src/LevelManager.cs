/*
 * A per-scene controller. On load it clears the shared flags, then checks them every frame: zero
 * lives leads to the GameOver scene, and the current level's win condition leads to the next
 * level. Both scene changes wait 0.7 seconds first.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class LevelManager : MonoBehaviour
{
    public LevelManager()
    {
    }

    public virtual void Awake()
    {
        Globals.holder = 0;
        Globals.levelpassed = 0;
        // The scene's build index is recorded as the level reached, which FinalScore shows and
        // saves.
        Globals.levelreached = Application.loadedLevel;
    }

    public virtual void Update()
    {
        // Setting holder to 1 stops further balloon pops and cross placement during the delay.
        if (Globals.lives == 0)
        {
            Globals.holder = 1;
            StartCoroutine("MoveOver");
        }

        // Level1 is won by popping all four balloons, and Levels 2 to 4 by the levelpassed flag.
        // Requiring nonzero lives means a game over takes precedence over a win.
        if (Globals.balloons == 0 && Globals.lives != 0 && Application.loadedLevelName == "Level1")
        {
            StartCoroutine("MoveNext");
        }

        if (Globals.levelpassed == 1 && Globals.lives != 0 && Application.loadedLevelName == "Level2")
        {
            StartCoroutine("MoveNext");
        }

        if (Globals.levelpassed == 1 && Globals.lives != 0 && Application.loadedLevelName == "Level3")
        {
            StartCoroutine("MoveNext");
        }

        if (Globals.levelpassed == 1 && Globals.lives != 0 && Application.loadedLevelName == "Level4")
        {
            StartCoroutine("MoveNext");
        }
    }

    public virtual IEnumerator MoveNext()
    {
        // This blocks clicks while the next scene is pending.
        Globals.holder = 1;

        yield return new UnityEngine.WaitForSeconds(.7f);

        // Each level scene maps to the next one, and Level4 leads to Level5.
        if (Application.loadedLevelName == "Level1")
        {
            Application.LoadLevel("Level2");
        }

        if (Application.loadedLevelName == "Level2")
        {
            Application.LoadLevel("Level3");
        }

        if (Application.loadedLevelName == "Level3")
        {
            Application.LoadLevel("Level4");
        }

        if (Application.loadedLevelName == "Level4")
        {
            Application.LoadLevel("Level5");
        }
    }

    public virtual IEnumerator MoveOver()
    {
        yield return new UnityEngine.WaitForSeconds(.7f);
        Application.LoadLevel("GameOver");
    }
}
