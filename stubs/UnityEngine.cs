// Stand-in for the Unity engine, which does not run outside the engine: only the members that the
// scripts in src/ call, plus the hooks through which example/Play.cs plays the engine's part
// (Application.scenes, Resources.prefabs, Application.Frame, and GameObject.SendMessage for a tap).
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }
    }

    public struct Quaternion
    {
        public static Quaternion identity;
    }

    public class Object
    {
        /// <summary>
        /// A live copy of a prefab at position; its behaviours get Awake at once.
        /// </summary>
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            var prefab = (GameObject)original;
            var copy = new GameObject(prefab.name) { tag = prefab.tag };
            copy.transform.position = position;
            foreach (var part in prefab.components)
            {
                var clone = (Component)part.MemberwiseClone();
                clone.gameObject = copy;
                copy.components.Add(clone);
            }

            GameObject.Play(new[] { copy });
            return copy;
        }

        public static void Destroy(Object obj)
        {
            GameObject.live.Remove((GameObject)obj);
        }

        public static void DontDestroyOnLoad(Object obj)
        {
            ((GameObject)obj).kept = true;
        }
    }

    public class GameObject : Object
    {
        /// <summary>
        /// The objects in play, in the order they came.
        /// </summary>
        public static readonly List<GameObject> live = new List<GameObject>();

        public string name;

        public string tag = "Untagged";

        public readonly Transform transform;

        public readonly List<Component> components = new List<Component>();

        internal bool kept;

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
        }

        public T AddComponent<T>() where T : Component, new()
        {
            var part = new T { gameObject = this };
            components.Add(part);
            return part;
        }

        public T GetComponent<T>() where T : Component
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public static GameObject Find(string name)
        {
            return live.FirstOrDefault(g => g.name == name);
        }

        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            return live.Where(g => g.tag == tag).ToArray();
        }

        /// <summary>
        /// Calls the method of that name on each behaviour, as the engine sends its messages, while
        /// the object is in play.
        /// </summary>
        public void SendMessage(string message)
        {
            foreach (var part in components.ToArray())
            {
                Send(part, message);
            }
        }

        internal static void Send(Component part, string message)
        {
            var method = part.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes);
            if (method != null && live.Contains(part.gameObject))
            {
                method.Invoke(part, null);
            }
        }

        internal static void Play(GameObject[] arriving)
        {
            live.AddRange(arriving);
            foreach (var g in arriving)
            {
                g.SendMessage("Awake");
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform => gameObject.transform;

        public AudioSource audio => gameObject.GetComponent<AudioSource>();
    }

    public class Transform : Component
    {
        public Vector3 position;
    }

    public class MonoBehaviour : Component
    {
        internal bool started;

        public void StartCoroutine(string methodName)
        {
            Application.Run(this, (IEnumerator)GetType().GetMethod(methodName).Invoke(this, null));
        }
    }

    public class AudioSource : Component
    {
        public bool isPlaying;

        public void Play()
        {
            isPlaying = true;
        }
    }

    public static class Screen
    {
        public static int width = 800, height = 600;
    }

    public class Camera : Component
    {
        public float orthographicSize = 5;

        /// <summary>
        /// Orthographic: the screen's height spans twice orthographicSize world units around the
        /// camera; z is the distance in front of it.
        /// </summary>
        public Vector3 ScreenToWorldPoint(Vector3 point)
        {
            var unitsPerPixel = 2 * orthographicSize / Screen.height;
            var eye = transform.position;
            return new Vector3(eye.x + (point.x - Screen.width / 2f) * unitsPerPixel, eye.y + (point.y - Screen.height / 2f) * unitsPerPixel, eye.z + point.z);
        }
    }

    public static class Input
    {
        public static Vector3 mousePosition;
    }

    public class WaitForSeconds
    {
        public readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public static class Resources
    {
        public static readonly Dictionary<string, GameObject> prefabs = new Dictionary<string, GameObject>();

        /// <summary>
        /// The prefab made under path; art that no script rides on is a blank placeholder.
        /// </summary>
        public static Object Load(string path, Type type)
        {
            if (!prefabs.ContainsKey(path))
            {
                prefabs[path] = new GameObject(path);
            }

            return prefabs[path];
        }
    }

    public static class PlayerPrefs
    {
        public static string path = "PlayerPrefs.txt";

        static Dictionary<string, int> Read()
        {
            return File.Exists(path)
                ? File.ReadAllLines(path).Select(l => l.Split('=')).ToDictionary(p => p[0], p => int.Parse(p[1]))
                : new Dictionary<string, int>();
        }

        public static int GetInt(string key)
        {
            return Read().TryGetValue(key, out var value) ? value : 0;
        }

        public static void SetInt(string key, int value)
        {
            var all = Read();
            all[key] = value;
            File.WriteAllLines(path, all.Select(p => p.Key + "=" + p.Value));
        }
    }

    public static class Application
    {
        /// <summary>
        /// The build order: a scene's place in it is its loadedLevel; build makes its objects.
        /// </summary>
        public static List<(string name, Func<GameObject[]> build)> scenes;

        public static int loadedLevel;

        public static string loadedLevelName;

        static string next;

        static double now;

        static readonly List<(MonoBehaviour owner, IEnumerator routine, double due)> routines = new List<(MonoBehaviour, IEnumerator, double)>();

        /// <summary>
        /// Takes effect at the end of the frame.
        /// </summary>
        public static void LoadLevel(string name)
        {
            next = name;
        }

        internal static void Run(MonoBehaviour owner, IEnumerator routine)
        {
            if (routine.MoveNext())
            {
                routines.Add((owner, routine, now + ((routine.Current as WaitForSeconds)?.seconds ?? 0)));
            }
        }

        /// <summary>
        /// One frame, 0.02 s of game time: Start, FixedUpdate, Update, the coroutines that are due,
        /// then a level load that was asked for.
        /// </summary>
        public static void Frame()
        {
            foreach (var part in GameObject.live.ToArray().SelectMany(g => g.components.OfType<MonoBehaviour>()).Where(b => !b.started).ToArray())
            {
                part.started = true;
                GameObject.Send(part, "Start");
            }

            foreach (var message in new[] { "FixedUpdate", "Update" })
            {
                foreach (var g in GameObject.live.ToArray())
                {
                    g.SendMessage(message);
                }
            }

            foreach (var r in routines.ToArray())
            {
                if (!GameObject.live.Contains(r.owner.gameObject))
                {
                    routines.Remove(r);
                }
                else if (now >= r.due - 1e-4)
                {
                    routines.Remove(r);
                    Run(r.owner, r.routine);
                }
            }

            now += .02;
            if (next != null)
            {
                loadedLevelName = next;
                next = null;
                loadedLevel = scenes.FindIndex(s => s.name == loadedLevelName);
                GameObject.live.RemoveAll(g => !g.kept);
                GameObject.Play(scenes[loadedLevel].build());
            }
        }
    }
}
