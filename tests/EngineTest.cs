using System;
using System.IO;
using EasyMobile;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The stand-in engine's state is static, as Unity's is: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts each test on an empty scene of the stand-in engine, on Android, with the activity's list
/// of calls and its answers cleared.
/// </summary>
public abstract class EngineTest
{
    protected static readonly AndroidJavaObject Activity = AndroidJavaClass.currentActivity;

    protected EngineTest()
    {
        SceneManager.LoadScene("Test");
        Application.platform = RuntimePlatform.Android;
        Application.quit = false;
        NativeUI.shown = null;
        Activity.calls.Clear();
        Activity.answers.Clear();
    }

    protected static GameObject Hidden(string name)
    {
        GameObject go = new GameObject(name);
        go.SetActive(false);
        return go;
    }

    protected static string Log(Action action)
    {
        TextWriter console = Console.Out;
        StringWriter log = new StringWriter();
        Console.SetOut(log);
        try
        {
            action();
        }
        finally
        {
            Console.SetOut(console);
        }
        return log.ToString();
    }
}
