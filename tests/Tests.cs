using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

public class Tests
{
    /// <summary>
    /// Gets a new writer for each test, because xUnit builds a new instance per test, so Count sees
    /// only that test's output.
    /// </summary>
    StringWriter output = new StringWriter();

    public Tests()
    {
        Console.SetOut(output);
        // Load leaves timeScale alone, so a pause in an earlier test would otherwise freeze this
        // test's frames.
        Time.timeScale = 1;
    }
    static levelcomplete Start(int level)
    {
        // Stored before Load because Load sends Start.
        PlayerPrefs.SetInt("Level", level);
        return Program.Load();
    }
    int Count(string line)
    {
        // Counts matches by splitting the output: "x A y A" splits into 3 pieces, which gives 2.
        return output.ToString().Split(line).Length - 1;
    }

    [Fact]
    public void StartShowsTheStoredLevelAndFindsThePlayerAfterThreeSeconds()
    {
        // Player is not public, so it is read by reflection, and the name must match the field.
        FieldInfo player = typeof(levelcomplete).GetField("Player", BindingFlags.NonPublic | BindingFlags.Instance);
        levelcomplete level = Start(1);
        Program.Frame();
        Program.Frame();
        Assert.Null(player.GetValue(level));
        Assert.Equal(new[] { false, true, false }, Array.ConvertAll(level.Levels, l => l.activeSelf));
        // The third frame moves Time.time 3 seconds past the start, and only then is Player set.
        Program.Frame();
        Assert.NotNull(player.GetValue(level));
        // Stored level 3 has no entry in the three Levels, so none is shown.
        level = Start(3);
        Program.Frame();
        Assert.DoesNotContain(level.Levels, l => l.activeSelf);
    }

    [Fact]
    public void NextReplayAndHomeLoadTheirScenesWithAnAd()
    {
        Start(1);
        Assert.Contains("Canvas, Level 3,", Program.Press("next"));
        GameObject canvas = Program.canvas;
        Assert.Contains("Canvas, Level 3,", Program.Press("replay"));
        // A new canvas proves that Press rebuilt the scene instead of only running a frame.
        Assert.NotSame(canvas, Program.canvas);
        Assert.Contains("Canvas, Level 1,", Program.Press("next"));
        // Home requests a scene other than the loaded one, so Press returns before running a
        // frame.
        Assert.Equal("Home: loads the scene main menu", Program.Press("Home"));
        Assert.Equal(4, Count("Unity ad shown"));
    }

    [Fact]
    public void PauseFreezesTimeAndResumeLetsItRun()
    {
        levelcomplete level = Start(0);
        Assert.Equal("pause: timeScale 0, shown: Canvas, Level 1, FPS Player, Pause Menu, Gamepad, admob", Program.Press("pause"));
        // Hiding the gamepad by hand shows that resume turns it back on.
        level.gamepad.SetActive(false);
        Assert.Equal("resume: timeScale 1, shown: Canvas, Level 1, FPS Player, Gamepad, admob", Program.Press("resume"));
    }

    [Fact]
    public void UiPauseShowsTheUnityAdElseAnInterstitial()
    {
        Start(0);
        // This goes straight to the canvas with no frame, so timeScale is checked right after the
        // handler runs.
        Program.canvas.SendMessage("Pause");
        Assert.Equal(0, Time.timeScale);
        Program.Press("Pause");
        Assert.EndsWith("timeScale 0, shown: Canvas, Level 1, FPS Player, Pause Menu, admob", Program.Press("Pause"));
        // Advertisement.Show clears its ready flag, so of the three Pause messages only the first
        // gets a Unity ad and the other two fall back to an interstitial.
        Assert.Equal(1, Count("Unity ad shown"));
        Assert.Equal(2, Count("Interstitial shown"));
    }
}
