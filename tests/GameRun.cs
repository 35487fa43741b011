using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine stand-in's state is shared, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>One start of the example program, with a PlayerPrefs file of its own, driven by its commands.</summary>
public class GameRun
{
    readonly StringWriter output = new StringWriter();
    readonly string prefs = Path.GetTempFileName();

    public GameRun(params string[] savedPrefs)
    {
        File.WriteAllLines(prefs, savedPrefs);
        Console.SetOut(output);
        Host.Start(prefs);
    }

    /// <summary>At level selection.</summary>
    public static GameRun AtSelection(params string[] savedPrefs)
    {
        var run = new GameRun(savedPrefs);
        run.Run("click MainMenu startLoading 1", "wait 0.2");
        return run;
    }

    /// <summary>In the game scene, playing the level of that index.</summary>
    public static GameRun AtLevel(int level)
    {
        var run = new GameRun("LevelSelectedByPlayer=" + level);
        run.Run("click MainMenu startLoading 2", "wait 0.2");
        return run;
    }

    public string Output
    {
        get { return output.ToString(); }
    }

    /// <summary>Runs the commands and returns what they printed.</summary>
    public string Run(params string[] commands)
    {
        int from = output.GetStringBuilder().Length;
        foreach (string command in commands)
        {
            Host.Execute(command);
        }
        return Output.Substring(from);
    }

    /// <summary>A new start with the same PlayerPrefs file; returns what it printed.</summary>
    public string Restart()
    {
        int from = output.GetStringBuilder().Length;
        Host.Start(prefs);
        return Output.Substring(from);
    }

    public static T Get<T>(string name) where T : Component
    {
        return GameObject.Find(name).GetComponent<T>();
    }

    public static bool Active(string name)
    {
        return GameObject.Find(name) != null;
    }

    public static string Text(string name)
    {
        return Get<UnityEngine.UI.Text>(name).text;
    }

    public static void Near(float expected, float actual)
    {
        Assert.InRange(actual, expected - 0.3f, expected + 0.3f);
    }
}
