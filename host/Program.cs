// The host: the console program that stands in for Unity's player. It loads the first scene, reads the
// player's commands from standard input (one a line, see shared/design.md, "The host"), steps the
// stand-in engine's frames and prints, on `show`, what the objects show.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

static class Program
{
    public static int Main(string[] args)
    {
        Console.OutputEncoding = Encoding.UTF8;
        string scene = args.Length > 0 ? args[0] : "Logo";
        if (!Scenes.Names.Contains(scene))
        {
            Console.WriteLine("unknown scene " + scene + " (scenes: " + string.Join(", ", Scenes.Names) + ")");
            return 1;
        }
        Host.Start(scene);
        string line;
        while ((line = Console.ReadLine()) != null)
            if (!Host.Run(line)) return 0;
        Host.End();
        return 0;
    }
}

/// <summary>The command runner, for the program and the tests: Start a scene, Run command lines.</summary>
public static class Host
{
    /// <summary>Clears the engine (prefs kept in prefsFile, or PLAYERPREFS_FILE, or playerprefs.txt),
    /// registers the scenes and resources and loads the first scene.</summary>
    public static void Start(string scene = "Logo", string prefsFile = null)
    {
        Engine.Reset(prefsFile);
        Scenes.Register();
        Engine.LoadScene(scene);
    }

    /// <summary>Runs one command line; false once the game has ended (quit, or Application.Quit).</summary>
    public static bool Run(string commandLine)
    {
        if (Engine.QuitRequested) return false;
        string[] words = (commandLine ?? "").Trim().Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0) return true;
        string arg = words.Length > 1 ? words[1] : null;
        switch (words[0])
        {
            case "tap":
                Engine.Touch();
                Engine.Step();
                break;
            case "click" when words.Length >= 3:
                Click(words[1], words[2], words.Length > 3 ? string.Join(" ", words.Skip(3)) : null);
                break;
            case "key" when arg != null:
                if (Enum.TryParse(arg, true, out KeyCode key) && Enum.IsDefined(typeof(KeyCode), key))
                {
                    Engine.PressKey(key);
                    Engine.Step();
                }
                else Console.WriteLine("unknown key " + arg);
                break;
            case "wait" when arg != null:
                if (float.TryParse(arg, NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds))
                    Engine.Wait(seconds);
                else Console.WriteLine("not a number of seconds: " + arg);
                break;
            case "show":
                Show(arg);
                break;
            case "pause":
            case "resume":
                Engine.Pause(words[0] == "pause");
                Engine.Step();
                break;
            case "quit":
                Application.Quit();
                break;
            default:
                Console.WriteLine("unknown command: " + commandLine.Trim());
                break;
        }
        return !Engine.QuitRequested;
    }

    /// <summary>The end of input: the app goes to the background, then quits.</summary>
    public static void End()
    {
        if (Engine.QuitRequested) return;
        Engine.Pause(true);
        Application.Quit();
    }

    /// <summary>A button: the public METHOD of a component of the active object NAME, then one frame.</summary>
    static void Click(string name, string method, string arg)
    {
        GameObject go = Engine.FindActive(name);
        if (go == null)
        {
            Console.WriteLine("no active object " + name);
            return;
        }
        int count = arg == null ? 0 : 1;
        foreach (Component c in go.GetComponents<Component>())
        {
            MethodInfo m = c.GetType().GetMethods(BindingFlags.Public | BindingFlags.Instance)
                .FirstOrDefault(x => x.Name == method && x.GetParameters().Length == count);
            if (m == null) continue;
            object[] args = null;
            if (count == 1)
            {
                Type type = m.GetParameters()[0].ParameterType;
                try
                {
                    args = new[] { type.IsEnum ? Enum.Parse(type, arg, true) : Convert.ChangeType(arg, type, CultureInfo.InvariantCulture) };
                }
                catch (Exception e) when (e is FormatException || e is InvalidCastException || e is ArgumentException || e is OverflowException)
                {
                    Console.WriteLine("bad argument " + arg + " for " + name + "." + method);
                    return;
                }
            }
            Engine.Invoke(c, m, args);
            Engine.Step();
            return;
        }
        Console.WriteLine("no method " + method + (count == 1 ? "(arg)" : "()") + " on " + name);
    }

    /// <summary>Prints the active objects under the active object NAME (every scene root when NAME is null):
    /// its path, the text or sprite it shows, its position when not zero.</summary>
    public static void Show(string name)
    {
        if (name == null)
        {
            foreach (GameObject root in Engine.Roots) if (root.activeInHierarchy) Show(root.transform, root.name);
            return;
        }
        GameObject go = Engine.FindActive(name);
        if (go == null) Console.WriteLine("no active object " + name);
        else Show(go.transform, go.name);
    }

    static void Show(Transform t, string path)
    {
        if (!t.gameObject.activeInHierarchy) return;
        StringBuilder line = new StringBuilder(path);
        foreach (Component c in t.gameObject.GetComponents<Component>())
        {
            string text = c is Text x ? x.text : c is TextMesh m ? m.text : c is tk2dTextMesh k ? k.text : null;
            if (text != null) line.Append("  \"").Append(text.Replace("\n", "\\n")).Append('"');
            string sprite = c is Image i ? (i.sprite == null ? null : i.sprite.name)
                : c is tk2dBaseSprite s ? s.CurrentSprite : c is tk2dSpriteAnimator a ? a.CurrentClip : null;
            if (sprite != null) line.Append("  [").Append(sprite).Append(']');
        }
        Vector3 p = t.localPosition;
        if (p.x != 0f || p.y != 0f || p.z != 0f) line.Append("  at ").Append(p.ToString());
        Console.WriteLine(line);
        for (int n = 0; n < t.childCount; n++)
        {
            Transform child = t.GetChild(n);
            Show(child, path + "/" + child.name);
        }
    }
}
