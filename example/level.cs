using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

/// <summary>
/// Does Unity's part for the level: builds it from the engine stand-in, wires the scripts' fields
/// as the scene would, runs the frames and turns typed commands into button clicks and joystick
/// moves. The player stands at the origin facing +z. Enemy1 stands ahead, Enemy2 to the right and
/// Enemy3 to the left, all three in the rays' reach; Enemy4 to Enemy10 stand in a row further
/// ahead, 3 apart from z = 4.
/// </summary>
public class level {

    public readonly heroattack player;
    public readonly GameObject[] enemies = new GameObject[10];
    public readonly GameObject[] buttons;
    public readonly GameObject[] views;
    public readonly GameObject Joystick = new GameObject("Joystick");
    static readonly string[] clips = { "idle2", "attack1", "attack2", "attack3", "hit", "death" };
    const string commands = "commands: punch | kick | wait S | goto X Z";

    /// <summary>
    /// Loads the level for the robot picked before it, as the selection screen leaves it in
    /// excavatorselectionscript.bus, and runs its first frame.
    /// </summary>
    public level(int bus)
    {
        excavatorselectionscript.bus = bus;
        Engine.NewScene();
        GameObject hero = new GameObject("player");
        player = hero.AddComponent<heroattack>();
        hero.AddComponent<Animation>().CrossFade("idle2");
        hero.AddComponent<AudioSource>();
        player.raycube = part(hero, "raycube", new Vector3(0f, 0.25f, 0.25f));
        player.theNewMaterial = new Material { name = "theNewMaterial" };
        foreach (string sound in new[] { "hitsound", "hitsound2", "hitsound3" })
        {
            wire(player, sound, new AudioClip { name = sound });
        }
        for (int n = 1; n <= 10; n++)
        {
            GameObject e = enemies[n - 1] = new GameObject("Enemy" + n);
            e.tag = "Enemy";
            e.transform.position = n == 1 ? new Vector3(0f, 0f, 1.6f) : n == 2 ? new Vector3(1.2f, 0f, 0f)
                : n == 3 ? new Vector3(-1.2f, 0f, 0f) : new Vector3(0f, 0f, 4f + 3f * (n - 4));
            e.AddComponent<BoxCollider>();
            e.AddComponent<CharacterController>();
            e.AddComponent<CharterScript>();
            e.AddComponent<Animation>().CrossFade("attack1");
            if (n == 2) e.AddComponent<attacking2>();
            for (int p = 0; p < 3; p++)
            {
                part(e, "part" + p, Vector3.zero).AddComponent<Renderer>().material = new Material { name = "paint" };
            }
            wire(player, e.name, e);
        }
        player.MainCamera = new GameObject("MainCamera");
        camerascript receiver = player.MainCamera.AddComponent<camerascript>();
        views = new[] { "robo1cam1", "robo1cam2", "robo2cam1", "robo2cam2", "robo3cam1", "robo3cam2", "cam4" }
            .Select(name => part(player.MainCamera, name, Vector3.zero)).ToArray();
        foreach (GameObject view in views)
        {
            view.SetActive(view.name == "robo" + bus + "cam1");
            if (view.name != "cam4") wire(receiver, view.name, view);
        }
        player.cam4 = views[6];
        player.Joystick = Joystick;
        // The selection screen shows the picked robot's two buttons; with no robot picked, all six.
        buttons = new[] { "punchBtn", "kickbtn", "punchBtnrobo2", "kickbtnrobo2", "punchBtnrobo3", "kickbtnrobo3" }
            .Select(name => new GameObject(name)).ToArray();
        for (int i = 0; i < buttons.Length; i++)
        {
            buttons[i].SetActive(bus < 1 || bus > 3 || i / 2 == bus - 1);
            wire(player, buttons[i].name, buttons[i]);
        }
        Engine.Frame();
    }

    static GameObject part(GameObject parent, string name, Vector3 localPosition)
    {
        GameObject g = new GameObject(name);
        g.transform.parent = parent.transform;
        g.transform.localPosition = localPosition;
        return g;
    }

    static void wire(object script, string field, object value)
    {
        script.GetType().GetField(field).SetValue(script, value);
    }

    /// <summary>
    /// Carries out one typed command and returns what it says, then what the screen shows.
    /// </summary>
    public string command(string line)
    {
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        string said = "";
        if (words.Length == 1 && (words[0] == "punch" || words[0] == "kick"))
        {
            int robot = excavatorselectionscript.bus >= 1 && excavatorselectionscript.bus <= 3 ? excavatorselectionscript.bus : 1;
            GameObject button = buttons[2 * (robot - 1) + (words[0] == "punch" ? 0 : 1)];
            if (!button.activeSelf) said = button.name + " is hidden: no click\n";
            else if (words[0] == "punch") player.punchButton();
            else player.kickButton();
        }
        else if (words.Length == 2 && words[0] == "wait" && float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds))
        {
            for (int i = (int)Math.Round(seconds / Time.deltaTime); i > 0; i--) Engine.Frame();
        }
        else if (words.Length == 3 && words[0] == "goto" && float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out float x)
            && float.TryParse(words[2], NumberStyles.Float, CultureInfo.InvariantCulture, out float z))
        {
            Vector3 to = new Vector3(x, player.transform.position.y, z);
            if (!Joystick.activeSelf) said = "Joystick is hidden: no move\n";
            else
            {
                player.transform.LookAt(to);
                player.transform.position = to;
            }
        }
        else return commands;
        return said + show();
    }

    /// <summary>
    /// What the screen shows: the time, the player, what is shown of the interface and the
    /// cameras, the enemies and the kill count.
    /// </summary>
    public string show()
    {
        string text = string.Format(CultureInfo.InvariantCulture, "time {0:F2} s\nplayer at {1} facing {2}, plays {3}\nshown:",
            Time.time, player.transform.position, player.transform.forward, playing(player.gameObject));
        foreach (GameObject g in buttons.Append(Joystick).Concat(views).Where(g => g.activeSelf)) text += " " + g.name;
        foreach (GameObject e in enemies)
        {
            text += "\n" + e.name + (!e ? " removed" : " at " + e.transform.position + ", " + darkened(e) + " of 3 parts darkened, "
                + (e.GetComponent<BoxCollider>().enabled ? "" : "dead, ") + "plays " + playing(e));
        }
        return text + "\nkill count " + heroattack.EnemyCount;
    }

    public int darkened(GameObject enemy)
    {
        return Enumerable.Range(0, 3).Count(p => enemy.transform.GetChild(p).GetComponent<Renderer>().material == player.theNewMaterial);
    }

    public static string playing(GameObject g)
    {
        return clips.FirstOrDefault(g.GetComponent<Animation>().IsPlaying) ?? "nothing";
    }
}
