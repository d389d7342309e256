using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// Globals and the engine stand-in are static.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests
{
    static void NewGame()
    {
        // Start ends on the frame that loads Menu, so Play is live when it is tapped; the tap asks
        // for Level1 and the single frame after it applies that load.
        Play.Start();
        Assert.True(Play.Tap("Play"));
        Play.Run(1);
    }

    static void Load(string level)
    {
        // LoadLevel only records the name; the following frame swaps the scene, keeping only
        // objects marked by DontDestroyOnLoad.
        Application.LoadLevel(level);
        Play.Run(1);
    }

    /// <summary>
    /// Matches on name, and an Instantiate copy takes the prefab's name, so spawned art is counted
    /// by its resource path.
    /// </summary>
    static int Count(string name) => GameObject.live.Count(g => g.name == name);

    /// <summary>
    /// Reads shown rather than text, so a string appears here only after Commit.
    /// </summary>
    static string[] Texts() => GameObject.live.SelectMany(g => g.components.OfType<tk2dTextMesh>()).Select(t => t.shown).ToArray();

    [Fact]
    public void NewGamePutsEveryGlobalBackAndLoadsLevel1()
    {
        Play.Start();
        Globals.lives = 0;
        Globals.holder = 1;
        Globals.levelreached = 5;
        Globals.balloons = 0;
        Globals.levelpassed = 1;
        Globals.order = 1;
        Play.Tap("Play");
        // The tap alone resets the globals; Level1 itself arrives only after the next frame.
        Assert.Equal((8, 0, 1, 4, 0, 3), (Globals.lives, Globals.holder, Globals.levelreached, Globals.balloons, Globals.levelpassed, Globals.order));
        Play.Run(1);
        Assert.Equal("Level1", Application.loadedLevelName);
    }

    [Fact]
    public void Level1PopsFourBalloonsThenLoadsLevel2()
    {
        NewGame();
        Play.Tap("Balloon");
        Assert.Equal(3, Globals.balloons);
        Assert.Equal((3, 1), (Count("Balloon"), Count("Sprites/L1/Pop")));
        Play.Tap("Balloon");
        Play.Tap("Balloon");
        Play.Tap("Balloon");
        // Fifty frames cover 1 s of game time.
        Play.Run(50);
        Assert.Equal("Level2", Application.loadedLevelName);
    }

    [Fact]
    public void Level2PassPlaysItsAudioAndLoadsLevel3()
    {
        NewGame();
        Load("Level2");
        var pass = GameObject.Find("Pass");
        Play.Tap("Pass");
        Assert.True(pass.GetComponent<AudioSource>().isPlaying);
        Play.Run(50);
        Assert.Equal("Level3", Application.loadedLevelName);
    }

    [Fact]
    public void Level3TooEarlyCostsOneLifeThenOrder321Passes()
    {
        NewGame();
        Load("Level3");
        Play.Tap("Button1");
        Assert.Equal((7, 1), (Globals.lives, Count("Sprites/All/cross")));
        Play.Tap("Button3");
        Play.Tap("Button2");
        Play.Tap("Button1");
        Assert.Equal(3, Count("Sprites/L3/ButtGreen"));
        Play.Run(50);
        Assert.Equal("Level4", Application.loadedLevelName);
    }

    [Fact]
    public void Level4SwattedFlyLeavesSplatterAndLoadsLevel5()
    {
        NewGame();
        Load("Level4");
        Play.Tap("Fly");
        Assert.Equal((0, 1), (Count("Fly"), Count("Sprites/L4/Splatter")));
        Play.Run(50);
        Assert.Equal("Level5", Application.loadedLevelName);
    }

    [Fact]
    public void MissedTapPutsACrossUnderTheTouchThatRisesFallsAndGoes()
    {
        NewGame();
        Play.Tap("Background 520 360");
        var cross = GameObject.Find("Sprites/All/cross");
        Assert.Equal(7, Globals.lives);
        // An 800x600 screen with orthographicSize 5 gives 10/600 units per pixel, so (520, 360)
        // lies 120 and 60 pixels off centre and maps to x 2, y 1 around the camera at the origin.
        Assert.Equal((2f, 1f, 0f), (cross.transform.position.x, cross.transform.position.y, cross.transform.position.z));
        Play.Run(29);
        // The test expects the cross at y 3.9 to three decimals after 29 frames and falling after
        // 40. It is still live after 139 frames and gone on the 140th.
        Assert.Equal(3.9f, cross.transform.position.y, 3);
        Play.Run(11);
        Assert.True(cross.transform.position.y < 3.9f);
        Play.Run(99);
        Assert.Equal(1, Count("Sprites/All/cross"));
        Play.Run(1);
        Assert.Equal(0, Count("Sprites/All/cross"));
    }

    [Fact]
    public void LivesShowsTheCommittedCountEveryFrame()
    {
        NewGame();
        Play.Run(1);
        Assert.Equal(new[] { "Lives: 8" }, Texts());
        Globals.lives = 5;
        Play.Run(1);
        Assert.Equal(new[] { "Lives: 5" }, Texts());
    }

    [Fact]
    public void NoLivesLeftStopsTapsAndLoadsGameOver()
    {
        NewGame();
        Globals.lives = 1;
        Play.Tap("Background");
        Play.Run(1);
        Play.Tap("Balloon");
        Assert.Equal((0, 4), (Globals.lives, Count("Balloon")));
        Play.Run(49);
        Assert.Equal("GameOver", Application.loadedLevelName);
    }

    [Fact]
    public void GameOverShowsLevelReachedAndKeepsTheBestOverAWorseGame()
    {
        // With no prefs file, GetInt reads 0 for every key, so the best reach starts fresh.
        File.Delete(PlayerPrefs.path);
        // The ad counter sits in one static instance shared by all tests, so the check is against
        // the value found here.
        var adsAsked = AdmobAd.Instance().interstitialsAsked;
        NewGame();
        Load("Level4");
        Globals.lives = 0;
        Play.Run(50);
        Assert.Equal(new[] { "Level Reached    = 4", "Best Ever Reach = 4" }, Texts());
        Assert.Equal(adsAsked + 1, AdmobAd.Instance().interstitialsAsked);
        Play.Tap("Again");
        Load("Level2");
        Globals.lives = 0;
        Play.Run(50);
        Assert.Equal(new[] { "Level Reached    = 2", "Best Ever Reach = 4" }, Texts());
    }

    [Fact]
    public void OneMusicOutlivesLevelLoadsAndANewGame()
    {
        NewGame();
        var music = GameObject.Find("Music");
        Load("GameOver");
        Play.Tap("Again");
        Play.Run(1);
        Assert.Equal("Level1", Application.loadedLevelName);
        // Single fails on zero or several Music-tagged objects, so this shows the kept Music is
        // not duplicated by the new Level1.
        Assert.Same(music, GameObject.FindGameObjectsWithTag("Music").Single());
    }

    [Fact]
    public void BalloonTappedAfterTheWinPopsNothing()
    {
        NewGame();
        Globals.balloons = 1;
        Play.Tap("Balloon");
        Play.Run(1);
        Play.Tap("Balloon");
        Assert.Equal((0, 3), (Globals.balloons, Count("Balloon")));
    }

    [Fact]
    public void EarlyButton2OrButton1CostsOneLifeAndTheOrderGoesOn()
    {
        NewGame();
        Load("Level3");
        Play.Tap("Button2");
        Assert.Equal((7, 1, 3), (Globals.lives, Count("Sprites/All/cross"), Globals.order));
        Play.Tap("Button3");
        Play.Tap("Button1");
        Assert.Equal((6, 2, 2), (Globals.lives, Count("Sprites/All/cross"), Globals.order));
        Play.Tap("Button2");
        Play.Tap("Button1");
        Assert.Equal((6, 1), (Globals.lives, Globals.levelpassed));
    }

    [Fact]
    public void BackgroundGivesNoCrossWithNoLivesOrOnceWon()
    {
        NewGame();
        Globals.lives = 0;
        Play.Tap("Background");
        Assert.Equal((0, 0), (Globals.lives, Count("Sprites/All/cross")));
        Globals.lives = 8;
        Load("Level2");
        Play.Tap("Pass");
        Play.Run(1);
        Play.Tap("Background");
        Assert.Equal((8, 0), (Globals.lives, Count("Sprites/All/cross")));
    }

    [Fact]
    public void LevelLoadWaitsSevenTenthsAndGoesOneLevelOn()
    {
        NewGame();
        Load("Level2");
        Play.Tap("Pass");
        // Each frame runs due coroutines before time moves on by 0.02 s. A 0.7 s wait therefore
        // comes due on the 36th frame after the tap, and the load lands at that frame's end.
        Play.Run(35);
        Assert.Equal("Level2", Application.loadedLevelName);
        Play.Run(1);
        Assert.Equal(("Level3", 3, 0), (Application.loadedLevelName, Globals.levelreached, Globals.levelpassed));
        Play.Run(50);
        Assert.Equal("Level3", Application.loadedLevelName);
    }
}
