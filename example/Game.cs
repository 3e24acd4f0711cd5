// The host's part: builds the game's scenes in build order, as the editor would have saved them,
// with blank placeholder art, starts scene 0 and plays frames from typed commands.
using System;
using System.Globalization;
using UnityEngine;

/// <summary>
/// Builds the scenes, starts them and runs a console loop that turns typed commands into clicks,
/// key presses and frames.
/// </summary>
public static class Game
{
    /// <summary>
    /// Each name becomes a GUIStyle at the same index of the skin's customStyles, and GUI.Button
    /// prints that name. This lets the tests find a button such as yes or start by its style.
    /// </summary>
    static readonly string[] StyleNames = { "unused", "unused", "unused", "unused", "start", "more apps", "rate", "quit", "unused", "car 1", "car 2", "yes", "no" };

    /// <summary>
    /// A blank texture known only by its name, which drawing prints.
    /// </summary>
    static Texture2D Art(string name)
    {
        return new Texture2D { name = name };
    }

    /// <summary>
    /// Creating the GameObject registers it with the scene being built. The AudioSource is added
    /// before the script when sound is set, so the script's audio property finds it.
    /// </summary>
    static T Add<T>(string name, bool sound = false) where T : MonoBehaviour, new()
    {
        var gameObject = new GameObject(name);
        if (sound)
            gameObject.AddComponent<AudioSource>();
        return gameObject.AddComponent<T>();
    }

    public static void Start()
    {
        var skin = new GUISkin { name = "Skin", customStyles = Array.ConvertAll(StyleNames, n => new GUIStyle { name = n }) };
        var click = new AudioClip { name = "click", length = 0.25f };
        // The index is the scene number that LoadLevel uses: 0 main menu, 1 car selection, 2 level
        // menu, and 3 to 12 the ten levels.
        var scenes = new (string, Action)[13];
        scenes[0] = ("main menu", () =>
        {
            var menu = Add<MainMenu>("MainMenu", true);
            menu.BG = Art("BG");
            menu.QBG = Art("QBG");
            menu.click = click;
            menu.Skin = skin;
            Add<Music>("Music");
            Add<StartupAd>("StartupAd");
        });
        scenes[1] = ("car selection", () =>
        {
            var selection = Add<CarSelection>("CarSelection", true);
            selection.BG = Art("BG");
            selection.Car1 = Art("Car1");
            selection.Car2 = Art("Car2");
            selection.Skin = skin;
            selection.clk = click;
        });
        scenes[2] = ("level menu", () =>
        {
            var menu = Add<levelMenuScript>("levelMenu", true);
            menu.BG = Art("BG");
            menu.click = click;
            for (int n = 1; n <= 10; n++)
            {
                var level = new GameObject("level" + n);
                // Every level, the first included, gets a collider at its LevelRect so a click can
                // hit it.
                level.AddComponent<Collider>().rect = LevelRect(n);
                // Only levels 2 to 10 fill the script's level and kilit fields. These are found by
                // name, so a name that does not match makes GetField return null and the call
                // throw.
                if (n == 1)
                    continue;
                typeof(levelMenuScript).GetField("level" + n + "object").SetValue(menu, level);
                typeof(levelMenuScript).GetField("kilit" + n).SetValue(menu, new GameObject("kilit" + n));
            }
        });
        // Level n is scene n + 2, so level 1 is scene 3 and level 3 is scene 5. Every level builds
        // the same objects.
        for (int n = 1; n <= 10; n++)
            scenes[n + 2] = ("scene" + n, () =>
            {
                var gears = Add<Gears>("Gears");
                gears.FGear = Art("FGear");
                gears.RGear = Art("RGear");
                gears.GearStyle = new GUIStyle { name = "GearStyle" };
                gears.Car = Add<CarMain>("Car");
                Add<ADs>("ADs");
            });
        Engine.Start(scenes);
    }

    /// <summary>
    /// Level n's place on the level menu, in screen pixels: two rows of five.
    /// </summary>
    public static Rect LevelRect(int n)
    {
        // Columns are 180 pixels apart and rows 220. For example, n = 7 gives (6 % 5) * 180 + 60 =
        // 240 and (6 / 5) * 220 + 160 = 380, so the rect is (240, 380, 120 x 120).
        return new Rect(60 + (n - 1) % 5 * 180, 160 + (n - 1) / 5 * 220, 120, 120);
    }

    static float Number(string text)
    {
        // Invariant culture reads 0.25 with a dot whatever the machine's locale; text that is not
        // a number throws.
        return float.Parse(text, CultureInfo.InvariantCulture);
    }

    static void Main()
    {
        Start();
        string line;
        // Stops after Application.Quit sets HasQuit or when input ends.
        while (!Engine.HasQuit && (line = Console.ReadLine()) != null)
        {
            // Repeated spaces are skipped, and a blank line is ignored.
            var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0)
                continue;
            // Arguments are read without a count check, so each command needs all of its words.
            if (words[0] == "click")
                Engine.Click(Number(words[1]), Number(words[2]));
            else if (words[0] == "key")
                Engine.Hold(Enum.Parse<KeyCode>(words[1]), words.Length > 2 ? int.Parse(words[2]) : 1);
            else if (words[0] == "wait")
                Engine.Frame(Number(words[1]));
            else if (words[0] == "set")
                PlayerPrefs.SetInt(words[1], int.Parse(words[2]));
            else if (words[0] == "look")
                Look();
            else
                Console.WriteLine("commands: click X Y, key Escape [FRAMES], wait SECONDS, look, set KEY VALUE");
        }
    }

    /// <summary>
    /// Plays a frame of no time and prints what it drew and the objects that live.
    /// </summary>
    static void Look()
    {
        // Drawn holds only the latest frame, so a zero-time frame fills it for the current state
        // without moving time on.
        Engine.Frame(0);
        // The scene's name comes from the list that Engine.Start was given, indexed by the loaded
        // level.
        Console.WriteLine("scene " + Application.loadedLevel + " (" + Engine.Scenes[Application.loadedLevel].name + ")");
        foreach (var drawn in Engine.Drawn)
            Console.WriteLine("  " + drawn);
        foreach (var gameObject in Engine.Objects)
            Console.WriteLine("  object " + gameObject.name + (gameObject.active ? " active" : " inactive") + (gameObject.renderer.enabled ? "" : ", renderer off"));
    }
}
