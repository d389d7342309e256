/*
 * The first button of the sequence: any press sets Globals.order to 2, shows the green sprite and
 * removes itself, with no order check.
 */
using System;
using UnityEngine;

[Serializable]
public class Button3 : MonoBehaviour
{
    public Button3()
    {
    }

    public virtual void OnMouseDown()
    {
        Globals.order = 2;
        Instantiate(Resources.Load("Sprites/L3/ButtGreen", typeof(GameObject)), gameObject.transform.position, Quaternion.identity);
        Destroy(gameObject);
    }
}
