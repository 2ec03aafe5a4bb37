// The stand-in for the Unity engine's player and the scenes: it builds each scene as the editor
// laid it out, runs frames, passes the player's taps to the scene's script, and prints what
// changed on the screen after each command. Commands come one a line on standard input.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.Json;
using UnityEngine;
using UnityEngine.UI;
using MoreMountains.CorgiEngine;

/// <summary>
/// Each command runs one or more engine frames through Host. Show then compares a fresh Snapshot
/// against last and queues the differences in screen, and Print writes them out. last must always
/// hold what was last printed, or changes are lost or listed twice.
/// </summary>
public class Play
{
    /// <summary>
    /// Seconds of game time per frame at time scale 1. A command such as "wait 1" runs round(1 /
    /// 0.02) = 50 frames. The count does not depend on Time.timeScale, so with a time scale of 0
    /// those frames still run but game time does not move.
    /// </summary>
    public const float step = 0.02f;
    /// <summary>
    /// Each entry's position is its build index: LoadLevel(2) builds "GamePlay", and a name is
    /// turned back into its index with IndexOf.
    /// </summary>
    public static readonly string[] scenes = { "MainMenu", "SelectionScene", "GamePlay", "MissionSelection", "LevelSelection" };

    /// <summary>
    /// The scene's script, which the buttons are wired to; null in a scene none of ours belongs to.
    /// </summary>
    public MonoBehaviour script;
    /// <summary>
    /// Lines waiting to be printed; Print writes them and empties the list.
    /// </summary>
    public readonly List<string> screen = new List<string>();
    /// <summary>
    /// Keys are object paths, alone for shown or hidden, or followed by " text", " image", "
    /// button", " position", " scale" or " facing", plus "time scale" and "saved " keys.
    /// </summary>
    Dictionary<string, string> last = new Dictionary<string, string>();

    public static void Main()
    {
        Play play = new Play();
        play.Print();
        string line;
        // quitRequested is checked before reading, so an Application.Quit made during the last
        // command's frames ends the loop without reading another line.
        while (!Host.quitRequested && (line = Console.ReadLine()) != null && line.Trim() != "quit")
        {
            if (line.Trim() == "") continue;
            Console.WriteLine("> " + line.Trim());
            try
            {
                play.Do(line);
            }
            catch (SystemException)
            {
                // Missing or unparsable words (an index past the end, a FormatException from a
                // parse or conversion) land here. A script's own exceptions are logged inside Host
                // and never reach this handler.
                play.screen.Add("can't read the arguments of: " + line.Trim());
            }
            play.Print();
        }
        Console.WriteLine("quit");
    }

    public Play()
    {
        // Host's lists and preferences are static, so they are cleared before the first scene is
        // built.
        Host.Reset();
        Build("SelectionScene");
        // The scene's scripts get Start in this first frame, so the following Show lists only what
        // Start changed from the state Build recorded.
        Frame(null);
        Show();
    }

    void Print()
    {
        foreach (string line in screen) Console.WriteLine("  " + line);
        screen.Clear();
    }

    /// <summary>
    /// One command: a tap on a button, game time passing, a scene load, an enemy's death, the
    /// player's health, or a saved preference.
    /// </summary>
    public void Do(string line)
    {
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        switch (words[0])
        {
            case "wait":
                // The loop also stops early if a script asks to quit part way through.
                for (int frames = (int)Math.Round(float.Parse(words[1], CultureInfo.InvariantCulture) / step); frames > 0 && !Host.quitRequested; frames--) Frame(null);
                break;
            case "load":
                // The request is made inside a frame, so Frame picks it up at the frame's end, as
                // it does for a load asked for by a script.
                Frame(() => Application.LoadLevel(words[1]));
                break;
            case "kill":
                Frame(() => EnemiesCount.EnemiesCounter++);
                break;
            case "headshot":
                Frame(() => { EnemiesCount.EnemiesCounter++; EnemiesCount.headShotCounter++; });
                break;
            case "health":
                // Set during the frame, after Start and before Update, so this frame's Update
                // already reads the new health.
                Frame(() => FPSPlayer.playerhealth = float.Parse(words[1], CultureInfo.InvariantCulture));
                break;
            case "pref":
                Frame(() => PlayerPrefs.SetInt(words[1], int.Parse(words[2])));
                break;
            default:
                Tap(words);
                break;
        }
        // Runs after every command, including one that only reported an unknown button.
        Show();
    }

    void Tap(string[] words)
    {
        // The script's public instance method named by the first word stands for the button. In a
        // scene with no script, script is null and the lookup gives null.
        MethodInfo button = script?.GetType().GetMethod(words[0], BindingFlags.Public | BindingFlags.Instance);
        // The number of words after the name must equal the number of parameters, so a
        // one-parameter method needs exactly one argument.
        if (button == null || button.GetParameters().Length != words.Length - 1)
        {
            screen.Add("no such command or button here: " + string.Join(" ", words));
            return;
        }
        // Each word is converted to its parameter's type with the invariant culture, so "2"
        // becomes the int 2. A word that doesn't convert throws, and Main reports it.
        object[] args = button.GetParameters().Select((p, i) => Convert.ChangeType(words[i + 1], p.ParameterType, CultureInfo.InvariantCulture)).ToArray();
        // Invoked inside a frame, between Start and Update, where Host.Frame places input.
        Frame(() => button.Invoke(script, args));
    }

    // A frame; a scene asked for during it is built at its end, and started in one more frame.
    void Frame(Action input)
    {
        Host.Frame(step, input);
        if (Host.sceneToBuild != null)
        {
            // Cleared before Build and the extra frame, so a load asked for during that frame is
            // handled by the nested Frame call.
            object request = Host.sceneToBuild;
            Host.sceneToBuild = null;
            // Prints the old scene's final changes. Its objects are already destroyed at this
            // point, so they are not listed as gone.
            Show(false);
            Build(request);
            // Start runs on the new scene's scripts in this frame. If this frame asks for another
            // load, the recursion builds that scene too.
            Frame(null);
        }
    }

    void Build(object request)
    {
        // An int request is used as the index directly; a name is looked up in scenes.
        int index = request is int number ? number : Array.IndexOf(scenes, request);
        Application.loadedLevel = index;
        screen.Add("scene loaded: " + scenes[index]);
        // Cleared so that, in a scene without a script, taps report that there is no such button.
        script = null;
        if (scenes[index] == "SelectionScene") BuildSelection();
        else if (scenes[index] == "GamePlay") BuildGamePlay();
        else screen.Add("(an empty scene: no script of this project belongs to it)");
        // The new scene's objects as built; what was kept from before stays as it was seen.
        Dictionary<string, string> kept = last;
        // The new objects go into last as already seen, so they are not listed as new. Survivors
        // of the load keep their earlier values from kept and are listed only if they change
        // later.
        last = Snapshot();
        foreach (KeyValuePair<string, string> item in kept) last[item.Key] = item.Value;
    }

    void BuildSelection()
    {
        // The object is active, so AddComponent runs Awake and OnEnable at once, before Fill sets
        // the fields. The script's fields are first seen set in Start, during the next frame.
        SelectionScene s = new GameObject("SelectionScene").AddComponent<SelectionScene>();
        Fill(s, "content", "backgroundMove", "panel1", "playbutton", "playbuttonpress", "startbtn", "unlockbtn", "bullet",
            "Text1", "Text2", "Text3", "Text4", "Text5", "Text6", "Text7", "missionObjectiveScrren", "AddLoading", "Gun1Dialog",
            "equipped1", "gun2btn", "gun3btn", "gun4btn", "gun5btn", "TextGun2", "TextGun3", "TextGun4", "TextGun5",
            "pricebox2", "pricebox3", "pricebox4", "pricebox5");
        JsonSerializerOptions fields = new JsonSerializerOptions { IncludeFields = true };
        // IncludeFields is needed because LevelManager stores its data in public fields, not
        // properties. The array's length becomes the level count.
        s.levels = JsonSerializer.Deserialize<LevelManager[]>(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "Levels.json")), fields);
        GameManager.Instance.TotalLevels = s.levels.Length;
        // Lock and Level objects are numbered from 1 up to the number of levels, under content.
        for (int i = 1; i <= s.levels.Length; i++)
        {
            Part("Lock" + i, true, s.content);
            Part("Level" + i, true, s.content);
        }
        Part("GlowImage2", true, null).GetComponent<Image>().enabled = false;
        foreach (string sound in new[] { "ClickBtnSound", "click", "objective" }) Part(sound, true, null).AddComponent<AudioSource>();
        // The lifebar is tagged, with a "bar" child beneath it.
        Part("bar", true, Part("lifebar", true, null, "lifebar"));
        // store starts hidden inside a shown storeCanvas.
        Part("store", false, Part("storeCanvas", true, null, "storeCanvas"));
        // Awake runs before SoundClip is assigned; the clip is in place by Start.
        new GameObject("MainMusic").AddComponent<BackgroundMusic>().SoundClip = new AudioClip();
        // Set as the editor would: scale once to 1.2 over a time of 1, then name hideLoading on
        // the scene script's object as the function to call at the end.
        ScaleUpDownNew loading = s.AddLoading.AddComponent<ScaleUpDownNew>();
        loading.xScale = 1.2f;
        loading.yScale = 1.2f;
        loading.time = 1;
        loading.ScaleToOnceFlag = true;
        loading.callFuncOnEnd = true;
        loading.targetObject = s.gameObject;
        loading.targetFunction = "hideLoading";
        script = s;
    }

    void BuildGamePlay()
    {
        // playerhealth is static and keeps its value across scenes, so each GamePlay build resets
        // it.
        FPSPlayer.playerhealth = 200;
        CustomContoller c = new GameObject("GamePlay").AddComponent<CustomContoller>();
        Fill(c, "totalEnemies", "EnemiesKilled", "HeadshotEneTotal", "HeadShotEneKilled", "time", "healthbar",
            "instruction_paneloff", "gotitbtnoff", "pauseButton", "successdialogEnemyTotal", "successdialogEnemyKilled",
            "FaileddialogEnemyTotal", "FaileddialogEnemyKilled", "rewardcoins");
        // Three points at fixed positions under one path object; the car is given the path object.
        GameObject path = Part("path", true, c.trafficCars);
        Part("point1", true, path).transform.position = new Vector3(0, 0, 10);
        Part("point2", true, path).transform.position = new Vector3(10, 2, 10);
        Part("point3", true, path).transform.position = new Vector3(10, 0, 0);
        CharterScript car = Part("car", true, c.trafficCars).AddComponent<CharterScript>();
        car.speed = 5;
        car.pathsGiven = path;
        script = c;
    }

    // Each public field of the script gets an object named after it; only the shown ones are
    // active at the start, as a scene's panels and dialogs are hidden.
    static void Fill(MonoBehaviour s, params string[] shown)
    {
        // Only public instance fields of these five types are filled. Text and Image come from
        // Part's own components, while AudioSource is added. Fields of any other type keep their
        // default.
        foreach (FieldInfo f in s.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
        {
            bool show = shown.Contains(f.Name);
            if (f.FieldType == typeof(GameObject)) f.SetValue(s, Part(f.Name, show, null));
            else if (f.FieldType == typeof(Text)) f.SetValue(s, Part(f.Name, show, null).GetComponent<Text>());
            else if (f.FieldType == typeof(Image)) f.SetValue(s, Part(f.Name, show, null).GetComponent<Image>());
            else if (f.FieldType == typeof(AudioSource)) f.SetValue(s, Part(f.Name, show, null).AddComponent<AudioSource>());
            else if (f.FieldType == typeof(GameObject[]))
            {
                // Array sizes go by field name: 10 for spawnPointsPlayer, 18 for EnemiesSpawn, 0
                // for any other. The elements start hidden and are named after the field plus an
                // index, such as EnemiesSpawn0.
                int count = f.Name == "spawnPointsPlayer" ? 10 : f.Name == "EnemiesSpawn" ? 18 : 0;
                f.SetValue(s, Enumerable.Range(0, count).Select(i => Part(f.Name + i, false, null)).ToArray());
            }
        }
    }

    static GameObject Part(string name, bool shown, GameObject parent, string tag = "Untagged")
    {
        // Each part carries a Text, an Image and a Button, so any UI lookup on it finds one. The
        // tag and parent are set while the object is still active; SetActive(false) then hides it.
        GameObject part = new GameObject(name);
        part.tag = tag;
        if (parent != null) part.transform.parent = parent.transform;
        part.AddComponent<Text>();
        part.AddComponent<Image>();
        part.AddComponent<Button>();
        part.SetActive(shown);
        return part;
    }

    Dictionary<string, string> Snapshot()
    {
        Dictionary<string, string> now = new Dictionary<string, string>();
        foreach (GameObject o in Host.objects)
        {
            string name = o.name;
            // Builds the path from the root down, such as "storeCanvas/store". Two objects with
            // the same path share keys, and the later one wins.
            for (Transform up = o.transform.parent; up != null; up = up.parent) name = up.name + "/" + name;
            // activeSelf, not activeInHierarchy, so a child under a hidden parent can still read
            // "shown".
            now[name] = o.activeSelf ? "shown" : "hidden";
            Text text = o.GetComponent<Text>();
            if (text != null) now[name + " text"] = text.text;
            Image image = o.GetComponent<Image>();
            if (image != null) now[name + " image"] = (image.enabled ? "shown, fill " : "hidden, fill ") + Number(image.fillAmount);
            Button button = o.GetComponent<Button>();
            if (button != null) now[name + " button"] = (button.enabled ? "enabled" : "disabled") + (button.interactable ? "" : ", not interactable");
            now[name + " position"] = Vector(o.transform.position);
            now[name + " scale"] = Vector(o.transform.localScale);
            now[name + " facing"] = Vector(o.transform.forward);
        }
        now["time scale"] = Number(Time.timeScale);
        foreach (KeyValuePair<string, int> pref in Host.prefs) now["saved " + pref.Key] = pref.Value.ToString();
        return now;
    }

    // What changed since the last look; objects of a scene being left are not listed as gone.
    void Show(bool listGone = true)
    {
        Dictionary<string, string> now = Snapshot();
        foreach (KeyValuePair<string, string> item in now)
        {
            string before;
            bool known = last.TryGetValue(item.Key, out before);
            // A new object is listed by its name, and its text if it has one.
            bool listed = known || !item.Key.Contains(' ') || item.Key.StartsWith("saved ") || (item.Key.EndsWith(" text") && item.Value != "");
            // before is null for an unknown key, so a listed new key always counts as changed.
            if (listed && before != item.Value) screen.Add(item.Key + ": " + item.Value);
        }
        // Only bare object keys count, so an object that disappears gives one "gone" line.
        if (listGone) screen.AddRange(last.Keys.Where(k => !now.ContainsKey(k) && !k.Contains(' ')).Select(k => k + ": gone"));
        // Sounds and vibrations from the frames come after the state changes, in the order they
        // happened.
        screen.AddRange(Host.events);
        Host.events.Clear();
        last = now;
    }

    static string Number(float value)
    {
        // At most two decimals, with trailing zeros dropped and a dot as separator: 1.234 gives
        // "1.23" and 1 gives "1".
        return value.ToString("0.##", CultureInfo.InvariantCulture);
    }

    static string Vector(Vector3 v)
    {
        return "(" + Number(v.x) + ", " + Number(v.y) + ", " + Number(v.z) + ")";
    }
}
