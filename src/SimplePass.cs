/*
 * A click plays this object's sound and marks the level passed. The seeme field copies the shared
 * flag every frame.
 */
using System;
using UnityEngine;

[Serializable]
public class SimplePass : MonoBehaviour
{
    public int seeme;

    public SimplePass()
    {
    }

    public virtual void Update()
    {
        seeme = Globals.levelpassed;
    }

    public virtual void OnMouseDown()
    {
        audio.Play();
        Globals.levelpassed = 1;
    }
}
