// Plays the engine's part: builds the scenes in code, runs frames and reads the player's commands from standard input.
using System;
using System.Globalization;
using UnityEngine;

/// <summary>
/// Main starts at 1MainMenu and then runs one command per input line. Build is handed to the engine
/// for every scene load, including loads the scripts ask for through Application.LoadLevel.
/// </summary>
public static class Program
{
    public static void Main()
    {
        // Load calls buildScene right away, so buildScene must be set before it.
        Engine.buildScene = Build;
        Engine.Load("1MainMenu");
        string line;
        // Quit is checked before the read, so no line is read once Application.Quit has set
        // Engine.quit; end of input also ends the loop.
        while (!Engine.quit && (line = Console.ReadLine()) != null)
        {
            Run(line);
        }
    }

    /// <summary>
    /// Each call starts from an empty object list and adds objects in this order, which is also the
    /// order Engine.Frame steps them in.
    /// </summary>
    public static void Build(string scene)
    {
        if (scene == "1MainMenu")
        {
            new GameObject("Play");
            new GameObject("More");
            new GameObject("RateUs");
            new GameObject("MainBox").transform.position = new Vector3(0, 10, 0);
            new GameObject("MainMenu").AddComponent<MainMenuEffects>();
        }
        else if (scene == "2Levels")
        {
            new GameObject("MainBox").transform.position = new Vector3(0, 10, 0);
            for (int i = 1; i <= 8; i++)
            {
                new GameObject("level" + i);
                new GameObject("lock" + i);
            }
            GameObject loading = new GameObject("Loading");
            // Because it is inactive, GameObject.Find cannot see it, so LevelsEffects gets it
            // through loadingMenu instead.
            loading.SetActive(false);
            new GameObject("Levels").AddComponent<LevelsEffects>().loadingMenu = loading;
        }
        else if (scene == "3gamePlay")
        {
            // Set by gameplay that is not among these scripts.
            GameManager.Instance.showtag = true;
            for (int i = 1; i <= 5; i++)
            {
                // The tags start at zero scale; anything that shows them has to scale them up.
                new GameObject("tag" + i).transform.localScale = new Vector3();
            }
            new GameObject("destPoint").transform.localScale = new Vector3();
            new GameObject("arrowPoint");
            new GameObject("Stop 3D");
            new GameObject("car14").AddComponent<Collider>();
            new GameObject("car15").AddComponent<Collider>();
            new GameObject("Colliders").AddComponent<Collider>();
            GameObject road = new GameObject("Road");
            road.AddComponent<Renderer>();
            road.AddComponent<repeattex>().scrollSpeed = 0.5f;
            new GameObject("Marker").AddComponent<scaleArrow>();
            new GameObject("Dest").AddComponent<showDest>();
            new GameObject("Path7").AddComponent<pathcollider7>();
            new GameObject("Tags").AddComponent<tagScrript>();
            new GameObject("Arrow").AddComponent<pointArrow>();
            new GameObject("Stop").AddComponent<rotateStop>();
        }
    }

    public static void Run(string line)
    {
        string[] words = line.Split(' ');
        switch (words[0])
        {
            case "wait":
                // Each pass is one 0.02 s frame, and the 0.01 limit absorbs float drift. For "wait
                // 0.1", left goes 0.1, 0.08, 0.06, 0.04, 0.02, which gives 5 frames; the next
                // value is about 0 and ends the loop.
                for (float left = float.Parse(words[1], CultureInfo.InvariantCulture); left > 0.01f; left -= 0.02f)
                {
                    Engine.Frame();
                }
                break;
            case "key":
                // The key counts as held for exactly one frame, and only one key can be held at a
                // time.
                Input.held = Enum.Parse<KeyCode>(words[1]);
                Engine.Frame();
                Input.held = KeyCode.None;
                break;
            case "send":
                // An absent or inactive target is skipped. A fourth word is parsed as an int and
                // passed as the argument; without one, null is passed.
                GameObject.Find(words[1])?.SendMessage(words[2], words.Length > 3 ? int.Parse(words[3]) : null);
                break;
            case "enter":
                // The collider comes from the second named object, which has to be active for Find
                // to return it.
                GameObject.Find(words[1])?.SendMessage("OnTriggerEnter", GameObject.Find(words[2]).GetComponent<Collider>());
                break;
            case "pref":
                PlayerPrefs.SetInt(words[1], int.Parse(words[2]));
                break;
            case "show":
                // Substring(5) takes everything after "show ", so names with spaces such as "Stop
                // 3D" work. The texture offset is printed only when the object has a Renderer.
                GameObject o = GameObject.Find(line.Substring(5));
                Renderer renderer = o?.GetComponent<Renderer>();
                Console.WriteLine(line.Substring(5) + (o == null ? " not active" : " position " + o.transform.position + " scale " + o.transform.localScale
                    + " rotation " + o.transform.eulerAngles + (renderer == null ? "" : " offset " + renderer.material.GetTextureOffset("_MainTex"))));
                break;
        }
    }
}
