using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test gets a new save folder, builds the scene that player/ runs and quits at its end, so
/// every OnDestroy runs and the next test starts on a fresh scene.
/// </summary>
public abstract class SceneTest : IDisposable
{
    protected string folder = Directory.CreateTempSubdirectory().FullName;

    protected SceneTest()
    {
        Environment.SetEnvironmentVariable("PERSISTENT_DATA_PATH", folder);
    }

    public void Dispose()
    {
        Engine.Quit();
    }

    /// <summary>Builds the scene and runs its first frame, where every Start runs.</summary>
    protected static void StartScene(Action beforeFirstFrame = null)
    {
        Player.BuildScene();
        beforeFirstFrame?.Invoke();
        Engine.RunFrame(1f / 60);
    }

    protected static void Wait(float seconds)
    {
        for (int i = 0; i < Math.Round(seconds * 60); i++)
        {
            Engine.RunFrame(1f / 60);
        }
    }

    protected static void Click(string path)
    {
        GameObject.Find(path).GetComponent<Button>().onClick.Invoke();
    }

    protected static string TextAt(string path)
    {
        return GameObject.Find(path).GetComponent<Text>().text;
    }

    protected static bool Shown(string path)
    {
        return GameObject.Find(path) != null;
    }

    protected static Transform Tf(string path)
    {
        return GameObject.Find(path).transform;
    }

    protected static Data基础信息 Info => DataManager.Instance.list基础信息[0];

    protected const string 经典炒饭 = "Canvas/炒饭Panel/Content/经典炒饭/";
    protected const string Stall = "Canvas/炒饭/主页小吃Item(Clone)/";
}
