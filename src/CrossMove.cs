using System;
using UnityEngine;

[Serializable]
public class CrossMove : MonoBehaviour
{
    public int countup;

    public CrossMove()
    {
    }

    /// <summary>
    /// Every cross takes one life as soon as it appears.
    /// </summary>
    public virtual void Awake()
    {
        Globals.lives--;
    }

    public virtual void FixedUpdate()
    {
        countup++;

        // Rises 0.1 per fixed step for 30 steps (3 units), then falls 0.2 per step; at step 30
        // both branches run. Removed at step 140.
        if (countup <= 30)
        {
            var num = ((Component)this).gameObject.transform.position.y + .1f;
            var position = ((Component)this).gameObject.transform.position;
            var num2 = num;
            position.y = num2;
            ((Component)this).gameObject.transform.position = position;
        }

        if (countup >= 30)
        {
            var num2 = ((Component)this).gameObject.transform.position.y - .2f;
            var position = ((Component)this).gameObject.transform.position;
            var num = num2;
            position.y = num;
            ((Component)this).gameObject.transform.position = position;
        }

        if (countup >= 140)
        {
            Destroy(((Component)this).gameObject);
        }
    }
}
