/*
 * Plays the game from text commands with no window. Start hands Scenes.Build to the engine as its
 * scene builder and queues scene 0. Run turns each line into frames or into a message for a
 * script. "click" and "wait" run frames themselves. Any other command becomes an action from
 * Command, which Settle applies between frames before running one or two frames. After each
 * command the active objects are printed.
 */
using System.Globalization;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

// Does the engine host's part: loads scene 0, then plays the game from typed commands, one a line.
public static class Host
{
    public static void Start()
    {
        Engine.BuildScene = Scenes.Build;
        Engine.Objects.Clear();
        Settle(() => SceneManager.LoadSceneAsync(0));
    }

    public static void Run(string line)
    {
        // The appended space makes even a one-word line split into two parts, so words[1] always
        // exists. For example, "wait 0.5" splits into "wait" and "0.5 ", and the Float style
        // accepts the trailing space.
        var words = (line.Trim() + " ").Split(' ', 2);
        float? number = float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out var n) ? n : null;
        // A click is one frame with the mouse button released. "wait 1" is Math.Round(1 / 0.02) =
        // 50 frames without a click.
        if (words[0] == "click") Frames(1, true);
        else if (words[0] == "wait" && number != null) Frames((int)Math.Round(n / Engine.FrameTime), false);
        else if (Command(words[0], number) is { } act) Settle(act);
        else Console.WriteLine($"nothing to act on: {line}");
    }

    static Action Command(string word, float? number)
    {
        var dropped = Newest(1);
        var moving = Newest(0);
        var spawner = GameObject.Find("游戏")?.GetComponent<fanzichuangjian>();
        switch (word)
        {
            case "land": return dropped == null ? null : () => dropped.SendMessage("OnCollisionEnter2D", Contact("地面"));
            case "bump": return moving == null ? null : () => moving.SendMessage("OnCollisionEnter2D", Contact("墙"));
            case "miss": return dropped == null ? null : () => GameObject.Find("判定").SendMessage("OnTriggerEnter2D", dropped.GetComponent<Collider2D>());
            // The pattern also fails on null, so "house" alone or "house 9" gives no action.
            // "house 2" makes the spawner copy Houses[1] next.
            case "house": return spawner == null || number is not (>= 1 and <= 5) ? null : () => spawner.ab = Scenes.Houses[(int)number - 1];
        }
        // Any other word goes to the first active object that has a script declaring a public
        // method of that name. Inherited methods do not match. SendMessage then reaches every
        // script on that object that declares the method, and number goes in as its argument.
        var target = Engine.Objects.FirstOrDefault(o => o.activeSelf && o.GetComponents<MonoBehaviour>()
            .Any(script => script.GetType().GetMethod(word, BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly) != null));
        return target == null ? null : () => target.SendMessage(word, number);
    }

    // The newest house with this gravity scale: 0 while it still moves, 1 once dropped.
    static GameObject Newest(float gravityScale) =>
        Engine.Objects.LastOrDefault(o => o.name.StartsWith("房子") && o.GetComponent<Rigidbody2D>().gravityScale == gravityScale);

    static Collision2D Contact(string name) => new() { gameObject = GameObject.Find(name) };

    static void Frames(int count, bool click)
    {
        for (var i = 0; i < count; i++) Engine.Frame(click);
        Print();
    }

    // A command that runs no frame of its own: one frame settles it, and one more lets a new scene's scripts run once.
    static void Settle(Action act)
    {
        act();
        if (Engine.Frame(false)) Engine.Frame(false);
        Print();
    }

    static void Print()
    {
        Console.WriteLine($"scene {Engine.Scene}");
        foreach (var o in Engine.Objects.Where(o => o.activeSelf))
        {
            var p = o.transform.position;
            // Coordinates print with at most two decimals, so 4.999 shows as 5.
            var line = $"  {o.name} ({p.x:0.##}, {p.y:0.##})";
            if (o.GetComponent<Text>() is { } text) line += $" text \"{text.text}\"";
            if (o.GetComponent<Slider>() is { } slider) line += $" value {slider.value}";
            if (o.GetComponent<Rigidbody2D>() is { } body) line += $" gravityScale {body.gravityScale} drag {body.drag}";
            Console.WriteLine(line);
        }
    }
}
