// The example that plays the engine's part: it makes the build order and each scene's objects with the
// fields the scene would set, taps the object named on each typed line ("NAME" or "NAME X Y", X Y a
// screen point) and runs 1 s of frames after it.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public static class Play
{
    public static void Main()
    {
        Start();
        Console.WriteLine(Show());
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            if (!Tap(line) && line.Trim() != "")
            {
                Console.WriteLine("nothing in play is named " + line.Trim().Split(' ')[0]);
            }

            Run(50);
            Console.WriteLine(Show());
        }
    }

    public static void Start()
    {
        GameObject.live.Clear();
        Resources.prefabs["Sprites/All/cross"] = Make<CrossMove>("Sprites/All/cross");
        Application.scenes = new List<(string name, Func<GameObject[]> build)>
        {
            ("Menu", () => new[] { Make<PlayButton>("Play") }),
            ("Level1", () => Level(Music(), Make<Balloon>("Balloon", -3, 2), Make<Balloon>("Balloon", -1, -2), Make<Balloon>("Balloon", 1, 2), Make<Balloon>("Balloon", 3, -2))),
            ("Level2", () => Level(Sounding<SimplePass>("Pass"))),
            ("Level3", () => Level(Make<Button1>("Button1", -3, 0), Make<Button2>("Button2", 0, 0), Make<Button3>("Button3", 3, 0))),
            ("Level4", () => Level(Make<KillFly>("Fly", 2, 1))),
            ("Level5", () => Level()),
            ("GameOver", () => new[] { Score(), Make<PlayButton>("Again", 0, -3) }),
        };
        Application.LoadLevel("Menu");
        Application.Frame();
    }

    /// <summary>
    /// Taps the first live object of the line's name, the mouse at the line's screen point or the
    /// screen's centre; false when nothing is named or in play under that name.
    /// </summary>
    public static bool Tap(string line)
    {
        var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        var target = words.Length > 0 ? GameObject.Find(words[0]) : null;
        if (target == null)
        {
            return false;
        }

        Input.mousePosition = words.Length > 2
            ? new Vector3(float.Parse(words[1]), float.Parse(words[2]), 0)
            : new Vector3(Screen.width / 2f, Screen.height / 2f, 0);
        target.SendMessage("OnMouseDown");
        return true;
    }

    public static void Run(int frames)
    {
        for (var i = 0; i < frames; i++)
        {
            Application.Frame();
        }
    }

    /// <summary>
    /// The level's name, each text mesh's committed text and the names of the live objects.
    /// </summary>
    public static string Show()
    {
        var texts = GameObject.live.SelectMany(g => g.components.OfType<tk2dTextMesh>()).Select(t => t.shown);
        return string.Join(" | ", texts.Prepend(Application.loadedLevelName).Append(string.Join(", ", GameObject.live.Select(g => g.name))));
    }

    static GameObject Make<T>(string name, float x = 0, float y = 0) where T : Component, new()
    {
        var g = new GameObject(name);
        g.transform.position = new Vector3(x, y, 0);
        g.AddComponent<T>();
        return g;
    }

    static GameObject Sounding<T>(string name) where T : Component, new()
    {
        var g = Make<T>(name);
        g.AddComponent<AudioSource>();
        return g;
    }

    static GameObject Music()
    {
        var music = Sounding<MusicLooper>("Music");
        music.tag = "Music";
        return music;
    }

    /// <summary>
    /// What every level holds beside its own objects.
    /// </summary>
    static GameObject[] Level(params GameObject[] own)
    {
        var camera = new GameObject("Camera").AddComponent<Camera>();
        camera.transform.position.z = -10;
        var lives = Make<Lives>("Lives", -5, 4);
        lives.GetComponent<Lives>().lives = lives.AddComponent<tk2dTextMesh>();
        var background = Make<spawnholes>("Background");
        background.GetComponent<spawnholes>().notepaper = camera;
        return own.Concat(new[] { Make<LevelManager>("LevelManager"), lives, camera.gameObject, background }).ToArray();
    }

    static GameObject Score()
    {
        var score = Make<FinalScore>("FinalScore");
        score.GetComponent<FinalScore>().level = score.AddComponent<tk2dTextMesh>();
        score.GetComponent<FinalScore>().bestlevel = score.AddComponent<tk2dTextMesh>();
        return score;
    }
}
