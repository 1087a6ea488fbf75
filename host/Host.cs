// Unity's part for the game's scripts: starts the engine stand-in on the scene table and turns
// the player's taps into calls, as the scene's buttons would.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Host
{
    /// <summary>Starts from scene 0 with the PlayerPrefs kept in dataPath, and runs until the menu is up.</summary>
    public static void Start(string dataPath, int? seed = null)
    {
        Engine.Reset(dataPath, seed);
        SceneTable.Register();
        Engine.BuildScene(0);
        Engine.Frame();
        Engine.Frame();
    }

    /// <summary>
    /// One line of input: "Type.Method [argument]" calls that handler on the active component of
    /// that type, "click Name" taps the Button on the object of that name, "wait Seconds" lets
    /// that much time pass. One frame runs after each line.
    /// </summary>
    public static void Tap(string line)
    {
        line = line.Trim();
        if (line.Length == 0) return;
        Console.WriteLine("> " + line);
        var parts = line.Split(' ', 2);
        string argument = parts.Length > 1 ? parts[1].Trim() : null;
        int frames = 1;
        if (parts[0] == "wait")
        {
            frames = Math.Max(1, (int)Math.Round(float.Parse(argument, CultureInfo.InvariantCulture) / Engine.FrameTime));
        }
        else if (parts[0] == "click")
        {
            Click(argument);
        }
        else
        {
            Call(parts[0], argument);
        }
        for (int i = 0; i < frames; i++)
        {
            Engine.Frame();
        }
    }

    private static void Click(string name)
    {
        var button = Engine.Find<Button>().FirstOrDefault(b => b.name == name);
        if (button == null || !button.interactable || !button.enabled)
        {
            Console.WriteLine("No button to tap: " + name);
            return;
        }
        Guard(() => button.onClick.Invoke());
    }

    private static void Call(string handler, string argument)
    {
        int dot = handler.LastIndexOf('.');
        var type = dot < 0 ? null : typeof(MainUi).Assembly.GetType(handler.Substring(0, dot));
        var target = type == null ? null : UnityEngine.Object.FindObjectOfType(type);
        int count = argument == null ? 0 : 1;
        var method = type?.GetMethods(BindingFlags.Instance | BindingFlags.Public)
            .FirstOrDefault(m => m.Name == handler.Substring(dot + 1) && m.GetParameters().Length == count);
        if (target == null || method == null)
        {
            Console.WriteLine("No handler to tap: " + handler);
            return;
        }
        var args = count == 0 ? null : new[] { Convert.ChangeType(argument, method.GetParameters()[0].ParameterType, CultureInfo.InvariantCulture) };
        Guard(() => method.Invoke(target, args));
    }

    /// <summary>A handler's exception is logged and the game goes on, as in Unity.</summary>
    private static void Guard(Action tap)
    {
        try
        {
            tap();
        }
        catch (Exception e)
        {
            Engine.LogException(e is TargetInvocationException t ? t.InnerException : e);
        }
    }
}
