// The start: does the Unity player's part. It registers the scenes, loads main, runs the frame
// loop and takes the player's input from standard input, one command a line.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Host
{
    /// <summary>
    /// Each Engine.Frame call advances one 60th of a second, so "wait 0.5" runs Math.Round(0.5 /
    /// Frame) = 30 frames and "wait 4.5" runs 270.
    /// </summary>
    const float Frame = 1 / 60f;
    /// <summary>
    /// Lets get read non-public fields and properties as well as public ones.
    /// </summary>
    const BindingFlags Members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

    public static void Main()
    {
        Scenes.Register();
        UnityEngine.SceneManagement.SceneManager.LoadScene("main");
        // LoadScene only records the name, so this first frame is what builds "main", calls Awake
        // on its components and then runs Start and Update. The loop stops at end of input or once
        // Application.Quit sets Engine.quit, so lines after a quit are never read. Any exception
        // other than ArgumentException ends the program.
        Engine.Frame(Frame);
        string line;
        while (!Engine.quit && (line = Console.ReadLine()) != null)
        {
            try { Command(line.Trim()); }
            catch (ArgumentException e) { Console.WriteLine("Can't follow '" + line + "': " + e.Message); }
        }
    }

    static void Command(string line)
    {
        int space = line.IndexOf(' ');
        // Splits at the first space only, so "tap Main Camera/Buttons_script/rateus" gives the
        // verb "tap" and keeps the space inside the object name.
        string verb = space < 0 ? line : line.Substring(0, space), arg = space < 0 ? "" : line.Substring(space + 1);
        string[] path = arg.Split('/');
        switch (verb)
        {
            case "tap":
                var target = Part(path) as Component;
                // For a GameObject path, Part returns the object itself, which the cast turns into
                // null, so such a tap is reported as a missing method. Only public parameterless
                // instance methods can be tapped.
                if (target == null || target.GetType().GetMethod(path[2], BindingFlags.Instance | BindingFlags.Public, null, Type.EmptyTypes, null) == null)
                    throw new ArgumentException("no method " + path[2]);
                Engine.Call(target, path[2]);
                break;
            case "key":
                KeyCode key;
                if (!Enum.TryParse(arg, out key)) throw new ArgumentException("no key " + arg);
                // The key counts as released for exactly one frame: the frame at the end of
                // Command moves it into keysUp and clears it when that frame ends.
                Engine.released.Add(key);
                break;
            case "aim":
                Named("FirstPersonCharacter").transform.LookAt(Named(arg).transform.position);
                break;
            case "wait":
                float seconds;
                if (!float.TryParse(arg, NumberStyles.Float, CultureInfo.InvariantCulture, out seconds)) throw new ArgumentException("no number " + arg);
                // The count is rounded, so a zero or negative time runs no frame. wait returns
                // before the extra frame that tap, key and aim get.
                for (int i = 0; i < Math.Round(seconds / Frame); i++) Engine.Frame(Frame);
                return;
            case "get":
                object value = Part(path);
                // A dotted member such as "m_MouseLook.XSensitivity" is followed one step at a
                // time. A null value along the way finds no field or property and is reported as a
                // missing member.
                foreach (string name in path[2].Split('.'))
                {
                    FieldInfo field = value?.GetType().GetField(name, Members);
                    PropertyInfo property = value?.GetType().GetProperty(name, Members);
                    if (field == null && property == null) throw new ArgumentException("no member " + name);
                    value = field != null ? field.GetValue(value) : property.GetValue(value);
                }
                // Booleans print as "True" or "False", null as "None", and a Vector3 through its
                // own one-decimal ToString.
                Console.WriteLine(value == null ? "None" : Convert.ToString(value, CultureInfo.InvariantCulture));
                return;
            case "":
                return;
            default:
                throw new ArgumentException("unknown command");
        }
        // tap, key and aim each run one frame after acting, so the next get sees their effect.
        Engine.Frame(Frame);
    }

    static GameObject Named(string name)
    {
        // Searches in creation order and counts inactive objects too, unlike GameObject.Find.
        return Engine.objects.FirstOrDefault(o => o.name == name) ?? throw new ArgumentException("no object " + name);
    }

    // OBJECT/COMPONENT/...: the component, or the object itself for GameObject.
    static object Part(string[] path)
    {
        if (path.Length != 3) throw new ArgumentException("expected OBJECT/COMPONENT/MEMBER");
        GameObject o = Named(path[0]);
        if (path[1] == "GameObject") return o;
        // Matches the type's short name and takes the first component of that type.
        return o.components.FirstOrDefault(c => c.GetType().Name == path[1]) ?? throw new ArgumentException("no component " + path[1]);
    }
}
