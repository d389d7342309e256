/*
 * Clicking a balloon, while clicks are not blocked by Globals.holder, pops it: the shared balloon
 * count drops by one and a pop sprite replaces it.
 */
using System;
using UnityEngine;

[Serializable]
public class Balloon : MonoBehaviour
{
    public Balloon()
    {
    }

    public virtual void OnMouseDown()
    {
        if (Globals.holder == 0)
        {
            Globals.balloons--;
            Instantiate(Resources.Load("Sprites/L1/Pop", typeof(GameObject)), gameObject.transform.position, Quaternion.identity);
            Destroy(gameObject);
        }
    }
}
