using System;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts from an empty world.</summary>
public abstract class GameTest
{
    protected GameTest()
    {
        Engine.Reset();
    }

    protected static T Make<T>(string name = null, string tag = "Untagged") where T : Component, new()
    {
        var g = new GameObject(name ?? typeof(T).Name) { tag = tag };
        return typeof(T) == typeof(Transform) ? (T)(Component)g.transform : g.AddComponent<T>();
    }

    /// <summary>Holds a key for one frame and lets it go.</summary>
    protected static void Press(string key, float hold = 0.02f)
    {
        Engine.Hold(key);
        Engine.Run(hold);
        Engine.Release(key);
        Engine.Frame(0.02f);
    }
}
