using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine stand-in is one process-wide player, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Drives a scene loaded by the example's own builders as a user's typed commands do: each input
/// goes through the stand-in's event system and is followed by a frame.
/// </summary>
static class Play
{
    // A drag left open by the last scene ends first, so its tool clears what it shares.
    public static void Load(string scene)
    {
        Host.Release();
        Assert.True(Scenes.Load(scene));
        Host.Frame();
    }

    public static GameObject Find(string name)
    {
        GameObject go = Host.Find(name);
        Assert.NotNull(go);
        return go;
    }

    public static T Get<T>(string name)
    {
        return Find(name).GetComponent<T>();
    }

    public static bool Active(string name)
    {
        return Find(name).activeInHierarchy;
    }

    public static string SpriteOf(string name)
    {
        Image image = Get<Image>(name);
        return image.sprite ? image.sprite.name : null;
    }

    public static float Alpha(string name)
    {
        return Get<Image>(name).canvasRenderer.GetAlpha();
    }

    public static bool Grab(string name)
    {
        bool taken = Host.Grab(Find(name));
        Host.Frame();
        return taken;
    }

    public static void Release()
    {
        Host.Release();
        Host.Frame();
    }

    public static bool Enter(string name, int times = 1)
    {
        bool taken = true;
        for (int i = 0; i < times; i++)
        {
            taken &= Host.Enter(Find(name));
            Host.Frame();
        }
        return taken;
    }

    public static void Exit(string name)
    {
        Host.Exit(Find(name));
        Host.Frame();
    }

    public static bool Click(string name)
    {
        bool taken = Host.Click(Find(name));
        Host.Frame();
        return taken;
    }

    public static void Wait(float seconds)
    {
        Host.Run(seconds);
    }
}
