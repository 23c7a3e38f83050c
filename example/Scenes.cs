// The layouts that stand for the scene files, which are not written: a function a scene, creating the
// objects that the scripts use, adding their components and filling their public fields. An object is
// named after its field.
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

static class Scenes
{
    public static void LayOut(string scene)
    {
        switch (scene)
        {
            case "splash": Fill(Obj("splashscrip").AddComponent<splashscrip>()); break;
            case "mainmenu": MainMenu(); break;
            case "tubeselection": TubeSelection(); break;
            case "levelselection": LevelSelection(); break;
            case "scene 1": Stage(); break;
            default: throw new InvalidOperationException("no scene " + scene);
        }
    }

    static void MainMenu()
    {
        var menu = Fill(Obj("loading").AddComponent<loading>(), "mainmenu");
        Fill(menu.settinpan.AddComponent<sound>(), "Sound").Sound.AddComponent<AudioSource>();
    }

    static void TubeSelection()
    {
        var tubes = Obj("tubeselection").AddComponent<tubeselection>();
        tubes.cars = Row("car", 0, 4, true);
        tubes.buy = Row("buy", 0, 4, false);
        tubes.specs = Row("specs", 0, 4, false);
        Fill(tubes, "SelectBtn", "Sound");
    }

    /// <summary>Levels[i] is level i+2's button and Levellocks[i] its lock.</summary>
    static void LevelSelection()
    {
        var select = Obj("levlselection").AddComponent<levlselection>();
        select.Levels = Enumerable.Range(2, 15).Select(n => Obj("level" + n).AddComponent<Button>()).ToArray();
        select.Levellocks = Row("lock", 2, 15, true);
        Fill(select, "levelselectionpanel").slide.fillAmount = 0;
    }

    static void Stage()
    {
        var starts = Enumerable.Range(1, 10).Select(n => $"level{n}starting").ToArray();
        var game = Fill(Obj("gamemanag").AddComponent<gamemanag>(),
            starts.Concat(new[] { "player", "player1", "player2", "life1", "life2", "life3", "Music" }).ToArray());
        for (int i = 0; i < starts.Length; i++)
            Host.Named(starts[i]).transform.position = new Vector3(0, 0, 100 * (i + 1));
        Contact(game.player, "Player");
        Contact(game.animationplayer, "Player");

        var sounds = Obj("soundmanager").AddComponent<soundmanager>();
        sounds.gameObject.tag = "soundcontol";
        sounds.gameObject.AddComponent<AudioSource>();
        sounds.coinsSound = new AudioClip { name = "coinsSound" };
        sounds.HardelsSound = new AudioClip { name = "HardelsSound" };

        var hits = game.animationplayer.AddComponent<hitcheck>();
        hits.mng = game;
        hits.life1 = new[] { game.life1, game.life2, game.life3 };
        hits.sound = sounds.gameObject;
        Fill(hits);

        Contact(Obj("obstacle"), "Hit");
        // Two coins within 60 units of stage 1's start point, one beyond.
        foreach (var (name, z) in new[] { ("coin1", 130f), ("coin2", 150f), ("coin3", 300f) })
        {
            var coin = Contact(Obj(name), "coin");
            coin.transform.position = new Vector3(0, 0, z);
            coin.AddComponent<magnet>();
            coin.AddComponent<Animator>();
        }
        Contact(Obj("magnetpickup")).AddComponent<CoinMover>();
        Contact(Obj("finish")).AddComponent<levelcomplete>();

        var changer = Contact(Obj("planechanger")).AddComponent<planechanger>();
        changer.plane = Obj("planechanger.plane", false);
        changer.plane2 = Obj("planechanger.plane2");
        Contact(Obj("poolon")).AddComponent<poolon>().pool = Obj("poolon.pool", false);

        var water = Obj("water");
        water.AddComponent<Renderer>();
        water.AddComponent<rotaionimage>();
        var scroller = Obj("mover");
        scroller.AddComponent<Renderer>();
        scroller.AddComponent<mover>();
        Obj("translate").AddComponent<translate>();
    }

    static GameObject Obj(string name, bool on = true)
    {
        var o = new GameObject(name);
        o.SetActive(on);
        return o;
    }

    static GameObject[] Row(string prefix, int first, int count, bool on) =>
        Enumerable.Range(first, count).Select(n => Obj(prefix + n, on)).ToArray();

    static GameObject Contact(GameObject o, string tag = "Untagged")
    {
        o.tag = tag;
        o.AddComponent<Collider>();
        return o;
    }

    /// <summary>
    /// Gives each empty public field of the component an object named after it: a GameObject, on where
    /// the field is named in on and off elsewhere, or a Text or Image on an object of its own.
    /// </summary>
    static T Fill<T>(T component, params string[] on) where T : Component
    {
        foreach (var f in typeof(T).GetFields(BindingFlags.Public | BindingFlags.Instance).Where(f => f.GetValue(component) == null))
        {
            if (f.FieldType == typeof(GameObject)) f.SetValue(component, Obj(f.Name, on.Contains(f.Name)));
            else if (f.FieldType == typeof(Text)) f.SetValue(component, Obj(f.Name).AddComponent<Text>());
            else if (f.FieldType == typeof(Image)) f.SetValue(component, Obj(f.Name).AddComponent<Image>());
        }
        return component;
    }
}
