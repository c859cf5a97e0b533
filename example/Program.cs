// The start: plays the host's part that Unity plays for the game's scripts (see Scenes), loads the
// Menu and takes the player's input as typed commands, one a line.
using System;
using System.Collections;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
    /// <summary>
    /// Only these names are accepted by the axis command, so a mistyped axis name fails with
    /// "cannot do" instead of being stored.
    /// </summary>
    static readonly string[] axes = { "Horizontal", "Vertical", "Fire1", "ButtonA1", "ButtonB1", "ButtonA2", "ButtonB2" };

    public static void Main()
    {
        Start();
        string line;
        // Reading stops at end of input, when ReadLine gives null; blank lines are skipped, and
        // any line that Command rejects is echoed back after "cannot do".
        while ((line = Console.ReadLine()) != null)
            if (line.Trim() != "" && !Command(line)) Console.WriteLine("cannot do: " + line);
    }

    public static void Start()
    {
        // Register has to come first, so that Host.scenes already holds the Menu builder when Load
        // is called.
        Scenes.Register();
        Host.Load("Menu");
        Host.Frame();
    }

    public static bool Command(string line)
    {
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        // The last word is parsed with the invariant culture, so "wait 0.5" reads a half whatever
        // the machine's locale; number stays false when the command ends in a name.
        bool number = float.TryParse(words[^1], NumberStyles.Float, CultureInfo.InvariantCulture, out float value);
        // A target is looked up only for two-word commands, such as "click Start" or "show
        // Robot3"; with any other word count it stays null.
        GameObject target = words.Length == 2 ? GameObject.Find(words[1]) : null;
        switch (words[0])
        {
            case "wait" when words.Length == 2 && number:
                Host.Run(value);
                return true;
            case "axis" when words.Length == 3 && number && axes.Contains(words[1]):
                // For example "axis Horizontal -1" stores -1, which Input.GetAxis then returns
                // until another axis command replaces it.
                Input.axes[words[1]] = value;
                return true;
            case "click" when target?.GetComponent<Button>() is Button button:
                button.onClick.Invoke();
                Host.Frame();
                return true;
            // Plain "show" lists every active object, and "show Name" lists only that object
            // (nothing if it is inactive); an unknown name leaves target null, so the case does
            // not match and the command fails.
            case "show" when words.Length == 1 || target != null:
                foreach (GameObject o in Host.objects.Where(o => o.activeInHierarchy && (target == null || o == target)))
                {
                    Console.WriteLine(o.name + " " + o.transform.position);
                    foreach (Component c in o.GetComponents<Component>())
                        Console.WriteLine("  " + c.GetType().Name + ": " + string.Join(", ",
                            c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance).Select(f => f.Name + "=" + Format(f.GetValue(c)))));
                }
                return true;
        }
        return false;
    }

    /// <summary>
    /// Strings are matched before IEnumerable so they print whole rather than as characters;
    /// collections print element by element, e.g. a Sprite array as [Robot1, Robot2]; Unity objects
    /// print by name, or as null when they compare equal to null.
    /// </summary>
    static string Format(object value) => value switch
    {
        null => "null",
        UnityEngine.Object o => o == null ? "null" : o.name,
        string s => s,
        IEnumerable e => "[" + string.Join(", ", e.Cast<object>().Select(Format)) + "]",
        _ => Convert.ToString(value, CultureInfo.InvariantCulture)
    };
}
