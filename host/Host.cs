/*
 * Drives the game from text commands read from standard input, one per line, after loading the
 * MainMenu scene. Run splits each line into words and dispatches on the first one. Most commands
 * look objects up by name and then set input, component state or trigger messages, while wait
 * advances frames of 1/30 s through Engine.Frame. Contacts opened by enter stay in a shared list,
 * so Wait sends OnTriggerStay for them before every frame until a matching exit or the next Start.
 * Any exception from a command is caught and printed, so a bad line does not end the read loop.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Does the engine's part for the game: loads its scenes, runs frames of 1/30 s and turns typed
/// commands into button presses, slider drags, keys, mouse moves and trigger contacts.
/// </summary>
public static class Host
{
    /// <summary>
    /// Each entry is a pair: index 0 is the trigger that receives the messages, and index 1 is the
    /// other object, whose Collider is passed. Wait keeps pairs whose objects stop touching but
    /// skips them while Touching is false.
    /// </summary>
    static List<GameObject[]> contacts = new List<GameObject[]>();

    public static void Main()
    {
        Start("MainMenu");
        string line;
        while ((line = Console.ReadLine()) != null)
            Run(line);
    }

    /// <summary>
    /// Register must come before Load, because Engine.Load looks the name up in Engine.scenes and
    /// an unknown name throws. The contacts are cleared because Load marks every old object
    /// destroyed.
    /// </summary>
    public static void Start(string scene)
    {
        Scenes.Register();
        contacts.Clear();
        Engine.Load(scene);
    }

    /// <summary>
    /// Returns the first object in Engine.objects with exactly this name. Otherwise it prints a
    /// notice and returns null, and every command then fails with a NullReferenceException that Run
    /// prints.
    /// </summary>
    public static GameObject Find(string name)
    {
        foreach (GameObject go in Engine.objects)
            if (go.name == name)
                return go;
        Console.WriteLine("No object named " + name);
        return null;
    }

    public static void Run(string line)
    {
        // The line is split on spaces with empty entries dropped, so repeated spaces are fine but
        // tabs stay inside words. A missing argument throws IndexOutOfRangeException, which the
        // catch below reports.
        string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        // Blank lines and lines whose first word starts with # are comments.
        if (w.Length == 0 || w[0].StartsWith("#"))
            return;
        try
        {
            if (w[0] == "click")
                Click(Find(w[1]), w[2], w.Length > 3 ? w[3] : null);
            else if (w[0] == "drag")
                Find(w[1]).GetComponent<Scrollbar>().value = Number(w[2]);
            else if (w[0] == "press")
            {
                // The key goes into both the held set and the down set. Engine.Frame clears
                // keysDown after each frame, so GetKeyDown sees the press during the next frame
                // only.
                Input.keys.Add(Enum.Parse<KeyCode>(w[1]));
                Input.keysDown.Add(Enum.Parse<KeyCode>(w[1]));
            }
            else if (w[0] == "release")
            {
                Input.keys.Remove(Enum.Parse<KeyCode>(w[1]));
                Input.keysUp.Add(Enum.Parse<KeyCode>(w[1]));
            }
            else if (w[0] == "mouse")
            {
                // Engine.Frame clears Input.axes after each frame, so a mouse move counts for only
                // the first frame of the following wait.
                Input.axes["Mouse X"] = Number(w[1]);
                Input.axes["Mouse Y"] = Number(w[2]);
            }
            else if (w[0] == "enter" || w[0] == "exit")
                Contact(w[0] == "enter", Find(w[1]), Find(w[2]));
            else if (w[0] == "wait")
                Wait(Number(w[1]));
            else if (w[0] == "show")
                Show(Find(w[1]));
            else if (w[0] == "prefs")
            {
                foreach (KeyValuePair<string, int> pref in PlayerPrefs.values)
                    Console.WriteLine(pref.Key + " = " + pref.Value);
            }
            else
                Console.WriteLine("Unknown command: " + line);
        }
        catch (Exception e)
        {
            Console.WriteLine("Cannot do: " + line + " (" + e.Message + ")");
        }
    }

    static float Number(string text)
    {
        return float.Parse(text, CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// Calls the public method named method on the first component that has one taking no
    /// parameters (arg null) or one parameter (arg given). arg is converted to that parameter's
    /// type, so "2" becomes the int 2 for an int parameter. An overloaded name makes GetMethod
    /// throw AmbiguousMatchException, which Run reports.
    /// </summary>
    static void Click(GameObject go, string method, string arg)
    {
        foreach (Component c in go.components)
        {
            MethodInfo m = c.GetType().GetMethod(method);
            if (m == null || m.GetParameters().Length != (arg == null ? 0 : 1))
                continue;
            object[] args = arg == null ? null : new[] { Convert.ChangeType(arg, m.GetParameters()[0].ParameterType, CultureInfo.InvariantCulture) };
            try
            {
                m.Invoke(c, args);
            }
            catch (TargetInvocationException e)
            {
                // An exception inside the game's method is logged here and not passed on, so Run
                // prints no "Cannot do" line for it.
                Debug.LogException(e.InnerException);
            }
            return;
        }
        Console.WriteLine("No method " + method + " on " + go.name);
    }

    /// <summary>
    /// Positions are never compared. Any two objects count as touching when both have an enabled
    /// Collider and both are active in the hierarchy.
    /// </summary>
    static bool Touching(GameObject trigger, GameObject other)
    {
        Collider a = trigger.GetComponent<Collider>();
        Collider b = other.GetComponent<Collider>();
        return a != null && b != null && a.enabled && b.enabled && trigger.activeInHierarchy && other.activeInHierarchy;
    }

    static void Contact(bool enter, GameObject trigger, GameObject other)
    {
        if (!Touching(trigger, other))
        {
            Console.WriteLine("No contact between " + trigger.name + " and " + other.name);
            return;
        }
        // Removing the pair first keeps at most one entry per trigger and other pair, so a
        // repeated enter does not double the stay messages.
        contacts.RemoveAll(c => c[0] == trigger && c[1] == other);
        if (enter)
            contacts.Add(new[] { trigger, other });
        trigger.SendMessage(enter ? "OnTriggerEnter" : "OnTriggerExit", other.GetComponent<Collider>());
    }

    public static void Wait(float seconds)
    {
        // The frame count is seconds × 30, rounded: "wait 0.5" runs 15 frames, and "wait 0.01"
        // runs none.
        for (int i = 0; i < Math.Round(seconds * 30); i++)
        {
            foreach (GameObject[] c in contacts.ToArray())
            {
                if (Touching(c[0], c[1]))
                    c[0].SendMessage("OnTriggerStay", c[1].GetComponent<Collider>());
            }
            // Stay messages go out before the frame's Start and Update calls. Engine.Frame scales
            // the 1/30 s by Time.timeScale.
            Engine.Frame(1f / 30);
        }
    }

    /// <summary>
    /// For each component it walks from the concrete type up to, but not including, Component, so
    /// inherited members are listed as well. Public fields and public properties are shown, and
    /// private fields are added for types outside any namespace.
    /// </summary>
    static void Show(GameObject go)
    {
        Console.WriteLine(go.name + " active=" + go.activeSelf + " tag=" + go.tag + " position=" + go.transform.position + " rotation=" + go.transform.eulerAngles);
        foreach (Component c in go.components)
        {
            string line = "  " + c.GetType().Name;
            for (Type t = c.GetType(); t != typeof(Component); t = t.BaseType)
            {
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (f.IsPublic || t.Namespace == null)
                        line += Value(f.Name, f.GetValue(c));
                foreach (PropertyInfo p in t.GetProperties(BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly))
                    line += Value(p.Name, p.GetValue(c));
            }
            Console.WriteLine(line);
        }
    }

    /// <summary>
    /// Members whose names start with "&lt;" and null values print nothing. Engine objects print
    /// their name. A dictionary prints as {Run:True,Sit:False}, and other collections except
    /// strings are left out.
    /// </summary>
    static string Value(string name, object value)
    {
        if (name.StartsWith("<") || value == null)
            return "";
        if (value is UnityEngine.Object)
            return " " + name + "=" + ((UnityEngine.Object)value).name;
        if (value is IDictionary)
        {
            string entries = "";
            foreach (DictionaryEntry e in (IDictionary)value)
                entries += (entries == "" ? "" : ",") + e.Key + ":" + e.Value;
            return " " + name + "={" + entries + "}";
        }
        if (value is IEnumerable && !(value is string))
            return "";
        return " " + name + "=" + Convert.ToString(value, CultureInfo.InvariantCulture);
    }
}
