// A player's session for the tests: the host started on its own persistentDataPath, taps as the
// host reads them from standard input, and a restart that begins a new process's life.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public sealed class Session : IDisposable
{
    private readonly string dataPath = Path.Combine(Path.GetTempPath(), "game-test-" + Guid.NewGuid().ToString("N"));

    public Session() => Start();

    /// <summary>
    /// Writes these values over the save, saves PlayerPrefs, forgets everything a process holds,
    /// and starts the host again.
    /// </summary>
    public void Restart(params (string key, object value)[] save)
    {
        foreach (var (key, value) in save)
        {
            if (value is int i) PlayerPrefs.SetInt(key, i);
            else if (value is float f) PlayerPrefs.SetFloat(key, f);
            else PlayerPrefs.SetString(key, (string)value);
        }
        PlayerPrefs.Save();
        Start();
    }

    /// <summary>The scripts' static fields as a new process has them, read before any script runs.</summary>
    private static readonly (FieldInfo field, object value)[] FirstStatics = typeof(MainUi).Assembly.GetTypes()
        .Where(t => !t.IsGenericTypeDefinition)
        .SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
        .Where(f => !f.IsLiteral && !f.IsInitOnly)
        .Select(f => (f, f.GetValue(null)))
        .ToArray();

    private void Start()
    {
        foreach (var (field, value) in FirstStatics) field.SetValue(null, value);
        Host.Start(dataPath, 1);
    }

    public void Tap(params string[] lines)
    {
        foreach (var line in lines) Host.Tap(line);
    }

    public GameObject Object(string name) => Engine.Named(name);

    public string Text(string name) => Object(name).GetComponent<Text>().text;

    public bool Shown(string name) => Object(name).activeInHierarchy;

    public float Fill(string name) => Object(name).GetComponent<Image>().fillAmount;

    public T Find<T>() where T : Component => Engine.Find<T>().First();

    public void Dispose()
    {
        Assert.Empty(Engine.Errors);
        if (Directory.Exists(dataPath)) Directory.Delete(dataPath, true);
    }
}
