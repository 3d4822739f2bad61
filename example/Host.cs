/*
 * Turns each typed line into a scene action and prints the scene back as text. Do splits the line,
 * runs engine frames for "wait", and otherwise looks the object up by name in Engine.objects. It
 * then either sets a toggle or text through Set, or calls a method by reflection through Call.
 * Call converts each argument with Read, and Read and Set share Flag for on/off words. Print walks
 * the active objects in creation order and adds what each one shows.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Unity's part between the user and the scene: typed lines become the calls that the scene's
/// buttons, toggles and input fields would make, and the screen is printed as text.
/// </summary>
public static class Host
{
    /// <summary>
    /// Runs one typed line: "OBJECT METHOD [ARG...]", "set OBJECT VALUE" or "wait SECONDS".
    /// Returns a short answer when the line cannot be run, else null.
    /// </summary>
    public static string Do(string line)
    {
        // At most three words are kept, so the third holds the rest of the line with its spaces:
        // "Panel Say hello world" gives "Panel", "Say" and "hello world".
        string[] words = line.Trim().Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
        // Only a two-word line counts as a wait; "wait 2 x" is taken as a call on an object named
        // "wait".
        if (words.Length == 2 && words[0] == "wait")
        {
            if (!Read(words[1], typeof(float), out object seconds))
                return "not a number of seconds: " + words[1];
            Engine.Run((float)seconds);
            return null;
        }
        if (words.Length < 2)
            return "type OBJECT METHOD [ARG], set OBJECT VALUE or wait SECONDS";
        // For "set" the object name is the second word and the value is the third; "set Name"
        // alone passes an empty value.
        string name = words[words[0] == "set" ? 1 : 0];
        GameObject target = Find(name);
        if (target == null)
            return "no object named " + name;
        string rest = words.Length > 2 ? words[2] : string.Empty;
        return words[0] == "set" ? Set(target, rest) : Call(target, words[1], rest);
    }

    public static GameObject Find(string name)
    {
        return Engine.objects.FirstOrDefault(o => o.name == name);
    }

    /// <summary>What the user types into an input field or ticks on a toggle.</summary>
    static string Set(GameObject target, string value)
    {
        Toggle toggle = target.GetComponent<Toggle>();
        Text text = target.GetComponent<Text>();
        // An object with both a Toggle and a Text is only ever set as a toggle. A value Flag does
        // not know is refused rather than written to the text.
        if (toggle != null && Flag(value) is bool isOn)
            toggle.isOn = isOn;
        else if (toggle == null && text != null)
            text.text = value;
        else
            return "cannot set " + target.name + " to " + value;
        return null;
    }

    /// <summary>Calls a public method of the object's scripts, or of the object itself.</summary>
    static string Call(GameObject target, string name, string rest)
    {
        // The object itself is added last, so its scripts' methods are tried before its own.
        List<object> owners = new List<object>(target.GetComponents<MonoBehaviour>()) { target };
        bool named = false;
        foreach (object owner in owners)
        {
            // Every overload with that name is tried in turn, and the first whose arguments all
            // convert is invoked.
            foreach (MethodInfo method in owner.GetType().GetMethods().Where(m => m.Name == name && !m.IsGenericMethodDefinition))
            {
                named = true;
                ParameterInfo[] parameters = method.GetParameters();
                // Splitting into exactly as many pieces as there are parameters lets the last
                // parameter take the remaining text whole.
                string[] args = parameters.Length == 0 ? new string[0] : rest.Split(' ', parameters.Length, StringSplitOptions.RemoveEmptyEntries);
                // A method without parameters is skipped when any text follows its name.
                if (args.Length != parameters.Length || (parameters.Length == 0 && rest.Length > 0))
                    continue;
                object[] values = new object[args.Length];
                if (Enumerable.Range(0, args.Length).Any(i => !Read(args[i], parameters[i].ParameterType, out values[i])))
                    continue;
                // With DoNotWrapExceptions a script's exception arrives as its own type, not as
                // TargetInvocationException. A returned IEnumerator is run as a coroutine of its
                // owner.
                if (method.Invoke(owner, BindingFlags.DoNotWrapExceptions, null, values, null) is IEnumerator routine)
                    ((MonoBehaviour)owner).StartCoroutine(routine);
                return null;
            }
        }
        // named separates a method that exists but rejected the arguments from a name no object
        // part has.
        return named ? "bad argument for " + name + ": " + rest : "no method " + name + " on " + target.name;
    }

    static bool Read(string text, Type type, out object value)
    {
        value = null;
        if (type == typeof(string))
            value = text;
        else if (type == typeof(int) && int.TryParse(text, out int number))
            value = number;
        else if (type == typeof(float) && float.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out float real))
            value = real;
        else if (type == typeof(bool))
            value = Flag(text);
        else if (typeof(Component).IsAssignableFrom(type))
            value = Find(text)?.GetComponents<Component>().FirstOrDefault(type.IsInstanceOfType);
        // A parsed false is a boxed bool and not null, so it still counts as read.
        return value != null;
    }

    static bool? Flag(string text)
    {
        if (text == "on" || text == "true")
            return true;
        if (text == "off" || text == "false")
            return false;
        return null;
    }

    /// <summary>Each object active in the hierarchy, indented under its parent, with what it shows.</summary>
    public static void Print(TextWriter output)
    {
        // The invariant culture keeps a decimal point in the time whatever the machine's locale.
        output.WriteLine("--- screen at " + Time.time.ToString("F2", CultureInfo.InvariantCulture) + " s ---");
        foreach (GameObject shown in Engine.objects.Where(o => o.activeInHierarchy))
        {
            string line = shown.name;
            // Two spaces are added for each ancestor, so a grandchild is indented by four.
            for (GameObject parent = shown.parent; parent != null; parent = parent.parent)
                line = "  " + line;
            // Line breaks in the text become " / ", so each object stays on one printed line.
            if (shown.GetComponent<Text>() is Text text)
                line += " \"" + text.text.Replace("\n", " / ") + "\"" + Tint(text.color);
            if (shown.GetComponent<Image>() is Image image)
                line += Paint(image.sprite, image.color);
            if (shown.GetComponent<SpriteRenderer>() is SpriteRenderer renderer && renderer.enabled)
                line += Paint(renderer.sprite, renderer.color);
            if (shown.GetComponent<CanvasGroup>() is CanvasGroup group)
                line += " alpha " + group.alpha.ToString("F2", CultureInfo.InvariantCulture);
            if (shown.GetComponent<Toggle>() is Toggle toggle)
                line += toggle.isOn ? " (on)" : " (off)";
            // An "Open" flag that was never set reads as closed.
            if (shown.GetComponent<Animator>() is Animator animator)
                line += animator.GetBool("Open") ? " (open)" : " (closed)";
            output.WriteLine(line);
        }
    }

    static string Paint(Sprite sprite, Color color)
    {
        return " [" + (sprite == null ? "no sprite" : sprite.name) + "]" + Tint(color);
    }

    /// <summary>White, the colour that leaves a sprite or text as drawn, is not printed.</summary>
    static string Tint(Color color)
    {
        // Only exact white is hidden: (1, 1, 1, 0.5) still prints as RGBA(1.000, 1.000, 1.000,
        // 0.500).
        return color.r == 1 && color.g == 1 && color.b == 1 && color.a == 1 ? string.Empty : " " + color;
    }
}
