// The start: plays the engine's part for the scripts in src/ on the stand-in in stubs/. It builds each
// scene's objects in code, wires the fields that the editor would set, calls Awake, then Start, and runs
// typed commands, one a line, printing what changed after each.
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Keeps the loaded scene's name and turns each typed line into a call on a script, a wait, a key
/// frame or a load. Objects, game time and coroutines all live in Engine's static lists.
/// </summary>
public static class Game
{
    /// <summary>
    /// The scenes by build index; index 0 is not in this commit.
    /// </summary>
    static readonly string[] build = { "", "Menu" };
    /// <summary>
    /// These are the scene names Load accepts besides Menu, Win and Lose: "Level 1" to "Level 10",
    /// then "SLevel 1" to "SLevel 3", 13 in all.
    /// </summary>
    static readonly string[] levels = Enumerable.Range(1, 10).Select(i => "Level " + i)
        .Concat(Enumerable.Range(1, 3).Select(i => "SLevel " + i)).ToArray();
    /// <summary>
    /// Load sets this only after the name passes its check, so a rejected name leaves the previous
    /// value.
    /// </summary>
    public static string scene;

    public static void Main()
    {
        // With an empty dictionary as the before state, every entry differs from the missing
        // value, so the first print lists all of them.
        Print(new Dictionary<string, string>(), Load("Menu"));
        string line;
        // The quit flag is checked before the next line is read, so after a Quit command no
        // further input is consumed.
        while (!Application.quit && (line = Console.ReadLine()) != null)
        {
            Run(line);
        }
    }

    /// <summary>
    /// One command: a script's method in the current scene, or wait, key or load.
    /// </summary>
    public static void Run(string line)
    {
        // This snapshot lets Print show only what the command changed.
        Dictionary<string, string> before = State();
        // RemoveEmptyEntries drops extra spaces: "load  Level 9" becomes ["load", "Level", "9"],
        // and rest is "Level 9".
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        string rest = string.Join(" ", words.Skip(1));
        try
        {
            if (words.Length == 2 && words[0] == "wait")
            {
                Engine.Wait(double.Parse(words[1]));
            }
            else if (words.Length == 2 && words[0] == "key")
            {
                Engine.Frame(Enum.Parse<KeyCode>(words[1]));
            }
            else if (words.Length > 1 && words[0] == "load")
            {
                // This only records the name, the same way a script's LoadScene does; the scene is
                // loaded after the command, below, where Load checks the name.
                SceneManager.requested = rest;
            }
            else if (!Call(words))
            {
                Console.WriteLine($"no script or method '{line}' in {scene}");
            }
        }
        catch (Exception e)
        {
            // Invoke wraps an exception thrown inside a script method in a
            // TargetInvocationException, so the inner message is the one printed.
            Console.WriteLine((e.InnerException ?? e).Message);
        }
        if (Application.quit)
        {
            Console.WriteLine("quit");
        }
        if (Application.openedURL != null)
        {
            Console.WriteLine("opened " + Application.openedURL);
            // Cleared here so the next command does not print the same address again.
            Application.openedURL = null;
        }
        string loaded = null;
        if (SceneManager.requested != null)
        {
            // An int request is a build index: 1 gives "Menu", and 0 gives the empty name that
            // Load rejects.
            loaded = Load(SceneManager.requested is int index ? build[index] : (string)SceneManager.requested);
            SceneManager.requested = null;
        }
        // loaded is null when nothing was loaded or the name was rejected; Print then lists only
        // changes.
        Print(before, loaded);
    }

    /// <summary>
    /// Finds the first script of that type name, in object creation order. The method must be
    /// public, instance and declared on that type itself, so inherited members such as
    /// StartCoroutine cannot be called.
    /// </summary>
    static bool Call(string[] words)
    {
        if (words.Length < 2)
        {
            return false;
        }
        MonoBehaviour script = Engine.objects.SelectMany(o => o.GetComponents<MonoBehaviour>())
            .FirstOrDefault(s => s.GetType().Name == words[0]);
        MethodInfo method = script?.GetType().GetMethod(words[1], BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
        // Collider parameters are not counted because they are filled in below. So "Timer_Toggle
        // OnTriggerEnter" needs no third word.
        if (method == null || method.GetParameters().Count(p => p.ParameterType != typeof(Collider)) != words.Length - 2)
        {
            return false;
        }
        // Every other parameter gets words[2], converted to its type: "Setfullscreen false" gives
        // a bool, "Setresolution 0" an int. The Collider is the first one in the scene, which is
        // the Player's in a level.
        object[] args = method.GetParameters().Select(p => p.ParameterType == typeof(Collider)
            ? Engine.objects.Select(o => o.GetComponent<Collider>()).First(c => c != null)
            : Convert.ChangeType(words[2], p.ParameterType)).ToArray();
        method.Invoke(script, args);
        return true;
    }

    /// <summary>
    /// Replaces every object of the scene before with the named scene's, then calls Awake and Start.
    /// </summary>
    public static string Load(string name)
    {
        // The check comes before Clear, so an unknown name leaves the current scene and its
        // coroutines running.
        if (name != "Menu" && name != "Win" && name != "Lose" && !levels.Contains(name))
        {
            Console.WriteLine($"no scene '{name}'");
            return null;
        }
        // Each new GameObject adds itself to Engine.objects, so the scene built below replaces the
        // old one.
        Engine.Clear();
        scene = name;
        if (name == "Menu")
        {
            Menu();
        }
        else if (name == "Win")
        {
            GameObject ui = new GameObject("Canvas");
            ui.AddComponent<win_scene>();
            ui.AddComponent<Timer_Display>().Timebox = NewObject("Timebox", true).AddComponent<Text>();
            ui.AddComponent<showcursoragain>();
        }
        else if (name == "Lose")
        {
            GameObject ui = new GameObject("Canvas");
            ui.AddComponent<lose_scene>();
            ui.AddComponent<showcursoragain>();
        }
        else
        {
            // Every level and supporter level gets the same objects; only "Level 9" also gets
            // subtitles.
            Level(name == "Level 9");
        }
        // Awake reaches every script before Start reaches any, and both reach only scripts on
        // active objects.
        Engine.Send("Awake");
        Engine.Send("Start");
        return name;
    }

    /// <summary>
    /// All scripts sit on one active "Canvas" object so Send reaches them. The panels are separate
    /// objects; only section_menu and Menu start shown.
    /// </summary>
    static void Menu()
    {
        GameObject ui = new GameObject("Canvas");
        main_Menu main = ui.AddComponent<main_Menu>();
        main.section_menu = NewObject("section_menu", true);
        main.play_menu = NewObject("play_menu", false);
        main.options_menu = NewObject("options_menu", false);
        play_menu play = ui.AddComponent<play_menu>();
        play.Menu = NewObject("Menu", true);
        play.Areyousure = NewObject("Areyousure", false);
        Options_Menu options = ui.AddComponent<Options_Menu>();
        options.FullscreenToggle = NewObject("FullscreenToggle", true).AddComponent<Toggle>();
        options.ResDropdown = NewObject("ResDropdown", true).AddComponent<Dropdown>();
        Extras_menu extras = ui.AddComponent<Extras_menu>();
        // Both scripts hold the same section_menu object, so either one hiding it hides it for the
        // other.
        extras.section_menu = main.section_menu;
        extras.extra_menu = NewObject("extra_menu", false);
        extras.level_select = NewObject("level_select", false);
        extras.Extra_Levels = NewObject("Extra_Levels", false);
        ui.AddComponent<Extra_Levels_menu>().Supporter_Levels = NewObject("Supporter_Levels", false);
        ui.AddComponent<Level_Selection>();
        ui.AddComponent<Supporterlvls_select>();
        ui.AddComponent<showcursoragain>();
    }

    static void Level(bool subtitles)
    {
        // The Player is created first, so its Collider is the one Call passes to trigger methods.
        new GameObject("Player").AddComponent<Collider>();
        Timer_Main timer = new GameObject("Timer").AddComponent<Timer_Main>();
        timer.Time_display = NewObject("Time_display", true);
        timer.Time_display.AddComponent<Text>();
        new GameObject("Timer trigger").AddComponent<Timer_Toggle>().TM = timer;
        if (subtitles)
        {
            subtitles_9_1 script = new GameObject("Subtitles").AddComponent<subtitles_9_1>();
            script.textBox = NewObject("textBox", true);
            script.textBox.AddComponent<Text>();
            script.barricade = NewObject("barricade", true);
            // Script is set to the subtitles object itself.
            script.Script = script.gameObject;
        }
    }

    static GameObject NewObject(string name, bool shown)
    {
        GameObject panel = new GameObject(name);
        panel.SetActive(shown);
        return panel;
    }

    static Dictionary<string, string> State()
    {
        Dictionary<string, string> state = new Dictionary<string, string>();
        foreach (GameObject o in Engine.objects)
        {
            // Each object is reduced to one line: shown or hidden, plus its text, toggle state or
            // dropdown caption and options when it has one.
            state[o.name] = (o.activeSelf ? "shown" : "hidden")
                + (o.GetComponent<Text>() is Text t ? $" \"{t.text}\"" : "")
                + (o.GetComponent<Toggle>() is Toggle g ? (g.isOn ? " on" : " off") : "")
                + (o.GetComponent<Dropdown>() is Dropdown d ? $" {d.caption} of {string.Join(", ", d.options)}" : "");
        }
        foreach (string key in new[] { "level", "gamemode", "Time" })
        {
            // These values are read from the prefs file each time, and 0 means the key was never
            // set.
            state["stored " + key] = PlayerPrefs.GetInt(key).ToString();
        }
        state["screen"] = $"{Screen.currentResolution.width} x {Screen.currentResolution.height}, "
            + (Screen.fullScreen ? "fullscreen" : "windowed");
        state["quality"] = QualitySettings.GetQualityLevel().ToString();
        state["cursor"] = (Cursor.visible ? "visible, " : "hidden, ") + Cursor.lockState;
        return state;
    }

    static void Print(Dictionary<string, string> before, string loaded)
    {
        if (loaded != null)
        {
            Console.WriteLine("scene " + loaded);
        }
        foreach (var (key, value) in State())
        {
            // An entry prints when its value changed. After a load, every object of the new scene
            // also prints even if unchanged, while the prefs, screen, quality and cursor entries
            // print only on change.
            if (before.GetValueOrDefault(key) != value || (loaded != null && Engine.objects.Any(o => o.name == key)))
            {
                Console.WriteLine($"  {key}: {value}");
            }
        }
    }
}
