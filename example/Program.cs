// The start: builds the scene "Home" of the game's scripts on the stand-in engine, then runs it by
// the actions read from standard input, one a line (see README.md). It holds no logic of the game.
using System;
using System.Globalization;
using System.Reflection;
using EasyMobile;
using EasyMobile.Demo;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

// The first command-line argument, if there is one, names the world that the skin is chosen by.
GameState.currentSubWorldName = args.Length > 0 ? args[0] : "";
// Runs on every LoadScene, so a reload from Restart rebuilds the whole scene. Fields are set
// before Awake because Create runs each callback while its object is still inactive.
SceneManager.sceneLoaded += scene =>
{
    Engine.Create<SDKManager>("SDKManager");
    Engine.Create<SkinManager>("Skin", skin =>
    {
        // Each public field of SkinManager gets its own new Image object, named after that field.
        foreach (FieldInfo field in typeof(SkinManager).GetFields())
        {
            field.SetValue(skin, Engine.Create<Image>(field.Name).gameObject);
        }
    });
    Engine.Create<Image>("Ad").gameObject.AddComponent<ChangeI>();
    Engine.Create<IsFlash>("Flash", flash => flash.F = new GameObject("F"));
    Engine.Create<DJS>("Timer");
    Engine.Create<IsReadyWatchAD>("WatchAd", watch => watch.g = new GameObject("g"));
    Engine.Create<Pool>("Pool", pool => pool.prefab = new GameObject("prefab"));
    Engine.Create<DemoHomeController>("Home");
};
SceneManager.LoadScene("Home");
Print();
for (string line; !Application.quit && (line = Console.ReadLine()) != null;)
{
    // The line splits into at most four parts, so the last argument of a send keeps its spaces:
    // "send Home M a b" gives words[3] = "a b".
    string[] words = line.Split(' ', 4);
    switch (words[0])
    {
        case "wait":
            Engine.Run(double.Parse(words[1], CultureInfo.InvariantCulture));
            break;
        case "esc":
            // The release lasts only one frame, because Frame clears released keys at its end, so
            // one frame is run right away.
            Input.Release(KeyCode.Escape);
            Engine.Frame(Engine.Step);
            break;
        case "tap":
            NativeUI.shown?.Press(int.Parse(words[1]));
            break;
        case "show":
        case "hide":
            Engine.objects.Find(go => go.name == words[1]).SetActive(words[0] == "show");
            break;
        case "send":
            Engine.objects.Find(go => go.name == words[1]).SendMessage(words[2], words.Length > 3 ? words[3] : null);
            break;
    }
    Print();
}

static void Print()
{
    foreach (GameObject go in Engine.objects)
    {
        Console.WriteLine("  " + go.name + (go.activeSelf ? " shown " : " hidden ") + go.GetComponent<Image>()?.sprite?.name);
    }
}
