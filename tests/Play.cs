// Test helper: plays the game through the host's code, as a player does. GameVar is static, so the tests run
// one at a time; each starts with GameVar as the program starts it and with a prefs file of its own.
using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class Play : IDisposable
{
    protected readonly string Prefs = Path.GetTempFileName();
    readonly TextWriter console = Console.Out;
    protected readonly StringWriter Out = new StringWriter();

    protected Play()
    {
        typeof(GameVar).TypeInitializer.Invoke(null, null);
        Console.SetOut(Out);
    }

    public void Dispose()
    {
        Console.SetOut(console);
        File.Delete(Prefs);
    }

    /// <summary>Starts the host at a scene with this test's prefs.</summary>
    protected void Start(string scene = "Logo") { Host.Start(scene, Prefs); }

    /// <summary>Title, sign-in, touch: the game scene, with GameVar loaded from the prefs.</summary>
    protected void StartGame()
    {
        Start();
        Run("wait 1", "click Logo touch", "wait 0.5");
        Assert.Equal("GameScene", Engine.SceneName);
    }

    protected void Run(params string[] lines)
    {
        foreach (string line in lines) Host.Run(line);
    }

    /// <summary>What `show NAME` prints.</summary>
    protected string Show(string name)
    {
        int from = Out.GetStringBuilder().Length;
        Host.Show(name);
        return Out.ToString().Substring(from);
    }

    /// <summary>The text that the named active object shows (TextMesh or UI Text).</summary>
    protected static string Text(string name)
    {
        GameObject go = Engine.FindActive(name);
        Assert.True(go != null, "no active object " + name);
        TextMesh mesh = go.GetComponents<TextMesh>().Length > 0 ? go.GetComponent<TextMesh>() : null;
        return mesh != null ? mesh.text : go.GetComponent<UnityEngine.UI.Text>().text;
    }

    protected static bool Active(string name) => Engine.FindActive(name) != null;
}
