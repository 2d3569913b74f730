// Test helper: plays the game through the host's code, as a player does. GameVar is static, so the tests run
// one at a time; each starts with GameVar as the program starts it and with a prefs file of its own.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class Play : IDisposable
{
    /// <summary>
    /// Each test gets a prefs file of its own, so saved values never carry from one test to the
    /// next.
    /// </summary>
    protected readonly string Prefs = Path.GetTempFileName();
    /// <summary>
    /// Kept so that Dispose can give the console back once the test has captured its output.
    /// </summary>
    readonly TextWriter console = Console.Out;
    protected readonly StringWriter Out = new StringWriter();

    // GameVar's statics as its type initializer left them. (Invoking the type initializer again through
    // reflection does not re-run it on this runtime, so the start values are kept and put back instead.)
    static readonly (FieldInfo field, object value)[] gameVarStart = typeof(GameVar)
        .GetFields(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static)
        .Where(f => !f.IsLiteral && !f.IsInitOnly).Select(f => (f, f.GetValue(null))).ToArray();

    protected Play()
    {
        // Runs before the host starts, so the test never sees a GameVar that an earlier test
        // changed.
        ResetGameVar();
        // Everything the host prints goes into Out, which Show and the tests read back.
        Console.SetOut(Out);
    }

    /// <summary>GameVar's statics back to their start values, as when the program starts.</summary>
    protected static void ResetGameVar()
    {
        foreach (var (field, value) in gameVarStart) field.SetValue(null, value);
    }

    public void Dispose()
    {
        Console.SetOut(console);
        // The console is given back first, so the delete runs with the output already restored.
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
        // Only what this call prints is returned. The text that was already in Out is cut off at
        // its length before the call.
        int from = Out.GetStringBuilder().Length;
        Host.Show(name);
        return Out.ToString().Substring(from);
    }

    /// <summary>The text that the named active object shows (TextMesh or UI Text).</summary>
    protected static string Text(string name)
    {
        GameObject go = Engine.FindActive(name);
        Assert.True(go != null, "no active object " + name);
        TextMesh mesh = go.GetComponents<TextMesh>().FirstOrDefault();
        // A TextMesh wins over a UI Text. If the object has neither, the lookup throws instead of
        // returning null.
        return mesh != null ? mesh.text : go.GetComponent<UnityEngine.UI.Text>().text;
    }

    /// <summary>The text of the moment message (JungjaTouchManager.AlertMessage), or null when it is hidden.</summary>
    protected static string Message() =>
        Active("MomentMessagePopObj") ? Engine.FindActive("MomentMessagePopObj").GetComponent<CtrMomentMessagePop>().txt.text : null;

    protected static bool Active(string name) => Engine.FindActive(name) != null;

    /// <summary>
    /// FindActive returns null for a hidden or absent object, so this throws rather than failing an
    /// assertion.
    /// </summary>
    protected static T Get<T>(string name) where T : Component => Engine.FindActive(name).GetComponent<T>();

    /// <summary>The colours of a popup's tab buttons, left and clicked (StaffPop, CtrShopScroll, CardPop).</summary>
    protected static readonly Color TabOff = new Color32(45, 159, 0, 255), TabOn = new Color32(0, 255, 128, 255);
}
