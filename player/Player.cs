using System;
using System.Globalization;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// The game's start: does the engine's part in code, building the four scenes and running the
/// frames, and takes typed commands in place of the mouse and keyboard.
/// </summary>
public static class Player
{
    const float frame = 1f / 60;

    public static void Main()
    {
        Scene("main_screen", () =>
        {
            quitscript menu = new GameObject("menu").AddComponent<quitscript>();
            menu.quitbutton = Button("quit");
            menu.vabank1button = Button("vabank");
            menu.shamebutton = Button("shame");
            menu.gameObject.AddComponent<allshapes>().shapesbutton = Button("allshapes");
        });
        Scene("allshapespage", () =>
        {
            new GameObject("page").AddComponent<backscript>().backbutton = Button("back");
            // Blank placeholders for the shapes' art.
            foreach (string shape in new[] { "triangle", "square", "star", "hexagon" })
            {
                new GameObject(shape);
            }
        });
        Scene("vabank", () => Song(new GameObject("dancer").AddComponent<keypresses>()));
        Scene("shame", () => Song(new GameObject("dancer").AddComponent<keypresses_shame>()));

        Application.hasQuit = false;
        SceneManager.LoadScene("main_screen");
        SceneManager.Frame(frame);
        string line;
        while (!Application.hasQuit && (line = Console.ReadLine()) != null)
        {
            string[] words = line.Trim().Split(' ', 2);
            string arg = words.Length > 1 ? words[1] : "";
            if (words[0] == "click")
            {
                Button button = GameObject.Find(arg)?.GetComponent<Button>();
                if (button != null)
                {
                    button.onClick.Invoke();
                    SceneManager.Frame(frame);
                }
            }
            else if (words[0] == "press")
            {
                Input.held.Add(arg);
                SceneManager.Frame(frame);
                Input.held.Clear();
                SceneManager.Frame(frame);
            }
            else if (words[0] == "wait" && float.TryParse(arg, NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds))
            {
                for (int i = 0; i < Math.Round(seconds / frame); i++)
                {
                    SceneManager.Frame(frame);
                }
            }
            else if (words[0] == "look")
            {
                foreach (GameObject o in SceneManager.objects)
                {
                    Console.WriteLine(o.name + " " + o.transform.position.x.ToString("0", CultureInfo.InvariantCulture));
                }
            }
        }
    }

    static void Scene(string name, Action build)
    {
        SceneManager.scenes[name] = () =>
        {
            Console.WriteLine("[" + name + "]");
            build();
        };
    }

    static Button Button(string name)
    {
        return new GameObject(name).AddComponent<Button>();
    }

    // A song scene around its spawner (keypresses or keypresses_shame): the dancer's Animator, the
    // four shape prefabs, the target and miss zones on the shapes' row, and the scoreboard.
    static void Song(dynamic song)
    {
        song.anim = song.gameObject.AddComponent<Animator>();
        song.triangle = Prefab("triangle", 1);
        song.square = Prefab("square", 2);
        song.star = Prefab("star", 3);
        song.hexagon = Prefab("hexagon", 4);
        // A shape stays in the target zone for 200 units, a second at 200 units a second.
        Zone("area", 0);
        Zone("badarea", -200);
        GameObject board = new GameObject("correctwrong");
        board.AddComponent<correctwrong>().text = board.AddComponent<Text>();
    }

    // Kept out of the scene, so it does not run; keypresses copies it in.
    static GameObject Prefab(string name, int type)
    {
        GameObject shape = new GameObject(name);
        SceneManager.objects.Remove(shape);
        shape.AddComponent<Collider2D>();
        shape.AddComponent<go_left>().type = type;
        return shape;
    }

    static void Zone(string tag, float x)
    {
        GameObject zone = new GameObject(tag);
        zone.tag = tag;
        zone.transform.localPosition = new Vector3(x, -350, 0);
        zone.AddComponent<Collider2D>();
    }
}
