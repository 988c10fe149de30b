// Each test starts the program in a new data folder and plays it through the host's commands.
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Host and Program keep static state, which is why the assembly turns off parallel test runs.
/// </summary>
public abstract class GameTest
{
    protected GameTest()
    {
        // A fresh folder per test, so saves and files from other tests are never seen.
        Application.persistentDataPath = Directory.CreateTempSubdirectory().FullName;
        Restart();
    }

    /// <summary>
    /// Host.Reset leaves persistentDataPath alone, so a restart sees the files this test wrote
    /// before it.
    /// </summary>
    protected static void Restart()
    {
        Host.Reset();
        Program.Start();
    }

    protected static string Run(params string[] commands)
    {
        // Only the screen after the last command is returned; with no commands it is null.
        string screen = null;
        foreach (string command in commands) screen = Program.Run(command);
        return screen;
    }

    protected static string NewGame(string name) => Run("click New Game", "type " + name, "click Create");

    protected static bool Shown(string view) => Host.Active<View>().Any(v => v.GetType().Name == view);

    protected static string[] Popups() => Host.Active<PopUp>().Select(p => p.GetType().Name).ToArray();

    protected static Transform Map => MapController.instance.mapObject.transform;

    protected static string World() => string.Join(" ", Enumerable.Range(0, Map.childCount).Select(i => Map.GetChild(i).name + Map.GetChild(i).position));

    protected static SaveData Saved(string name) => JsonUtility.FromJson<SaveData>(File.ReadAllText(Path.Combine(Application.persistentDataPath, "saves", name + ".json")));

    protected static StringWriter Output()
    {
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        return output;
    }
}
