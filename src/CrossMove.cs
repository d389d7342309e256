/*
 * A penalty cross that takes one shared life as soon as it is created, then rises briefly and
 * falls before removing itself.
 */
using System;
using UnityEngine;

[Serializable]
public class CrossMove : MonoBehaviour
{
    public int countup;

    public CrossMove()
    {
    }

    public virtual void Awake()
    {
        Globals.lives--;
    }

    public virtual void FixedUpdate()
    {
        // This counts physics steps. Steps 1 to 29 rise by 0.1 each. At step 30 both branches run,
        // for a net fall of 0.1. Every later step falls by 0.2, and the object is destroyed at
        // step 140.
        countup++;

        if (countup <= 30)
        {
            var num = gameObject.transform.position.y + .1f;
            var position = gameObject.transform.position;
            position.y = num;
            gameObject.transform.position = position;
        }

        if (countup >= 30)
        {
            var num2 = gameObject.transform.position.y - .2f;
            var position = gameObject.transform.position;
            position.y = num2;
            gameObject.transform.position = position;
        }

        if (countup >= 140)
        {
            Destroy(gameObject);
        }
    }
}
