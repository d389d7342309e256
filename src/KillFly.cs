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
        var gameObject = (GameObject)Resources.Load("Sprites/L4/Splatter", typeof(GameObject));
        var instance = (GameObject)Instantiate(gameObject, ((Component)this).gameObject.transform.position, Quaternion.identity);
        // Tapping the fly passes the level; the splatter is spawned first so it appears where the
        // fly was.
        Globals.levelpassed = 1;
        Destroy(((Component)this).gameObject);
    }
}
