// The engine's part while the game runs: starts at build index 0 and turns typed commands into what the
// engine would do: button clicks, touch controls, contacts and frames.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using Cinemachine;
using ControlFreak2;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Host
{
    /// <summary>Frames run at 50 a second.</summary>
    const float FrameLength = 0.02f;
    /// <summary>
    /// Set by Start and read only by Show, which prints the file on disk rather than the values
    /// held in memory. If Start has not run, File.Exists(null) is false and Show prints no saved
    /// lines.
    /// </summary>
    static string prefsFile;

    /// <summary>A fresh start at the main menu, with PlayerPrefs kept in the given file, and its first frame.</summary>
    public static void Start(string prefs)
    {
        // With the invariant culture, float.TryParse in the axis and wait commands,
        // Convert.ChangeType in Click and the vectors and numbers that Show prints all use a dot
        // as the decimal separator, whatever the machine's locale.
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        // Reset comes before the prefs file is opened and scene 0 is loaded, so a second Start
        // begins with no objects, coroutines, pending load or quit flag left from the first.
        Engine.Reset();
        PlayerPrefs.Open(prefsFile = prefs);
        Scenes.Register();
        SceneManager.LoadScene(0);
        // One frame runs before the first command, so scripts that are awake by then get Start and
        // then Update once.
        Engine.Step(FrameLength);
    }

    /// <summary>Runs one command; false once the game has quit.</summary>
    public static bool Execute(string line)
    {
        // Splitting drops repeated spaces. A blank line gives no words, so FirstOrDefault returns
        // null and nothing happens. A word count that no case matches, or a number that does not
        // parse, falls to the default and is printed as an unknown command.
        string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        switch (w.FirstOrDefault())
        {
            case null:
                break;
            // Three words name the object and the method; a fourth word is the one argument passed
            // to it.
            case "click" when w.Length is 3 or 4:
                Click(w);
                break;
            case "hold" when w.Length == 2:
                CF2Input.SetButton(w[1], true);
                break;
            case "release" when w.Length == 2:
                CF2Input.SetButton(w[1], false);
                break;
            case "axis" when w.Length == 3 && float.TryParse(w[2], out float value):
                CF2Input.SetAxis(w[1], value);
                break;
            case "touch" when w.Length == 3:
                // Both names are looked up before the test, so two missing objects print two lines
                // and no contact happens.
                GameObject a = Find(w[1]), b = Find(w[2]);
                if (a && b)
                {
                    Engine.Touch(a, b);
                }
                break;
            case "wait" when w.Length == 2 && float.TryParse(w[1], out float seconds):
                // The frame count is seconds / 0.02, rounded to even on a tie. For example, wait 1
                // runs 50 frames, wait 0.01 gives 0.5 and runs none, and a negative time runs
                // none. The loop stops early once a frame has made the game quit.
                for (int i = (int)Math.Round(seconds / FrameLength); i > 0 && !Engine.quit; i--)
                {
                    Engine.Step(FrameLength);
                }
                break;
            case "show" when w.Length == 1:
                Show();
                break;
            default:
                Console.WriteLine("unknown command: " + line);
                break;
        }
        return !Engine.quit;
    }

    static GameObject Find(string name)
    {
        GameObject go = GameObject.Find(name);
        // The object is returned even when it is missing, and callers test it with Unity's bool
        // conversion, so a bad name only prints a line.
        if (!go)
        {
            Console.WriteLine("unknown object: " + name);
        }
        return go;
    }

    /// <summary>What a UI button wired to that public method of a script on the object does.</summary>
    static void Click(string[] w)
    {
        GameObject go = Find(w[1]);
        if (!go)
        {
            return;
        }
        foreach (MonoBehaviour script in go.GetComponents<MonoBehaviour>())
        {
            MethodInfo m = script.GetType().GetMethod(w[2], BindingFlags.Public | BindingFlags.Instance);
            // The first script on the object wins if it has a public instance method of that name
            // whose parameter count equals the number of words after the name, 0 or 1. Scripts
            // whose count does not match are passed over.
            if (m != null && m.GetParameters().Length == w.Length - 3)
            {
                try
                {
                    // Every parameter receives the same fourth word, converted to its type: "3"
                    // becomes int 3 for an int parameter. When the method has no parameters, w[3]
                    // is never read.
                    m.Invoke(script, m.GetParameters().Select(p => Convert.ChangeType(w[3], p.ParameterType)).ToArray());
                }
                catch (Exception e)
                {
                    // Invoke wraps what the method throws in a TargetInvocationException, so its
                    // inner exception is reported. A failed conversion throws before the call and
                    // has no inner exception, so it is reported as it is.
                    Engine.Report(e.InnerException ?? e, w[2]);
                }
                return;
            }
        }
        // Reached only when no script on the object has a public method with that name and a
        // matching parameter count.
        Console.WriteLine("unknown method: " + w[2]);
    }

    /// <summary>The loaded build index, each active object with what the jobs change, then the saved PlayerPrefs.</summary>
    static void Show()
    {
        Console.WriteLine("scene " + Application.loadedLevel);
        foreach (GameObject go in UnityEngine.Object.FindObjectsOfType<GameObject>())
        {
            var line = new StringBuilder(go.name);
            Transform t = go.transform;
            // UI objects built through Ui or Panel carry a RectTransform and are printed without
            // position, rotation and scale.
            if (!(t is RectTransform))
            {
                line.Append(" position " + t.position + " rotation " + t.eulerAngles + " scale " + t.localScale);
            }
            foreach (Component c in go.GetComponents<Component>())
            {
                line.Append(c switch
                {
                    Text x => " text \"" + x.text + "\"",
                    Image x => " fill " + x.fillAmount + " color " + x.color + " sprite " + x.sprite?.name,
                    Animator x => " flags " + string.Join(" ", x.flags.Select(f => f.Key + "=" + f.Value)),
                    AudioSource x => " clip " + x.clip?.name + " volume " + x.volume,
                    CinemachineTransposer x => " follow offset " + x.m_FollowOffset,
                    _ => ""
                });
            }
            Console.WriteLine(line);
        }
        // Nothing is printed until some PlayerPrefs setter has written the file.
        foreach (string saved in File.Exists(prefsFile) ? File.ReadAllLines(prefsFile) : new string[0])
        {
            Console.WriteLine("saved " + saved);
        }
    }
}
