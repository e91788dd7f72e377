using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

// The scripts share static state: every test runs alone, one after the other.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Base of the tests: a clean engine stand-in, the game's statics as they are at start, English as
/// the system language, and helpers that make the objects a screen holds.
/// </summary>
public abstract class GameTest : IDisposable
{
    static readonly (FieldInfo field, object value)[] statics = typeof(Score).Assembly.GetTypes()
        .SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
        .Where(f => !f.IsLiteral && !f.IsInitOnly && !f.DeclaringType.IsGenericTypeDefinition)
        .Select(f => (f, f.GetValue(null))).ToArray();

    protected GameTest() => Clear();

    public void Dispose() => Clear();

    static void Clear()
    {
        Host.Reset();
        foreach (var (field, value) in statics) field.SetValue(null, value);
        CultureInfo.CurrentUICulture = new CultureInfo("en-US");
        Unibiller.requested.Clear();
        JoystickCircle.outputXY = new Vector2(0, 0);
    }

    protected static void Italian() => CultureInfo.CurrentUICulture = new CultureInfo("it-IT");

    /// <summary>An object named and tagged alike, with these components.</summary>
    protected static GameObject Tagged(string tag, params Type[] components)
    {
        var go = new GameObject(tag) { tag = tag };
        foreach (var type in components) go.AddComponent(type);
        return go;
    }

    protected static T Add<T>(string tag, params Type[] others) where T : Component =>
        Tagged(tag, others).AddComponent<T>();

    /// <summary>The transition effect of a screen, off until a button shows it.</summary>
    protected static GameObject Transition()
    {
        var go = new GameObject("EMTransition");
        go.SetActive(false);
        return go;
    }

    /// <summary>The music of a screen, tagged as the screen tags it ("audio" or "Sound").</summary>
    protected static AudioSource Music(string tag = "audio") => Add<AudioSource>(tag);

    /// <summary>A fully visible GUITexture button covering (0, 0)-(100, 100).</summary>
    protected static GameObject Button(string name, params Type[] components)
    {
        var go = Tagged(name, typeof(GUITexture));
        go.guiTexture.color = new Color(1, 1, 1, 1);
        go.guiTexture.pixelInset = new Rect(0, 0, 100, 100);
        foreach (var type in components) go.AddComponent(type);
        return go;
    }

    protected static readonly Vector2 OnButton = new Vector2(50, 50), OffButton = new Vector2(500, 500);

    protected static void Click(Component c) => c.gameObject.SendMessage("OnClick");

    protected static Collider Ball(string tag = "Ball") => Add<Collider>(tag, typeof(Rigidbody));

    protected static Transform Point(float x, float y, float z)
    {
        var go = new GameObject("point");
        go.transform.position = new Vector3(x, y, z);
        return go.transform;
    }

    protected static string TextureOf(GameObject go) => go.renderer.material.mainTexture?.name;

    /// <summary>Flies a velocity the way the scripts' formulas assume: n fixed steps, gravity added
    /// to the velocity before each position step.</summary>
    protected static Vector3 Fly(Vector3 start, Vector3 velocity, int steps)
    {
        double dt = Time.fixedDeltaTime, x = start.x, y = start.y, z = start.z, vx = velocity.x, vy = velocity.y, vz = velocity.z;
        for (int i = 0; i < steps; i++)
        {
            vx += Physics.gravity.x * dt; vy += Physics.gravity.y * dt; vz += Physics.gravity.z * dt;
            x += vx * dt; y += vy * dt; z += vz * dt;
        }
        return new Vector3((float)x, (float)y, (float)z);
    }

    /// <summary>Nothing loads until just before the given time, and the scene loads just after it.</summary>
    protected static void LoadsAfter(float seconds, string scene)
    {
        Host.Run(seconds - 0.1f);
        Assert.Equal("", Application.loadedLevelName);
        Host.Run(0.2f);
        Assert.Equal(scene, Application.loadedLevelName);
    }

    /// <summary>Runs frames until the condition holds, at most for the given time.</summary>
    protected static void Until(Func<bool> condition, float seconds)
    {
        for (float t = 0; !condition(); t += 1 / 60f)
        {
            Assert.True(t < seconds, "the rally did not move on in time");
            Host.Frame();
        }
    }

    protected static void Near(Vector3 expected, Vector3 actual, float tolerance = 0.01f) =>
        Assert.True(Vector3.Distance(expected, actual) < tolerance, $"expected {expected}, got {actual}");
}
