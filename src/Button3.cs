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
        // Starts the sequence by making Button2 the next correct button; the green sprite then
        // replaces this object.
        Globals.order = 2;
        var gameObject = (GameObject)Resources.Load("Sprites/L3/ButtGreen", typeof(GameObject));
        var instance = (GameObject)Instantiate(gameObject, ((Component)this).gameObject.transform.position, Quaternion.identity);
        Destroy(((Component)this).gameObject);
    }
}
