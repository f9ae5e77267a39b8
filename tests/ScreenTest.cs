using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// PlayerPrefs, the engine's scene and the statics of Levels are shared, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// ScreenTest opens the screen that the example's Host builds, and taps its buttons as the host
/// does, each tap followed by a frame. What the screen prints is kept in output.
/// </summary>
public abstract class ScreenTest
{
    public StringWriter output = new StringWriter();

    protected ScreenTest()
    {
        PlayerPrefs.DeleteAll();
        Levels.adsnumb = 0;
        Levels.last_level = false;
        Time.timeScale = 1;
        Console.SetOut(output);
    }

    public static Levels Open(params (string key, int value)[] saved)
    {
        foreach ((string key, int value) in saved)
        {
            PlayerPrefs.SetInt(key, value);
        }
        Levels levels = Host.Build();
        Engine.Run(0);
        return levels;
    }

    public static void Tap(Levels levels, string button)
    {
        typeof(Levels).GetMethod(button, BindingFlags.Public | BindingFlags.Instance).Invoke(levels, BindingFlags.DoNotWrapExceptions, null, null, null);
        Engine.Run(0);
    }

    /// <summary>
    /// The number of level buttons that are interactable with their lock icon hidden.
    /// </summary>
    public static int Unlocked(Levels levels)
    {
        return Enumerable.Range(0, levels.btn2.Length).Count(i => levels.btn2[i].GetComponent<Button>().interactable && !levels.loc2[i].activeInHierarchy);
    }

    public int Count(string printed)
    {
        return output.ToString().Split('\n').Count(line => line.Trim() == printed);
    }
}
