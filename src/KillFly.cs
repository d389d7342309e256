/*
 * Clicking the fly leaves a splatter sprite, flags the level as passed for LevelManager, and
 * removes the fly.
 */
using System;
using UnityEngine;

[Serializable]
public class KillFly : MonoBehaviour
{
    public KillFly()
    {
    }

    public virtual void OnMouseDown()
    {
        Instantiate(Resources.Load("Sprites/L4/Splatter", typeof(GameObject)), gameObject.transform.position, Quaternion.identity);
        Globals.levelpassed = 1;
        Destroy(gameObject);
    }
}
