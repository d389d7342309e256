/*
 * Clicking the playing area places a cross at the cursor, but only while lives remain and holder
 * is not blocking clicks.
 */
using System;
using UnityEngine;

[Serializable]
public class spawnholes : MonoBehaviour
{
    public Camera notepaper;

    public spawnholes()
    {
    }

    public virtual void OnMouseDown()
    {
        if (Globals.lives > 0 && Globals.holder == 0)
        {
            var mousePosition = Input.mousePosition;
            // A screen position has no depth, so z = 10 sets how far from the notepaper camera the
            // world point lies.
            mousePosition.z = 10;
            var point = notepaper.ScreenToWorldPoint(mousePosition);
            Instantiate(Resources.Load("Sprites/All/cross", typeof(GameObject)), point, Quaternion.identity);
        }
    }
}
