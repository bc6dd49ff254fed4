// Console host that does Unity's part for the play scenes: it loads a scene, builds the objects
// that the scripts find by name with blank placeholder sprites, runs Awake, Start and Update
// through the stand-in engine, and routes a typed tap to the script's ButtonNClick.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Script carries the loaded scene's behaviour between calls. Main stores the settings and loads
/// the first scene, Command runs each later line, and both lean on the engine's static state, which
/// Load wipes and rebuilds.
/// </summary>
public static class Host
{
    // The choices that the menu scene leaves in PlayerPrefs; purchases are never set here.
    static readonly string[] Settings = { "BaiChon", "EasyMode", "Piano" };
    /// <summary>
    /// Main accepts only these names. Load gives every name other than Play1 and Play2 a
    /// Play3Script.
    /// </summary>
    static readonly string[] Scenes = { "Play1", "Play2", "Play3" };
    /// <summary>
    /// Each name plus "S" must be a public field of the scene's script, because Load sets it by
    /// reflection. A missing field makes GetField return null, and SetValue then throws. The sprite
    /// names stand for tile colours in Show and in the tests.
    /// </summary>
    static readonly string[] SpriteNames = { "Black", "White", "Tran", "Blue", "Red", "Green" };
    /// <summary>
    /// Show lists the enabled canvases in this order.
    /// </summary>
    static readonly string[] Canvases = { "CanvasGO", "CanvasWait", "CanvasPlay", "CanvasGuide", "CanvasQuit", "CanvasNen" };
    static readonly string[] Texts = { "TextSong", "TextDiamonds", "TextMode", "TextGO", "EasyGO", "HardGO", "ScoreGO" };
    /// <summary>
    /// One frame is 1/60 s, so "wait 0.5" runs Math.Round(0.5 / Frame) = 30 frames.
    /// </summary>
    const float Frame = 1f / 60f;

    /// <summary>
    /// This is replaced on each Load, so a reference kept from before a RePlay points at the old,
    /// dropped script.
    /// </summary>
    public static MonoBehaviour Script;

    public static int Main(string[] args)
    {
        if (args.Length == 0 || !Scenes.Contains(args[0]))
        {
            Console.WriteLine("usage: SCENE [BaiChon=N] [EasyMode=0|1] [Piano=0|1], SCENE being Play1, Play2 or Play3");
            return 1;
        }
        foreach (var arg in args.Skip(1))
        {
            var pair = arg.Split('=');
            // Each later argument must be NAME=integer with a name from Settings, so
            // "EasyMode=yes" ends with 1. Any integer passes, not only 0 or 1.
            if (pair.Length != 2 || !Settings.Contains(pair[0]) || !int.TryParse(pair[1], out int value))
            {
                Console.WriteLine("not a menu setting: " + arg + " (BaiChon=N, EasyMode=0|1 or Piano=0|1)");
                return 1;
            }
            PlayerPrefs.SetInt(pair[0], value);
        }
        // A Quit button calls Application.Quit, which fires this event and ends the process with
        // code 0 straight away, without going back through the read loop.
        Application.quitting += () => Environment.Exit(0);
        // If Load throws, Try prints the message and still returns true, so commands are read even
        // after a failed start.
        bool going = Try(() => { Load(args[0]); return true; });
        string line;
        while (going && (line = Console.ReadLine()) != null) going = Try(() => Command(line));
        return 0;
    }

    // A script's exception is logged and the game goes on, as in Unity.
    static bool Try(Func<bool> action)
    {
        // A caught exception returns true, so only an action that itself returns false can stop
        // Main's loop.
        try
        {
            return action();
        }
        catch (Exception e)
        {
            Console.WriteLine("error: " + e.Message);
            return true;
        }
    }

    /// <summary>
    /// EngineLoop.Clear drops the previous scene's objects, behaviours and pending coroutines, so
    /// Find sees only this scene. PlayerPrefs, Time.time and Time.timeScale carry over.
    /// </summary>
    public static void Load(string scene)
    {
        EngineLoop.Clear();
        // The buttons form five rows 480 apart, at y 240, 720, 1200, 1680 and 2160, so the top row
        // starts above this 1920 height.
        Screen.height = 1920;
        var sprites = SpriteNames.Select(name => new Sprite { name = name }).ToArray();
        for (int i = 0; i < 20; i++)
        {
            var button = new GameObject("Button" + (i + 1));
            // Four columns 270 wide. For example, Button6 is i = 5: x = 135 + 270·1 = 405 and y =
            // 240 + 480·1 = 720.
            button.transform.position = new Vector3(135 + 270 * (i % 4), 240 + 480 * (i / 4), 0);
            // Every tile starts as the White sprite. The script's Start is what paints the opening
            // black tiles.
            button.AddComponent<Image>().sprite = sprites[1];
        }
        // Button100 has no Image and sits one row below the bottom row.
        new GameObject("Button100").transform.position = new Vector3(135, -240, 0);
        foreach (var name in Canvases) new GameObject(name).AddComponent<Canvas>();
        foreach (var name in Texts) new GameObject(name).AddComponent<Text>();
        new GameObject("ImageGO").AddComponent<Image>();
        var holder = new GameObject(scene);
        // AddComponent runs the script's Awake at once, before the sprite fields and the
        // AudioSources below exist.
        Script = scene == "Play1" ? holder.AddComponent<Play1Script>()
            : scene == "Play2" ? holder.AddComponent<Play2Script>()
            : holder.AddComponent<Play3Script>();
        // Awake has already run, so these sprites are first visible to the script in Start, which
        // the RunFrame(0) below calls.
        foreach (var sprite in sprites) Script.GetType().GetField(sprite.name + "S").SetValue(Script, sprite);
        // AudioSource.Play prints "[sound] " plus this name. GetComponents returns the four
        // sources in the order Click, Finish, Fail, HighScore.
        foreach (var name in new[] { "Click", "Finish", "Fail", "HighScore" }) holder.AddComponent<AudioSource>().name = name;
        // A zero-length frame runs Start and one Update and resumes coroutines, without moving
        // Time.time.
        EngineLoop.RunFrame(0);
    }

    // Runs one typed command; false when the program ends.
    public static bool Command(string line)
    {
        // An argument exists only when there are exactly two words. "click A B" is refused as no
        // such button, and a bare "wait" fails to parse.
        var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        string argument = words.Length == 2 ? words[1] : null;
        switch (words.FirstOrDefault())
        {
            case null:
                return true;
            case "click":
                // The lookup finds a public method named argument plus "Click": "click Button6"
                // calls Button6Click, and "click RePlay" calls RePlayClick.
                var method = argument == null ? null : Script.GetType().GetMethod(argument + "Click");
                if (method == null) return Refuse("no such button: " + argument);
                // DoNotWrapExceptions lets the script's own exception reach Try, so its message is
                // printed rather than a TargetInvocationException's. The frame after it lets
                // Update see the tap.
                method.Invoke(Script, System.Reflection.BindingFlags.DoNotWrapExceptions, null, null, null);
                EngineLoop.RunFrame(Frame);
                break;
            case "key":
                // The key counts only during the next frame, because RunFrame clears Input.down.
                // "key" runs no frame itself, so a following click or wait delivers it.
                if (argument != "Escape") return Refuse("only Escape can be pressed");
                EngineLoop.PressKey(KeyCode.Escape);
                break;
            case "wait":
                // The invariant culture parses "0.5" the same under any locale. "wait 0.017" gives
                // 1.02, which rounds to 1 frame. Anything under half a frame, or a negative value,
                // runs none.
                if (!double.TryParse(argument, NumberStyles.Float, CultureInfo.InvariantCulture, out double seconds)) return Refuse("wait takes seconds: wait 0.5");
                for (int i = 0; i < Math.Round(seconds / Frame); i++) EngineLoop.RunFrame(Frame);
                break;
            case "show":
                Show();
                break;
            default:
                return Refuse("unknown command: " + line + " (click NAME, key Escape, wait SECONDS, show)");
        }
        // LoadScene only records the request. The scene is loaded here once the command is over,
        // and the request is cleared so the next command does not load it again.
        string scene = SceneManager.requested;
        SceneManager.requested = null;
        if (scene == "Menu")
        {
            Console.WriteLine("The Menu scene is not part of this code: the program ends.");
            return false;
        }
        // For example, RePlay asks for the same scene again and gets a fresh script.
        if (scene != null) Load(scene);
        return true;
    }

    /// <summary>
    /// Returning true keeps the program running after a bad command.
    /// </summary>
    static bool Refuse(string message)
    {
        Console.WriteLine(message);
        return true;
    }

    static void Show()
    {
        // Rows are named by their first button and printed top to bottom by their current y, since
        // rows move and come back at the top. A line reads, for example, "y=720 Button5: White
        // Black White White".
        foreach (int first in new[] { 1, 5, 9, 13, 17 }.OrderByDescending(i => GameObject.Find("Button" + i).transform.position.y))
        {
            var tiles = Enumerable.Range(first, 4).Select(i => GameObject.Find("Button" + i).GetComponent<Image>().sprite.name);
            float y = GameObject.Find("Button" + first).transform.position.y;
            Console.WriteLine("y=" + y.ToString("0", CultureInfo.InvariantCulture) + " Button" + first + ": " + string.Join(" ", tiles));
        }
        Console.WriteLine("canvases: " + string.Join(" ", Canvases.Where(name => GameObject.Find(name).GetComponent<Canvas>().enabled)));
        // The brackets show an empty or null text as [].
        Console.WriteLine(string.Join(" ", new[] { "TextSong", "TextMode", "TextDiamonds", "EasyGO", "ScoreGO" }.Select(name => name + "=[" + GameObject.Find(name).GetComponent<Text>().text + "]")));
    }
}
