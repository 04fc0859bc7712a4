// The scene player: does the engine's part for the game's scripts, and no more. It builds the
// scenes (Scenes), runs frames through the engine stand-in, and reads commands, one a line:
//   load SCENE            builds that scene
//   wait SECONDS [FRAME]  runs frames of FRAME seconds (1/60 unless given)
//   Type.Method args      a click, touch or trigger: on the live component of that type, or static
//   Type.path = value     sets a field or property
//   Type.path             prints it as "Type.path = value"
// Type[N] is the Nth live component of that type, else the one its myScript holds, else the first;
// name[i] indexes an array; a component's type name in a path stands for that component.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using UnityEngine;

public class Program
{
    /// <summary>
    /// Member lookups see public and non-public, instance and static members, and FlattenHierarchy
    /// adds the public and protected statics of base types, so a path can name an inherited static.
    /// </summary>
    const BindingFlags Members = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static | BindingFlags.FlattenHierarchy;
    /// <summary>
    /// One path step: group 1 is the name and group 2 an optional index, so "Gloves[2]" gives
    /// "Gloves" and "2". A step that does not fit, such as "x[-1]", leaves group 1 empty, and no
    /// type or member matches an empty name.
    /// </summary>
    static readonly Regex Part = new Regex(@"^(\w+)(?:\[(\d+)\])?$");
    /// <summary>
    /// Types of the assembly holding GameManager come first, then those of the one holding
    /// GameObject, keyed by simple name. GroupBy keeps first-seen order, so on a clash, or where
    /// both are one assembly and a type is listed twice, the first entry wins.
    /// </summary>
    static readonly Dictionary<string, Type> Types = typeof(GameManager).Assembly.GetTypes().Concat(typeof(GameObject).Assembly.GetTypes()).GroupBy(t => t.Name).ToDictionary(g => g.Key, g => g.First());

    static void Main()
    {
        // The invariant culture makes float.Parse and Convert read "0.5" with a dot, and makes
        // printed numbers the same on any machine.
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            try
            {
                // Empty entries are dropped, so repeated spaces split like one, and a set value's
                // runs of spaces come back as single spaces.
                Run(line.Split(' ', StringSplitOptions.RemoveEmptyEntries));
            }
            catch (Exception error)
            {
                // A failing line prints one error line and the loop reads the next. Exceptions
                // from reflected calls arrive wrapped, so the inner message is the one shown.
                Console.WriteLine("error: " + (error.InnerException ?? error).Message);
            }
        }
    }

    static void Run(string[] words)
    {
        // Blank lines and lines starting with # are skipped.
        if (words.Length == 0 || words[0].StartsWith("#"))
        {
            return;
        }
        if (words[0] == "load")
        {
            Load(words[1]);
        }
        else if (words[0] == "wait")
        {
            // The count is rounded. A plain "wait 1" runs 60 frames, "wait 0.1 0.05" runs 2, and a
            // wait under half a frame runs none.
            float frame = words.Length > 2 ? float.Parse(words[2]) : 1 / 60f;
            for (int i = (int)Math.Round(float.Parse(words[1]) / frame); i > 0; i--)
            {
                string next = Engine.Frame(frame);
                if (next != null)
                {
                    // A scene asked for by LoadLevel during a frame is built at once, and the
                    // wait's remaining frames run in it.
                    Load(next);
                }
            }
        }
        else if (words.Length > 2 && words[1] == "=")
        {
            // This needs a value after "=". A bare "Type.path =" falls through to Call with "=" as
            // its one argument.
            Set(words[0], string.Join(" ", words.Skip(2)));
        }
        else
        {
            Call(words[0], words.Skip(1).ToArray());
        }
    }

    static void Load(string scene)
    {
        MethodInfo build = typeof(Scenes).GetMethod(scene, BindingFlags.Public | BindingFlags.Static);
        if (build == null)
        {
            Console.WriteLine("unknown scene: " + scene);
            return;
        }
        // Clear must come before the build. Objects register with the engine as they are made, and
        // Clear would otherwise destroy the new scene's objects too.
        Engine.Clear(scene);
        build.Invoke(null, null);
    }

    static void Call(string path, string[] args)
    {
        Type type;
        object owner = Owner(path, out type);
        string last = path.Split('.').Last();
        // A method is chosen by name and argument count only. Among overloads with the same count,
        // the first one reflection lists is used.
        MethodInfo method = type.GetMethods(Members).FirstOrDefault(m => m.Name == last && m.GetParameters().Length == args.Length);
        if (method == null)
        {
            // With no such method, the last part is read as a field, property or component and
            // printed; any arguments are ignored. This is how "Type.path" prints.
            Show(path, Step(owner, type, last));
            return;
        }
        // Each argument string is parsed to its parameter's type. The owner is null for a static
        // method.
        object result = method.Invoke(owner, method.GetParameters().Select((p, i) => Parse(args[i], p.ParameterType)).ToArray());
        if (method.ReturnType != typeof(void))
        {
            // The label is the whole command, arguments included, for example "Type.Method 2 = 5".
            Show(string.Join(" ", args.Prepend(path)), result);
        }
    }

    static void Set(string path, string text)
    {
        Type type;
        object owner = Owner(path, out type);
        // The last part is used whole as a name, so an indexed last part such as "Gloves[0]"
        // matches no member and the line ends in the error line.
        MemberInfo member = type.GetMember(path.Split('.').Last(), Members).First();
        FieldInfo field = member as FieldInfo;
        PropertyInfo property = member as PropertyInfo;
        if (field != null)
        {
            field.SetValue(owner, Parse(text, field.FieldType));
        }
        else
        {
            property.SetValue(owner, Parse(text, property.PropertyType));
        }
    }

    static void Show(string path, object value)
    {
        // Newlines print as \n so each value stays on one line.
        Console.WriteLine(path + " = " + (value == null ? "null" : Convert.ToString(value).Replace("\n", "\\n")));
    }

    static object Parse(string text, Type type)
    {
        if (type == typeof(Vector3))
        {
            // A Vector3 is written "x,y,z", e.g. "0,1.5,2". Enums take a member name, and other
            // types go through Convert.ChangeType, so an int takes "3" and a bool "true".
            float[] xyz = text.Split(',').Select(v => float.Parse(v)).ToArray();
            return new Vector3(xyz[0], xyz[1], xyz[2]);
        }
        return type.IsEnum ? Enum.Parse(type, text) : Convert.ChangeType(text, type);
    }

    static Type Named(string name)
    {
        Type type;
        if (!Types.TryGetValue(name, out type))
        {
            throw new ArgumentException("unknown name: " + name);
        }
        return type;
    }

    // Walks the path to the object that holds its last member; null with the type for a static.
    static object Owner(string path, out Type type)
    {
        string[] parts = path.Split('.');
        Match name = Part.Match(parts[0]);
        type = Named(name.Groups[1].Value);
        // Only the second part decides whether an instance is needed. If it names a static field,
        // property or method, the owner stays null and no live component is required, so statics
        // work with no scene loaded.
        MemberInfo first = parts.Length > 1 ? type.GetMember(Part.Match(parts[1]).Groups[1].Value, Members).FirstOrDefault() : null;
        object owner = null;
        if (first == null || !IsStatic(first))
        {
            // -1 means no index was given, which lets Live prefer myScript.
            owner = Live(type, name.Groups[2].Success ? int.Parse(name.Groups[2].Value) : -1);
        }
        // Only the middle parts are walked; the caller reads, sets or calls the last. For
        // "GameManager.Player_Bikes[0].BikeManager.TrialTime", Player_Bikes[0] gives the bike's
        // GameObject, BikeManager gives its component, and that component is returned.
        for (int i = 1; i < parts.Length - 1; i++)
        {
            owner = Step(owner, type, parts[i]);
            // The type follows each value's runtime type, so a null middle value throws here.
            type = owner.GetType();
        }
        return owner;
    }

    static bool IsStatic(MemberInfo member)
    {
        FieldInfo field = member as FieldInfo;
        PropertyInfo property = member as PropertyInfo;
        MethodInfo method = member as MethodInfo;
        // A property counts as static when its getter does, a non-public getter included. Any
        // other kind of member counts as instance.
        return field != null ? field.IsStatic : property != null ? property.GetGetMethod(true).IsStatic : method != null && method.IsStatic;
    }

    static object Step(object owner, Type type, string part)
    {
        Match name = Part.Match(part);
        MemberInfo member = type.GetMember(name.Groups[1].Value, Members).FirstOrDefault();
        object value;
        if (member is FieldInfo)
        {
            value = ((FieldInfo)member).GetValue(owner);
        }
        else if (member is PropertyInfo)
        {
            value = ((PropertyInfo)member).GetValue(owner);
        }
        else
        {
            // With no field or property of that name, the part is taken as a component type on the
            // owner's GameObject, as in "Bike1.BikeManager". GetComponent gives null when the
            // object has no such component.
            GameObject holder = owner as GameObject ?? ((Component)owner).gameObject;
            value = holder.GetComponent(Named(name.Groups[1].Value));
        }
        // The index works on any IList, arrays and lists alike.
        return name.Groups[2].Success ? ((IList)value)[int.Parse(name.Groups[2].Value)] : value;
    }

    static object Live(Type type, int index)
    {
        FieldInfo mine = type.GetField("myScript", BindingFlags.Public | BindingFlags.Static);
        // An index overrides myScript, so "Type[0]" takes the oldest live component even when
        // myScript is set. myScript is used even if its object is inactive, but not once it is
        // destroyed.
        UnityEngine.Object script = index < 0 && mine != null ? (UnityEngine.Object)mine.GetValue(null) : null;
        UnityEngine.Object[] all = UnityEngine.Object.FindObjectsOfType(type);
        // For example, "BikeManager[3]" needs a fourth live BikeManager.
        if (!script && all.Length <= Math.Max(index, 0))
        {
            throw new ArgumentException("no live " + type.Name);
        }
        return script ? script : all[Math.Max(index, 0)];
    }
}
