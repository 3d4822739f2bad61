using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The example's scene on a preferences file of the test's own, outside the checkout, with what it
/// prints recorded. Start again is a later run of the program on the same file.
/// </summary>
public sealed class Game : IDisposable
{
    readonly string prefs = Path.Combine(Path.GetTempPath(), "prefs-" + Guid.NewGuid() + ".json");
    readonly TextWriter console = Console.Out;
    readonly StringWriter output = new StringWriter();

    public Game()
    {
        Environment.SetEnvironmentVariable("PLAYERPREFS_FILE", prefs);
        Console.SetOut(output);
        Start();
    }

    public void Start()
    {
        Scene.Build();
    }

    /// <summary>Each line as typed: run, then one second of frames.</summary>
    public void Type(params string[] lines)
    {
        foreach (string line in lines)
        {
            Assert.Null(Host.Do(line));
            Engine.Run(1f);
        }
    }

    /// <summary>What was printed since the last call.</summary>
    public string Printed()
    {
        string printed = output.ToString();
        output.GetStringBuilder().Clear();
        return printed;
    }

    public string Screen()
    {
        StringWriter screen = new StringWriter();
        Host.Print(screen);
        return screen.ToString();
    }

    public bool Shown(string name)
    {
        return Host.Find(name)?.activeInHierarchy == true;
    }

    public T Get<T>(string name)
    {
        return Host.Find(name).GetComponent<T>();
    }

    public string Text(string name)
    {
        return Get<Text>(name).text;
    }

    public string Sprite(string name)
    {
        return Get<Image>(name)?.sprite.name ?? Get<SpriteRenderer>(name).sprite.name;
    }

    public void Dispose()
    {
        Console.SetOut(console);
        File.Delete(prefs);
    }
}
