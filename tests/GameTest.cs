/*
 * Base for the game tests. Its constructor captures console output and clears saved preferences,
 * game time and the static flags that would otherwise carry over from an earlier test. Because
 * that state is static and shared, the assembly attribute turns off parallel test runs.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Loads the host's scenes with a fresh run's saved values and time, plays host commands split by
/// ';' and reads back what the game printed.
/// </summary>
public class GameTest
{
    protected StringWriter output = new StringWriter();

    protected GameTest()
    {
        Console.SetOut(output);
        PlayerPrefs.DeleteAll();
        Time.timeScale = 1;
        Time.time = 0;
        PlayerControl.stopControls = false;
        GameManager.Run = false;
        Input.keys.Clear();
    }

    protected void Load(string scene)
    {
        Host.Start(scene);
    }

    protected void Level(int level)
    {
        PlayerPrefs.SetInt("Level", level);
        Host.Start("GamePlay");
    }

    protected void Begin(int level)
    {
        Level(level);
        Play("wait 5; click GameManager StartOk");
    }

    protected void Play(string commands)
    {
        foreach (string command in commands.Split(';'))
            Host.Run(command.Trim());
    }

    protected GameObject Obj(string name)
    {
        return Host.Find(name);
    }

    protected T Get<T>(string name) where T : Component
    {
        return Host.Find(name).GetComponent<T>();
    }

    protected bool On(string name)
    {
        return Host.Find(name).activeSelf;
    }

    protected bool Gone(string name)
    {
        // Checks the engine's object list, not the active flag that On reads.
        return !Engine.objects.Exists(go => go.name == name);
    }

    protected int Count(string text)
    {
        // Counts non-overlapping occurrences in everything printed since the test began; for
        // example, "a x b x" split on "x" gives 3 parts, so 2.
        return output.ToString().Split(text).Length - 1;
    }

    protected GameManager GM
    {
        get { return Get<GameManager>("GameManager"); }
    }
}
