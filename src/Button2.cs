/*
 * The middle button of the sequence, which counts only while Globals.order is 2, which Button3
 * sets. It then moves order to 1 so Button1 can finish the level. Otherwise it spawns a cross
 * sprite.
 */
using System;
using UnityEngine;

[Serializable]
public class Button2 : MonoBehaviour
{
    /// <summary>
    /// Set to 1 on the accepted press, so a second press cannot advance the order again.
    /// </summary>
    public int once;

    public Button2()
    {
    }

    public virtual void OnMouseDown()
    {
        if (Globals.order == 2 && once == 0)
        {
            once = 1;
            Globals.order = 1;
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
        if (Globals.order == 1 || Globals.order == 3)
        {
            Instantiate(Resources.Load("Sprites/All/cross", typeof(GameObject)), gameObject.transform.position, Quaternion.identity);
        }
    }
}
