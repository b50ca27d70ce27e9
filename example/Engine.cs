// The example: a console program that plays the Unity engine's part for the game's scripts, on
// the stand-in in stubs/. It builds the scenes in code, runs frames and passes typed clicks and
// collisions on.
using System;
using System.Collections;
using System.Linq;
using UnityEngine;

public static class Engine
{
    static string Scene;

    public static void Main()
    {
        Load("CenaInicial");
        Console.WriteLine(State());
        for (string line; (line = Console.ReadLine()) != null;)
        {
            try { Console.WriteLine(Command(line)); }
            catch (Exception) { Console.WriteLine("not here: " + line); }
        }
    }

    // Runs one typed command: click X Y, move X Y, touch NAME or load SCENE.
    public static string Command(string line)
    {
        string[] word = line.Split(' ');
        if (word[0] == "click")
        {
            Input.mousePosition = new Vector3(float.Parse(word[1]), float.Parse(word[2]), 0);
            Input.mouseDown = true;
            Frame();
        }
        else if (word[0] == "move")
        {
            Find("Player").transform.position = new Vector3(float.Parse(word[1]), float.Parse(word[2]), 0);
            for (int i = 0; i < 30; i++) Frame();
        }
        else if (word[0] == "touch")
        {
            foreach (Component c in Find("Goal").components.ToList())
                Send(c, "OnCollisionEnter2D", new Collision2D { gameObject = Find(word[1]) });
            LoadAsked();
        }
        else if (word[0] == "load") Load(word[1]);
        return State();
    }

    public static string State()
    {
        if (Scene == "Menu")
            return "Menu: open " + string.Join(" ", Enumerable.Range(1, 4).Where(i => Find("level" + i + "Unlocked").components.OfType<GUITexture>().First().enabled));
        if (Scene == "CenaInicial") return Scene;
        Vector3 p = Camera.main.transform.position;
        return $"{Scene}: camera at {p.x:0.00} {p.y:0.00} {p.z}";
    }

    static GameObject Find(string name) => GameObject.scene.First(o => o.name == name);

    static GameObject Box(string name, float x, float y)
    {
        GameObject box = new GameObject(name);
        box.transform.position = new Vector3(x, y, 0);
        box.AddComponent<Collider>();
        return box;
    }

    static void Build(string name)
    {
        GameObject camera = new GameObject("Main Camera");
        camera.transform.position = new Vector3(0, 0, -10);
        camera.AddComponent<Camera>();
        if (name == "CenaInicial")
        {
            Box("MenuButton", 0, 0);
            camera.AddComponent<CenaInicial>();
            camera.AddComponent<DeleteAllPrefs>();
        }
        else if (name == "Menu")
        {
            // Hands the menu its textures and colliders by field name, as the editor would.
            MenuLevelLock menu = camera.AddComponent<MenuLevelLock>();
            for (int i = 1; i <= 4; i++)
            {
                foreach (string field in new[] { "level" + i + "Unlocked", "level" + i + "Locked" })
                    typeof(MenuLevelLock).GetField(field).SetValue(menu, new GameObject(field).AddComponent<GUITexture>());
                typeof(MenuLevelLock).GetField("level" + i + "Collider").SetValue(menu, Box("Level" + i + "Collider", i * 2, 0));
            }
        }
        else
        {
            GameObject player = new GameObject("Player") { tag = "Player" };
            camera.AddComponent<CameraSua>().Personagem = player.transform;
            Box("MenuButton", 0, 4).AddComponent<Menubutton>();
            GameObject goal = Box("Goal", 20, 0);
            if (name == "Cena1") goal.AddComponent<Level1_Unlocker>();
            if (name == "Cena2") goal.AddComponent<Level2_Unlocker>();
            if (name == "Cena3") goal.AddComponent<Level3_Unlocker>();
            if (name == "Cena4") goal.AddComponent<Level4_Unlocker>();
        }
    }

    public static void Load(string name)
    {
        Application.levelToLoad = null;
        GameObject.scene.Clear();
        Scene = name;
        Build(name);
        foreach (Component c in GameObject.scene.SelectMany(o => o.components).ToList())
        {
            Send(c, "Start");
            Send(c, "Main");
        }
        Frame();
    }

    // Calls Update on the enabled behaviours of active objects, then loads a scene that was asked for.
    static void Frame()
    {
        Time.deltaTime = 1 / 60f;
        foreach (GameObject o in GameObject.scene.Where(o => o.active).ToList())
            foreach (Behaviour b in o.components.OfType<Behaviour>().Where(b => b.enabled).ToList())
                Send(b, "Update");
        Input.mouseDown = false;
        LoadAsked();
    }

    static void LoadAsked()
    {
        if (Application.levelToLoad != null) Load(Application.levelToLoad);
    }

    // Calls a message where the behaviour has it; one that returns an IEnumerator runs to its end.
    static void Send(Component c, string message, params object[] args)
    {
        if (c.GetType().GetMethod(message)?.Invoke(c, args) is IEnumerator coroutine)
            while (coroutine.MoveNext()) { }
    }
}
