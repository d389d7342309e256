/*
 * This keeps one music object alive across scene loads, destroying the new copy when another
 * object tagged Music already exists.
 */
using System;
using UnityEngine;

[Serializable]
public class MusicLooper : MonoBehaviour
{
    public MusicLooper()
    {
    }

    public virtual void Awake()
    {
        if (GameObject.FindGameObjectsWithTag("Music").Length > 1)
        {
            Destroy(gameObject);
        }

        DontDestroyOnLoad(transform.gameObject);
    }
}
