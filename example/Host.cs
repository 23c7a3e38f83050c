// The host: the part Unity plays. It lays out the scenes (Scenes.cs), drives frames through the
// engine stand-in and runs the player's commands.
using System.Globalization;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public class Host
{
    readonly TextWriter output;

    /// <summary>Clears the engine's state and starts the game at "splash".</summary>
    public Host(TextWriter output)
    {
        this.output = output;
        Engine.Reset();
        Engine.LayOut = Scenes.LayOut;
        Engine.Load("splash");
    }

    /// <summary>Runs one command; false once the game is over.</summary>
    public bool Run(string line)
    {
        var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        try
        {
            switch (words.FirstOrDefault())
            {
                case null: break;
                case "quit" when words.Length == 1: return false;
                case "click" when words.Length == 2: Click(words[1]); break;
                case "enter" when words.Length == 3: Enter(Named(words[1]), Named(words[2])); break;
                case "wait" when words.Length == 2 && double.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out var seconds):
                    for (int i = (int)Math.Round(seconds / Engine.FrameTime); i > 0; i--) Engine.Frame();
                    break;
                case "show" when words.Length == 1: Show(); break;
                default: output.WriteLine("error: unknown command: " + line.Trim()); break;
            }
        }
        catch (Exception e)
        {
            output.WriteLine("error: " + e.Message);
        }
        return !Engine.Quit;
    }

    /// <summary>An object of the loaded scene by name.</summary>
    public static GameObject Named(string name) =>
        Engine.Objects.FirstOrDefault(o => o.name == name) ?? throw new InvalidOperationException("no object " + name);

    /// <summary>A button press: the public method on the active behaviours, then the rest of the frame.</summary>
    static void Click(string name)
    {
        var button = Engine.Objects.FirstOrDefault(o => o.name == name)?.GetComponent<Button>();
        if (button != null && !button.interactable) throw new InvalidOperationException(name + " is locked");
        var targets = Engine.Objects.Where(o => o.activeSelf && o.GetComponents<MonoBehaviour>()
            .Any(b => b.GetType().GetMethod(name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly) != null)).ToList();
        if (targets.Count == 0) throw new InvalidOperationException("no button " + name);
        targets.ForEach(o => o.SendMessage(name));
        Engine.Frame();
    }

    /// <summary>A contact: each object gets OnTriggerEnter with the other's collider, then the rest of the frame.</summary>
    static void Enter(GameObject a, GameObject b)
    {
        foreach (var o in new[] { a, b })
        {
            if (!o.activeSelf) throw new InvalidOperationException(o.name + " is off");
            if (o.GetComponent<Collider>() == null) throw new InvalidOperationException(o.name + " has no collider");
        }
        a.SendMessage("OnTriggerEnter", b.GetComponent<Collider>());
        b.SendMessage("OnTriggerEnter", a.GetComponent<Collider>());
        Engine.Frame();
    }

    void Show()
    {
        output.WriteLine("scene " + Engine.Scene);
        foreach (var o in Engine.Objects)
            output.WriteLine($"  {o.name} {(o.activeSelf ? "on" : "off")} {o.transform.position}{(o.tag == "Untagged" ? "" : " tag=" + o.tag)}"
                + string.Concat(o.GetComponents<Component>().Select(c => " " + State(c))));
        output.WriteLine("banners: " + string.Join(", ", Engine.Banners));
        output.WriteLine("since last show: " + string.Join(", ", Engine.Record));
        Engine.Record.Clear();
        output.WriteLine(FormattableString.Invariant($"volume {AudioListener.volume}, timeScale {Time.timeScale}"));
        output.WriteLine("prefs: " + string.Join(", ", Engine.Prefs.Select(p => p.Key + "=" + p.Value)));
    }

    static string State(Component c) => c switch
    {
        Text t => $"text=\"{t.text}\"",
        Image i => FormattableString.Invariant($"fill={i.fillAmount:0.##}"),
        Button b => b.interactable ? "button" : "button(locked)",
        Renderer r => "offset=" + r.material.GetTextureOffset("_MainTex"),
        Behaviour b when !b.enabled => c.GetType().Name + "(off)",
        _ => c.GetType().Name,
    };
}
