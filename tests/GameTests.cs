/*
 * Drives the example's Engine with the same typed commands a console user would enter, then checks
 * the text that Engine.State returns and the saved PlayerPrefs values. Play reloads the title
 * scene before each scenario, and the tests then chain further Engine.Command calls. Those calls
 * work on the shared static scene list.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// PlayerPrefs and the scene are static, so all the tests stay in this one class and run in turn.
public class GameTests
{
    // Starts on the title scene, which wipes the saved levels, then plays the commands.
    static string Play(params string[] commands)
    {
        Engine.Load("CenaInicial");
        foreach (string command in commands) Engine.Command(command);
        return Engine.State();
    }

    [Fact]
    public void TitleOpensMenuFromItsButtonOnly()
    {
        // The camera sits at (0,0,-10), so a click at 5 5 casts from (5,5) and misses the
        // half-unit MenuButton box at the origin, while 0 0 hits it.
        Assert.Equal("CenaInicial", Play("click 5 5"));
        Assert.Equal("Menu: open 1", Engine.Command("click 0 0"));
    }

    [Fact]
    public void TitleSceneLocksLevelsAgain()
    {
        for (int n = 1; n <= 4; n++) PlayerPrefs.SetInt("SavedLevel" + n, n);
        Assert.Equal("Menu: open 1", Play("load Menu"));
    }

    [Fact]
    public void MenuOpensUnlockedLevelsOnly()
    {
        Play();
        PlayerPrefs.SetInt("SavedLevel1", 1);
        Assert.Equal("Menu: open 1 2", Engine.Command("load Menu"));
        // Level3Collider sits at x 6 (i * 2), and level 3 is still locked, so the scene stays.
        // Level2Collider at x 4 opens Cena2.
        Assert.Equal("Menu: open 1 2", Engine.Command("click 6 0"));
        Assert.StartsWith("Cena2:", Engine.Command("click 4 0"));
    }

    [Fact]
    public void GoalSavesLevelAndReturnsToMenu()
    {
        StringWriter log = new StringWriter();
        // Debug.Log writes through Console.WriteLine, so redirecting Console captures the save
        // messages in log.
        Console.SetOut(log);
        Play();
        for (int n = 1; n <= 4; n++)
        {
            Engine.Command("load Cena" + n);
            Assert.StartsWith("Menu:", Engine.Command("touch Player"));
            Assert.Equal(n, PlayerPrefs.GetInt("SavedLevel" + n));
            Assert.Contains("SavedLevel = " + n, log.ToString());
        }
        Assert.Equal("Menu: open 1 2 3 4", Engine.State());
    }

    [Fact]
    public void LevelButtonReturnsToMenu()
    {
        Assert.StartsWith("Menu:", Play("load Cena2", "click 0 4"));
    }

    [Fact]
    public void CameraFollowsPlayerSmoothlyAndKeepsItsZ()
    {
        // The state line reads "Cena1: camera at X Y Z", so Skip(3) leaves the three numbers. One
        // move runs only 30 frames, leaving the camera partway.
        float[] p = Play("load Cena1", "move 5 3").Split(' ').Skip(3).Select(float.Parse).ToArray();
        Assert.InRange(p[0], 0.1f, 4.9f);
        Assert.InRange(p[1], 0.1f, 2.9f);
        Assert.Equal(-10, p[2]);
        Assert.Equal("Cena1: camera at 5.00 3.00 -10", Play("load Cena1", "move 5 3", "move 5 3", "move 5 3"));
    }

    [Fact]
    public void MenuLocksOnZeroUnlocksOnOwnNumberAndKeepsDisplayOtherwise()
    {
        Play();
        PlayerPrefs.SetInt("SavedLevel2", 2);
        Assert.Equal("Menu: open 1 3", Engine.Command("load Menu"));
        MenuLevelLock menu = GameObject.scene.SelectMany(o => o.components).OfType<MenuLevelLock>().Single();
        menu.levelReached1 = 9;
        menu.levelReached2 = 9;
        // A click at 50 50 hits no collider and only runs one frame of Update with the altered
        // fields.
        Assert.Equal("Menu: open 1 3", Engine.Command("click 50 50"));
    }

    [Fact]
    public void GoalIgnoresAnythingButThePlayer()
    {
        Assert.StartsWith("Cena1:", Play("load Cena1", "touch MenuButton"));
        Assert.Equal(0, PlayerPrefs.GetInt("SavedLevel1"));
    }
}
