// A player's typed commands, as the engine would deliver taps, and what the player would see.
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Turns each typed command into a call on the running scene and prints what it shows. Only a
/// click, a successful Type.Method tap or a command that throws reaches the frame step at the end
/// of Do; the other commands return before it.
/// </summary>
public static class Player
{
    /// <summary>
    /// Seconds of game time per step: Do passes it to Engine.Run as the step of a wait and to
    /// Engine.Frame after a tap.
    /// </summary>
    public const float frame = 0.05f;
    /// <summary>
    /// Every message goes here, including the scene names that the loader set up in Scenes.NewRun
    /// writes.
    /// </summary>
    public static TextWriter output = Console.Out;

    public const string help = @"commands, one a line:
  Type.Method [int ...]        tap a scene button (its persistent call), e.g. MenuBuyItemsManager.Items 2
  click Type.field index       tap a Button of an array field (persistent call, then listeners)
  wait seconds                 let game time pass
  show Type[.field]            a component's, a static class's or an engine stand-in's fields; show DataBase, show Advertisement.shown
  ally id                      an ally of InitManager.allyRoster
  lang English|Spanish         the system language
  seed n                       seed Random
  quit";

    public static void Print(Exception e)
    {
        // Writes only the type, the message and the first stack-trace line; a null StackTrace
        // becomes an empty string so Split still works.
        output.WriteLine("exception: " + e.GetType().Name + ": " + e.Message + " " + (e.StackTrace ?? "").Split('\n').FirstOrDefault()?.Trim());
    }

    /// <summary>Runs one command line and what follows from it this frame.</summary>
    public static void Do(string line)
    {
        // Empty entries are dropped, so several spaces between words count as one; words[0] is the
        // command and the rest are its arguments.
        var words = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
        // Blank lines and lines starting with # do nothing, not even a frame.
        if (words.Length == 0 || words[0].StartsWith("#")) return;
        // A bad number, a missing word or an error in the game goes to Engine.Report, and the
        // frame step below still runs.
        try
        {
            switch (words[0])
            {
                // Invariant culture makes "0.5" parse the same under any machine locale.
                case "wait": Engine.Run(float.Parse(words[1], System.Globalization.CultureInfo.InvariantCulture), frame); return;
                case "lang": Application.systemLanguage = Enum.Parse<SystemLanguage>(words[1]); return;
                case "seed": UnityEngine.Random.InitState(int.Parse(words[1])); return;
                // First throws when no ally has that id, which is then reported like any other
                // error.
                case "ally": output.WriteLine(Describe(InitManager.allyRoster.First(a => a.Id == int.Parse(words[1])))); return;
                case "show": Show(words[1]); return;
                case "click":
                    // The owner is the scene's active instance, or null for a static field; the
                    // field must hold a Button array, indexed by words[2].
                    var (owner, field) = Field(words[1]);
                    var button = ((Button[])field.GetValue(owner))[int.Parse(words[2])];
                    if (!button.Press()) output.WriteLine("(not interactable)");
                    break;
                default:
                    // The text before the last dot names the type, looked up in the assembly named
                    // Game: "MenuBuyItemsManager.Items 2" finds the active MenuBuyItemsManager. A
                    // word with no dot makes Substring throw, and that is reported.
                    var dot = words[0].LastIndexOf('.');
                    var target = Scenes.Find(Type.GetType(words[0].Substring(0, dot) + ", Game"));
                    if (target == null) { output.WriteLine("no active " + words[0].Substring(0, dot)); return; }
                    // The method is matched by name and by a parameter count equal to the number
                    // of arguments, so "Items 2" picks a one-parameter Items; the first match
                    // wins.
                    var m = target.GetType().GetMethods().FirstOrDefault(x => x.Name == words[0].Substring(dot + 1) && x.GetParameters().Length == words.Length - 1);
                    if (m == null) { output.WriteLine("no method " + words[0]); return; }
                    // Each word is converted to its parameter's type, for example "2" to an int; a
                    // word that does not convert throws.
                    var args = m.GetParameters().Select((p, i) => Convert.ChangeType(words[i + 1], p.ParameterType)).ToArray();
                    var r = m.Invoke(target, args);
                    // A method returning IEnumerator is a coroutine, so it is started on the
                    // target instead of being left unrun.
                    if (r is IEnumerator e) target.StartCoroutine(e);
                    break;
            }
        }
        catch (Exception e) { Engine.Report(e); }
        // One frame after each tap lets its effects advance before the next command is read.
        Engine.Frame(frame);
    }

    static (object owner, FieldInfo field) Field(string path)
    {
        // Splits at the first dot; with no dot the field is null. A MonoBehaviour type resolves to
        // its first active instance. Any other type, or a behaviour with none active, gives a null
        // owner, and only static fields are searched.
        var dot = path.IndexOf('.');
        var type = TypeNamed(dot < 0 ? path : path.Substring(0, dot));
        var owner = typeof(MonoBehaviour).IsAssignableFrom(type) ? Scenes.Find(type) : null;
        var flags = BindingFlags.Public | BindingFlags.NonPublic | (owner == null ? BindingFlags.Static : BindingFlags.Static | BindingFlags.Instance);
        return (owner, dot < 0 ? null : type.GetField(path.Substring(dot + 1), flags));
    }

    /// <summary>A game type, or an engine stand-in's type by its short name (Application, Advertisement).</summary>
    static Type TypeNamed(string name)
    {
        // The Game assembly is tried first, then the first type with that short name in the
        // assembly that holds GameObject.
        return Type.GetType(name + ", Game") ?? typeof(GameObject).Assembly.GetTypes().FirstOrDefault(t => t.Name == name);
    }

    static void Show(string path)
    {
        var (owner, field) = Field(path);
        var type = TypeNamed(path.Split('.')[0]);
        // Prints "no active" when the type is unknown, or when it is a behaviour with no active
        // instance and either the named field is missing or an inactive instance exists. A
        // behaviour type with no instance at all still lists its statics.
        if (type == null || typeof(MonoBehaviour).IsAssignableFrom(type) && owner == null && (path.Contains('.') ? field == null : Engine.Behaviours.Any(b => type.IsInstanceOfType(b)))) { output.WriteLine("no active " + path); return; }
        if (field != null) { output.WriteLine(path + " = " + Describe(field.GetValue(owner))); return; }
        var flags = BindingFlags.Public | BindingFlags.NonPublic | (owner == null ? BindingFlags.Static : BindingFlags.Static | BindingFlags.Instance);
        // Backing fields of auto-properties, whose names contain <, are skipped; with an owner,
        // both instance and static fields are listed.
        foreach (var f in type.GetFields(flags).Where(f => !f.Name.Contains("<")))
            output.WriteLine(path + "." + f.Name + " = " + Describe(f.GetValue(owner)));
    }

    /// <summary>Whether a component is drawn: disabled, or on an inactive object.</summary>
    static string Shown(Component c)
    {
        // A disabled Text on an inactive object gives " (disabled) (hidden)". activeSelf looks
        // only at the object itself, not at its parents.
        return (c is Behaviour b && !b.enabled ? " (disabled)" : "") + (c.gameObject.activeSelf ? "" : " (hidden)");
    }

    /// <summary>What a value shows: texts, sprites' names, whether objects are active and components enabled.</summary>
    public static string Describe(object v)
    {
        // Cases are tried in order, so Text, Image and Button match before the general Component
        // case, and strings before IEnumerable.
        switch (v)
        {
            case null: return "null";
            case string s: return "\"" + s + "\"";
            case Text t: return "\"" + t.text + "\"" + Shown(t);
            // Alpha is shown only below 1: an Image with no sprite at half alpha gives "none
            // a=0.5".
            case Image i: return (i.sprite ? i.sprite.name : "none") + (i.color.a < 1 ? " a=" + i.color.a : "") + Shown(i);
            case GameObject g: return g.activeSelf ? "on" : "off";
            case Button b: return b.interactable ? "button" : "button (not interactable)";
            case Component c: return c.name + Shown(c);
            case UnityEngine.Object o: return o.name;
            case IEnumerable list when !(v is string):
                var sb = new StringBuilder("[");
                int n = 0;
                // Elements are described recursively and joined with ", ", so an int array gives
                // [1, 2].
                foreach (var x in list) sb.Append(n++ == 0 ? "" : ", ").Append(Describe(x));
                return sb.Append("]").ToString();
            default:
                // Primitives, enums, colours and vectors print with their own ToString.
                if (v.GetType().IsPrimitive || v.GetType().IsEnum || v is Color || v is Vector3) return v.ToString();
                // Any other value lists only its primitive and string properties, as {Name=value,
                // ...}.
                return "{" + string.Join(", ", v.GetType().GetProperties().Where(p => p.PropertyType.IsPrimitive || p.PropertyType == typeof(string))
                    .Select(p => p.Name + "=" + p.GetValue(v))) + "}";
        }
    }
}
