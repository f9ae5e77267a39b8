/*
 * Plays the level-select screen from the command line. Main first stores every key=value argument
 * in PlayerPrefs, so saved progress is in place when the first frame runs Awake and Start. Each
 * remaining argument then names a parameterless public method declared on Levels. That method is
 * invoked like a button tap and followed by one frame. Four seconds of frames let delayed Invoke
 * calls come due, and Show then prints the canvases, open levels, shown panels and saved keys.
 */
using System;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Host does Unity's part for the level-select screen, and no more: Build lays out the screen as
/// the scene would, and Main puts saved progress into PlayerPrefs, runs the frames, passes on the
/// player's taps and prints what the screen shows. It is a stand-in for the engine, not game code.
/// </summary>
public class Host
{
    /// <summary>
    /// The int keys that Show prints, in this order; GoldAmount is left out because it is read as a
    /// string.
    /// </summary>
    static readonly string[] keys = { "story", "LevelNumber", "LevelNumber1", "LevelNumber2", "lockNumb", "lockNumb1", "lockNumb2", "atch", "atch1", "atch2", "atch11", "atch22", "score", "adsunlock", "LevelCompletCounter" };

    /// <summary>
    /// Builds a new scene with the real Levels, Bus_Selection and btnoffscmain, their fields wired.
    /// Awake and Start run on the first frame that Engine.Run plays.
    /// </summary>
    public static Levels Build()
    {
        // Clears the engine's behaviours, pending Invokes and loaded scene name, but not
        // PlayerPrefs or the static fields of Levels.
        Engine.NewScene();
        Levels levels = new GameObject("Levels").AddComponent<Levels>();
        levels.loading = NewCanvas("loading", false);
        levels.store = NewCanvas("store", false);
        levels.level = NewCanvas("level", true);
        levels.storcanvas = NewCanvas("storcanvas", false);
        // Added after Levels, yet bs is set in time for Levels.Start, because a frame calls Awake
        // on every new behaviour before any Start.
        Bus_Selection bus = new GameObject("Bus_Selection").AddComponent<Bus_Selection>();
        bus.storycanvas = NewCanvas("storycanvas", false);
        bus.LevelCanvas = NewCanvas("LevelCanvas", true);
        new GameObject("btnoffscmain").AddComponent<btnoffscmain>();
        // Twenty-one level buttons, all locked at first; Show counts btn2[i] as level i + 2, so
        // btn2[0] is level 2.
        levels.btn2 = NewObjects("btn2", 21, true);
        foreach (GameObject button in levels.btn2)
        {
            button.AddComponent<Button>().interactable = false;
        }
        levels.loc2 = NewObjects("loc2", 21, true);
        levels.attachment = NewObjects("attachment", 20, false);
        levels.attachment1 = NewObjects("attachment1", 14, false);
        levels.attach3 = NewObjects("attach3", 10, false);
        levels.attach1 = NewObjects("attach1", 2, false);
        levels.attach2 = NewObjects("attach2", 2, false);
        levels.extra = NewObjects("extra", 2, false);
        GameObject current = new GameObject("currentButton");
        levels.currentButton = current.AddComponent<Button>();
        levels.currentButton.image = current.AddComponent<Image>();
        levels.newSprite = new Sprite();
        levels.player = new GameObject("player").AddComponent<Text>();
        levels.playername = NewObjects("playername", 1, false)[0];
        return levels;
    }

    static Canvas NewCanvas(string name, bool enabled)
    {
        Canvas canvas = new GameObject(name).AddComponent<Canvas>();
        canvas.enabled = enabled;
        return canvas;
    }

    static GameObject[] NewObjects(string name, int count, bool active)
    {
        GameObject[] objects = new GameObject[count];
        for (int i = 0; i < count; i++)
        {
            objects[i] = new GameObject(name + "[" + i + "]");
            objects[i].SetActive(active);
        }
        return objects;
    }

    /// <summary>
    /// Each key=value argument is saved progress; every other argument is a tap on the button wired
    /// to the public method of Levels with that name, followed by a frame.
    /// </summary>
    static void Main(string[] args)
    {
        foreach (string arg in args)
        {
            // The limit of 2 splits only at the first '=', so score=1=2 stores the string "1=2"
            // under score.
            string[] pair = arg.Split('=', 2);
            if (pair.Length == 2)
            {
                // A value that parses, as in score=22000, is saved as an int; GoldAmount=Ana is
                // saved as a string, which GetInt reads as 0.
                if (int.TryParse(pair[1], out int number))
                {
                    PlayerPrefs.SetInt(pair[0], number);
                }
                else
                {
                    PlayerPrefs.SetString(pair[0], pair[1]);
                }
            }
        }
        Levels levels = Build();
        // Run(0) still plays one frame, in which every component added by Build gets Awake and
        // Start.
        Engine.Run(0);
        foreach (string arg in args)
        {
            if (arg.Contains('='))
            {
                continue;
            }
            // DeclaredOnly and the empty parameter list admit only Levels' own public methods
            // without arguments, so MonoBehaviour's Invoke cannot be tapped.
            MethodInfo tap = typeof(Levels).GetMethod(arg, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly, Type.EmptyTypes);
            if (tap == null)
            {
                Console.WriteLine("unknown button: " + arg);
                continue;
            }
            Console.WriteLine("tap " + arg);
            // DoNotWrapExceptions lets an exception from the tapped method surface as itself
            // rather than inside a TargetInvocationException.
            tap.Invoke(levels, BindingFlags.DoNotWrapExceptions, null, null, null);
            // One frame after each tap runs Update and any Invoke due within its 0.02 s of game
            // time.
            Engine.Run(0);
        }
        // 4 / 0.02 = 200 frames, enough for an Invoke due up to four seconds of game time later,
        // unless timeScale is 0.
        Engine.Run(4);
        Show(levels);
    }

    static void Show(Levels levels)
    {
        Console.WriteLine();
        Console.WriteLine("canvases: loading " + On(levels.loading) + ", store " + On(levels.store) + ", level " + On(levels.level) + ", storcanvas " + On(levels.storcanvas) + ", story " + On(Bus_Selection.bs.storycanvas) + ", level canvas " + On(Bus_Selection.bs.LevelCanvas));
        string open = "1";
        // Level 1 is always listed; with btn2[0] and btn2[1] interactable the line reads "1 2 3".
        for (int i = 0; i < levels.btn2.Length; i++)
        {
            if (levels.btn2[i].GetComponent<Button>().interactable)
            {
                open += " " + (i + 2);
            }
        }
        Console.WriteLine("open levels: " + open);
        Console.WriteLine("shown: attachment" + Shown(levels.attachment) + ", attachment1" + Shown(levels.attachment1) + ", attach3" + Shown(levels.attach3) + ", attach1" + Shown(levels.attach1) + ", attach2" + Shown(levels.attach2) + ", extra" + Shown(levels.extra));
        Console.WriteLine("name panel: " + (levels.playername.activeInHierarchy ? "shown, \"" + levels.player.text + "\"" : "hidden"));
        string saved = "";
        foreach (string key in keys)
        {
            if (PlayerPrefs.HasKey(key))
            {
                // A key saved as a string prints 0 here.
                saved += " " + key + "=" + PlayerPrefs.GetInt(key);
            }
        }
        Console.WriteLine("saved:" + saved + (PlayerPrefs.HasKey("GoldAmount") ? " GoldAmount=" + PlayerPrefs.GetString("GoldAmount") : ""));
        Console.WriteLine("btnoffscmain.bk.pay: " + btnoffscmain.bk.pay);
        // Null until LoadLevel is called after Build's NewScene.
        Console.WriteLine("scene loaded: " + (Application.loadedLevelName ?? "none"));
    }

    static string On(Canvas canvas)
    {
        return canvas.enabled ? "on" : "off";
    }

    static string Shown(GameObject[] objects)
    {
        string shown = "";
        for (int i = 0; i < objects.Length; i++)
        {
            if (objects[i].activeInHierarchy)
            {
                shown += " [" + i + "]";
            }
        }
        // Returns " none" when no object in the array is active.
        return shown == "" ? " none" : shown;
    }
}
