// The example host: it does the engine's part for the game's scripts. It builds the start scene's
// objects in code, runs frames of 1/60 s and reads commands from standard input, one a line (see README).
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Program
{
    /// <summary>
    /// The time given to each Scene.Frame, so Time.deltaTime is this times Time.timeScale.
    /// </summary>
    const float frame = 1f / 60;

    public static void Main()
    {
        // The start scene must exist and have run one frame before the first command, so that its
        // Awake methods have set the static instances the commands use.
        Build();
        string line;
        // Stops at the end of input, or once a command's frames saw a Quit call; all work happens
        // in Run.
        while ((line = Console.ReadLine()) != null && Run(line))
        {
        }
    }

    // Runs one command and a frame after it; false once the game has quit.
    public static bool Run(string line)
    {
        // Repeated spaces are dropped, so a blank line yields no words and reaches case null.
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        int frames = 1;
        bool quit = false;
        switch (words.FirstOrDefault())
        {
            // A blank line only runs the one frame below.
            case null:
                break;
            case "wait":
                // Seconds become whole frames, rounded up: wait 10 gives about 600 frames. A
                // missing or non-numeric argument throws.
                frames = (int)Math.Ceiling(float.Parse(words[1]) / frame);
                break;
            case "key":
                // The key is down only during this extra frame and up during the loop's first
                // frame, so the game sees GetKeyDown and then GetKeyUp on successive frames; a key
                // command runs two frames in all.
                Input.down = Enum.Parse<KeyCode>(words[1]);
                quit = Frame();
                Input.up = Input.down;
                Input.down = KeyCode.None;
                break;
            case "score":
                // Sets the static score directly, before the frame that follows runs.
                BikeController.score = int.Parse(words[1]);
                break;
            case "show":
                Show();
                break;
            default:
                // Any other first word is taken as a public UIManager method, called with no
                // arguments. A second word names the object whose UIButton becomes
                // UIButton.current, as if it were tapped. First throws if no object has that name,
                // and an unknown method name leaves GetMethod null, so Invoke throws.
                UIButton.current = words.Length > 1 ? Scene.objects.First(o => o.name == words[1]).GetComponent<UIButton>() : null;
                // DoNotWrapExceptions lets an exception from the game method surface as itself
                // rather than inside a TargetInvocationException.
                typeof(UIManager).GetMethod(words[0]).Invoke(UIManager.instance, BindingFlags.DoNotWrapExceptions, null, null, null);
                break;
        }
        // Every command ends with at least one frame, and a quit seen in any of them is kept.
        for (int i = 0; i < frames; i++)
            quit |= Frame();
        // Clears the released key once its up frame has run.
        Input.up = KeyCode.None;
        return !quit;
    }

    // Runs a frame and carries out what the game asked of the engine; true when it asked to quit.
    static bool Frame()
    {
        // Requests made during the frame wait in Application.calls and are handled afterwards, in
        // the order they were made.
        Scene.Frame(frame);
        bool quit = false;
        while (Application.calls.Count > 0)
        {
            string call = Application.calls[0];
            Application.calls.RemoveAt(0);
            // Only a load of the start scene, by name or by index 0, is carried out, by rebuilding
            // it, which gives new objects and a new UIManager. Other loads, such as LoadLevel
            // Level2, remain only as log lines.
            if (call == "LoadLevel StartScene" || call == "LoadLevel 0")
                Build();
            // Quit does not stop the loop at once; later queued calls are still handled.
            quit |= call == "Quit";
        }
        return quit;
    }

    /// <summary>
    /// For each active object, prints its panel name when the panel's alpha is above 0, and its
    /// label text if it has a label; objects without a panel fail the alpha test.
    /// </summary>
    static void Show()
    {
        foreach (GameObject o in Scene.objects.Where(o => o.activeSelf))
        {
            if (o.GetComponent<UIPanel>()?.alpha > 0)
                Console.WriteLine("panel " + o.name);
            if (o.GetComponent<UILabel>() is UILabel label)
                Console.WriteLine(o.name + ": " + label.text);
        }
    }

    // Builds the start scene anew, as loading it does, and runs its first frame.
    public static void Build()
    {
        // Old objects are dropped, so they get no more frames. Static fields, PlayerPrefs and
        // Application.calls are not reset here; the statics are reassigned by Awake in the frame
        // at the end.
        Scene.objects.Clear();
        UIManager ui = new GameObject("UIManager").AddComponent<UIManager>();
        // Each public UIManager field of GameObject or component type gets a new object named
        // after the field. A GameObject field receives that object, a Transform field its
        // transform, and any other component type a new component of that type; arrays and other
        // fields are skipped.
        foreach (FieldInfo f in typeof(UIManager).GetFields(BindingFlags.Public | BindingFlags.Instance))
        {
            if (f.FieldType != typeof(GameObject) && !f.FieldType.IsSubclassOf(typeof(Component)))
                continue;
            GameObject o = new GameObject(f.Name);
            f.SetValue(ui, f.FieldType == typeof(GameObject) ? o : f.FieldType == typeof(Transform) ? o.transform : o.AddComponent(f.FieldType));
        }
        // These panels start inactive, while homePanel stays active.
        foreach (UIPanel panel in new[] { ui.ratePanel, ui.levelPanel, ui.loadingpanel, ui.inGamePlayPanel, ui.pausePanel, ui.gameOverPanel, ui.fadepanel, ui.bikeSelectionPanel, ui.instructionPanel })
            panel.gameObject.SetActive(false);
        ui.setting.SetActive(false);
        // These two panels stay active but transparent, which Show treats as not shown.
        ui.levelCompletePanel.alpha = 0;
        ui.fadepanel.alpha = 0;
        // The children keep this order, instructions at 0 and help at 1; the tests read the help
        // page as GetChild(1).
        Child(ui.instructionPanel.transform, "instructions");
        Child(ui.instructionPanel.transform, "help").SetActive(false);
        // Objects that OnSoundOnOff ON and OFF can name as the tapped button.
        new GameObject("ON").AddComponent<UIButton>();
        new GameObject("OFF").AddComponent<UIButton>();
        // The SpringPanel constructor sets SpringPanel.instance, which the tests read as the
        // scroll target.
        ui.levelScrollView.gameObject.AddComponent<SpringPanel>();
        // Home slides from 0 to -2000 and the level panel from 2000 to 0; the level panel starts
        // at x 2000, the position that a reverse play gives.
        Tween(ui.homePanel, 0, -2000);
        Tween(ui.levelPanel, 2000, 0);
        ui.levelPanel.transform.localPosition = new Vector3(2000, 0, 0);
        foreach (Transform button in new[] { ui.play, ui.settings, ui.upgrades })
            Tween(button, -1000, 0);

        // Thirty levels, with the three arrays indexed alike: level n at index n-1.
        ui.Levels = new GameObject[30];
        ui.minScore = new int[30];
        ui.coinsPerLevel = new int[30];
        for (int i = 0; i < 30; i++)
        {
            ui.Levels[i] = new GameObject("Level" + (i + 1));
            ui.Levels[i].AddComponent<UIButton>();
            LevelEditor level = ui.Levels[i].AddComponent<LevelEditor>();
            // Children in order: 0 number, 1 lock, 2 video.
            Child(level.transform, "number");
            level.levelLock = Child(level.transform, "lock");
            level.UnlockLevel = Child(level.transform, "video");
            // Level n needs 900 + 100n points and gives 9 + n coins: Level2 needs 1100 and gives
            // 11.
            ui.minScore[i] = 1000 + 100 * i;
            ui.coinsPerLevel[i] = 10 + i;
        }
        // Seven bikes at x 0, -1000, and so on down to -6000.
        ui.Bikes = Enumerable.Range(0, 7).Select(i => new GameObject("Bike" + i).transform).ToList();
        for (int i = 0; i < 7; i++)
            ui.Bikes[i].localPosition = new Vector3(-1000 * i, 0, 0);

        LevelComplete complete = ui.levelCompletePanel.gameObject.AddComponent<LevelComplete>();
        complete.score = new GameObject("levelCompleteScore").AddComponent<UILabel>();
        complete.stars = new GameObject[3];
        for (int i = 0; i < 3; i++)
        {
            complete.stars[i] = new GameObject("star" + i);
            // Each star's only child is the filled sprite, hidden at scale 0 with a TweenScale to
            // 1; the tests read it as GetChild(0).
            GameObject filled = Child(complete.stars[i].transform, "filled");
            filled.SetActive(false);
            filled.transform.localScale = Vector3.zero;
            filled.AddComponent<TweenScale>().to = new Vector3(1, 1, 1);
        }
        SoundManger sound = new GameObject("SoundManger").AddComponent<SoundManger>();
        sound.engine = new GameObject("engine sound").AddComponent<AudioSource>();
        sound.star = new GameObject("star sound").AddComponent<AudioSource>();
        new GameObject("GameManager").AddComponent<GameManager>();
        BikeController bike = new GameObject("bike").AddComponent<BikeController>();
        bike.characterRagdoll = Child(bike.transform, "ragdoll");
        bike.characterRagdoll.SetActive(false);
        new GameObject("AdManager").AddComponent<AdManager>();
        new GameObject("chartboost").AddComponent<chartboostshow>();
        // This frame runs Awake and Start on every behaviour just built, so the static instance
        // fields point at this build before any command.
        Scene.Frame(frame);
    }

    /// <summary>
    /// Children keep creation order, which GetChild relies on.
    /// </summary>
    static GameObject Child(Transform parent, string name)
    {
        GameObject child = new GameObject(name);
        child.transform.SetParent(parent);
        return child;
    }

    /// <summary>
    /// Moves along x only; y and z stay 0 at both ends.
    /// </summary>
    static void Tween(Component target, float from, float to)
    {
        TweenPosition tween = target.gameObject.AddComponent<TweenPosition>();
        tween.from = new Vector3(from, 0, 0);
        tween.to = new Vector3(to, 0, 0);
    }
}
