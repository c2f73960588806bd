// The host: starts the game at scene 0, as the built game does, then plays it from commands read one a line.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

Scenes.Register();
Application.LoadLevel(0);
for (string line; (line = Console.ReadLine()) != null;)
{
    var output = Host.Run(line);
    if (output != "") Console.WriteLine(output);
}

public static class Host
{
    // runs one command and returns what it prints
    public static string Run(string line)
    {
        line = line.Trim();
        // Blank lines and lines starting with # are skipped, so a command script can carry
        // comments.
        if (line == "" || line.StartsWith("#")) return "";
        var words = line.Split(' ');
        // Word gives an empty string past the last word, so a missing argument fails a lookup or a
        // parse instead of throwing.
        string Word(int i) => i < words.Length ? words[i] : "";
        var target = Engine.Objects.FirstOrDefault(o => o.name == Word(1));
        var other = Engine.Objects.FirstOrDefault(o => o.name == Word(3));
        switch (words[0])
        {
            // A count that is not a number matches no later case, so it falls through to the
            // default and is reported as an unknown command.
            case "frames" when int.TryParse(Word(1), out var n):
                for (int i = 0; i < n; i++) Engine.Step();
                return "";
            case "press" when Enum.TryParse<KeyCode>(Word(1), out var key):
                Engine.Press(key);
                return "";
            case "release" when Enum.TryParse<KeyCode>(Word(1), out var key):
                Engine.Release(key);
                return "";
            case "send" or "click" or "type" or "show" when target == null:
                return "no object: " + Word(1);
            // Send needs word 3 to name an object as well; for example, send Door Open Player
            // calls Engine.Send with Door, "Open" and Player.
            case "send" when other == null:
                return "no object: " + Word(3);
            case "send":
                Engine.Send(target, Word(2), other);
                return "";
            case "click":
                var script = target.GetComponents<MonoBehaviour>().FirstOrDefault(s => s.GetType().GetMethod(Word(2)) != null);
                if (script == null) return "no script on " + Word(1) + " has " + Word(2);
                // A numeric word 3 becomes the method's one int argument, so click Menu Load 2
                // calls Load(2); otherwise the method is called with no arguments.
                Engine.Call(script, Word(2), int.TryParse(Word(3), out var number) ? new object[] { number } : new object[0]);
                return "";
            // Without an InputField on the target, type falls through to the default and is
            // reported as an unknown command.
            case "type" when target.GetComponent<InputField>() is InputField field:
                // The search starts at index 5, just past "type" and its space, so it finds the
                // space after the object name and keeps the rest with its spaces: type Box hello
                // world sets the text to hello world.
                field.text = words.Length > 2 ? line.Substring(line.IndexOf(' ', 5) + 1) : "";
                return "";
            case "show":
                return Show(target);
            default:
                return "unknown command: " + line;
        }
    }

    static string Show(GameObject o)
    {
        var lines = new List<string> { $"{o.name}: {(o.activeSelf ? "active" : "inactive")}, position {o.transform.position}, euler {o.transform.eulerAngles}" };
        // Each component gets one indented line; a Behaviour adds whether it is enabled, and Text,
        // InputField and Light add their text or colour.
        foreach (var c in o.GetComponents<Component>())
            lines.Add("  " + c.GetType().Name + (c is Behaviour b ? (b.enabled ? " enabled" : " disabled") : "") + c switch
            {
                Text t => $" \"{t.text}\"",
                InputField f => $" \"{f.text}\"",
                Light l => " " + l.color,
                _ => ""
            });
        return string.Join(Environment.NewLine, lines);
    }
}
