/*
 * The last button of a three-press sequence. It passes the level only when Globals.order has
 * already been set to 1 by Button2. Pressed too early, while order is 2 or 3, it spawns a cross
 * sprite at its position instead.
 */
using System;
using UnityEngine;

[Serializable]
public class Button1 : MonoBehaviour
{
    public int once;

    public Button1()
    {
    }

    public virtual void OnMouseDown()
    {
        if (Globals.order == 1 && once == 0)
        {
            once = 1;
            Globals.levelpassed = 1;
            Instantiate(Resources.Load("Sprites/L3/ButtGreen", typeof(GameObject)), gameObject.transform.position, Quaternion.identity);
            Destroy(gameObject);
        }
        else
        {
            Out();
        }
    }

    public virtual void Out()
    {
        // Order 1 with once already set does not reach the cross branch, so a repeat press after
        // success spawns nothing.
        if (Globals.order == 2 || Globals.order == 3)
        {
            Instantiate(Resources.Load("Sprites/All/cross", typeof(GameObject)), gameObject.transform.position, Quaternion.identity);
        }
    }
}
