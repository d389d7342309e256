/*
 * Every frame, shows the shared life count on a tk2d text mesh as "Lives: N".
 */
using System;
using UnityEngine;
[Serializable]
public class Lives : MonoBehaviour
{
    public tk2dTextMesh lives;
    public virtual void Update()
    {
        lives.text = "Lives: " + Globals.lives.ToString();
        // Commit rebuilds the mesh so the new text shows.
        lives.Commit();
    }
    public virtual void Main()
    {
    }
}
