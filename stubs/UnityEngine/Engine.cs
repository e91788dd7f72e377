// Stand-in for the Unity engine (not the engine): time, input, saved prefs, scene loading, assets
// and the plain components the scripts use. Nothing is drawn, played or simulated: each keeps the
// state the scripts set and read, and Host.cs plays the engine's frame loop.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class Time
    {
        public static float deltaTime = 1 / 60f;
        public static float fixedDeltaTime = 0.02f;
        public static float timeScale = 1;
        public static float time { get; internal set; }
    }

    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public enum KeyCode { None, Escape }

    public struct Touch
    {
        public TouchPhase phase;
        public Vector2 position;
    }

    public static class Input
    {
        internal static Touch[] touches = new Touch[0];
        internal static bool mouseUp;
        internal static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();
        internal static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

        public static int touchCount => touches.Length;
        public static Touch GetTouch(int index) => touches[index];
        public static Vector3 mousePosition { get; internal set; }
        public static bool GetMouseButtonUp(int button) => button == 0 && mouseUp;
        public static bool GetKeyDown(KeyCode key) => keysDown.Contains(key);
        public static float GetAxis(string axisName) => axes.TryGetValue(axisName, out var v) ? v : 0;
    }

    /// <summary>Saved preferences, kept in memory.</summary>
    public static class PlayerPrefs
    {
        internal static readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public static bool HasKey(string key) => values.ContainsKey(key);
        public static void DeleteKey(string key) => values.Remove(key);
        public static void DeleteAll() => values.Clear();
        public static void SetInt(string key, int value) => values[key] = value;
        public static void SetFloat(string key, float value) => values[key] = value;
        public static void SetString(string key, string value) => values[key] = value;
        public static int GetInt(string key, int defaultValue = 0) => values.TryGetValue(key, out var v) && v is int i ? i : defaultValue;
        public static float GetFloat(string key, float defaultValue = 0) => values.TryGetValue(key, out var v) && v is float f ? f : defaultValue;
        public static string GetString(string key, string defaultValue = "") => values.TryGetValue(key, out var v) && v is string s ? s : defaultValue;
    }

    public enum SystemLanguage { English, French, German, Italian, Portuguese, Spanish, Unknown }

    public sealed class AsyncOperation : YieldInstruction
    {
        internal readonly string level;
        internal AsyncOperation(string level) => this.level = level;
        public bool allowSceneActivation { get; set; } = true;
        public bool isDone { get; internal set; }
    }

    public static class Application
    {
        /// <summary>The build order: the scene names the game ships in Scenes.txt, by index.</summary>
        internal static readonly string[] levels = File.ReadAllLines(Path.Combine(AppContext.BaseDirectory, "Scenes.txt"));
        internal static readonly List<AsyncOperation> loading = new List<AsyncOperation>();

        public static int loadedLevel { get; internal set; }
        public static string loadedLevelName { get; internal set; } = "";
        public static int targetFrameRate { get; set; }
        public static bool quitRequested { get; internal set; }

        public static SystemLanguage systemLanguage
        {
            get
            {
                var name = CultureInfo.CurrentUICulture.TwoLetterISOLanguageName;
                var codes = new Dictionary<string, SystemLanguage>
                {
                    ["en"] = SystemLanguage.English, ["fr"] = SystemLanguage.French, ["de"] = SystemLanguage.German,
                    ["it"] = SystemLanguage.Italian, ["pt"] = SystemLanguage.Portuguese, ["es"] = SystemLanguage.Spanish,
                };
                return codes.TryGetValue(name, out var language) ? language : SystemLanguage.Unknown;
            }
        }

        public static void Quit() => quitRequested = true;

        internal static string next;

        /// <summary>At the end of the frame, keeps only the objects marked DontDestroyOnLoad and sends
        /// them OnLevelWasLoaded.</summary>
        public static void LoadLevel(string name)
        {
            if (Array.IndexOf(levels, name) < 0)
                Console.Error.WriteLine($"Level '{name}' couldn't be loaded because it has not been added to the build settings.");
            else
                next = name;
        }

        internal static void Load(string name)
        {
            foreach (var go in GameObject.scene.ToArray()) if (!go.keep) Object.Destroy(go);
            loadedLevel = Array.IndexOf(levels, name);
            loadedLevelName = name;
            Host.Broadcast("OnLevelWasLoaded", loadedLevel);
        }

        /// <summary>Loads in a later frame, once allowSceneActivation is true.</summary>
        public static AsyncOperation LoadLevelAsync(string name)
        {
            var op = new AsyncOperation(name);
            loading.Add(op);
            return op;
        }
    }

    public class Texture : Object { }

    public class Texture2D : Texture { }

    public class Shader : Object
    {
        static readonly Dictionary<string, Shader> shaders = new Dictionary<string, Shader>();
        /// <summary>
        /// Any name yields a shader, created and cached on first request, so this stub never
        /// returns null. Unity returns null for a shader it cannot find.
        /// </summary>
        public static Shader Find(string name) =>
            shaders.TryGetValue(name, out var s) ? s : shaders[name] = new Shader { name = name };
    }

    public static class Resources
    {
        static readonly Dictionary<string, Object> assets = new Dictionary<string, Object>();

        /// <summary>The asset of that name in the game's Resources folder, or null.</summary>
        public static Object Load(string path)
        {
            if (assets.TryGetValue(path, out var asset)) return asset;
            var folder = Path.Combine(AppContext.BaseDirectory, "Resources");
            if (!Directory.Exists(folder) || !Directory.GetFiles(folder, path + ".*").Any()) return null;
            return assets[path] = new Texture2D { name = path };
        }

        public static Object Load(string path, Type systemTypeInstance)
        {
            var asset = Load(path);
            return asset != null && systemTypeInstance.IsInstanceOfType(asset) ? asset : null;
        }
    }

    public class Material : Object
    {
        public Material(Shader shader) { name = shader?.name; }
        public Material(Material source) { name = source.name; mainTexture = source.mainTexture; }
        public Texture mainTexture { get; set; }
    }

    public class Renderer : Component
    {
        Material material_;
        public bool enabled { get; set; } = true;

        public Material material
        {
            get => material_ ?? (material_ = new Material((Shader)null));
            set => material_ = value;
        }
    }

    public class AudioSource : Behaviour
    {
        public float volume { get; set; } = 1;
        public bool isPlaying { get; private set; }
        /// <summary>
        /// isPlaying stays true until Stop, since there is no clip to finish. In Unity it clears
        /// once the clip ends.
        /// </summary>
        public void Play() => isPlaying = true;
        public void Stop() => isPlaying = false;
    }

    public class AnimationState
    {
        public string name { get; internal set; }
        public float speed { get; set; } = 1;
        public int layer { get; set; }
    }

    /// <summary>Clips play until Stop; nothing ends them by itself, so the host plays that part.</summary>
    public class Animation : Behaviour
    {
        Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
        internal readonly List<string> queued = new List<string>();
        string playing;

        /// <summary>
        /// An unknown clip name gets a fresh state here instead of null, which Unity gives for a
        /// clip the component lacks.
        /// </summary>
        public AnimationState this[string name] =>
            states.TryGetValue(name, out var s) ? s : states[name] = new AnimationState { name = name };

        public bool isPlaying => playing != null;
        public bool IsPlaying(string name) => playing == name;

        public bool Play(string animation)
        {
            playing = animation;
            queued.Clear();
            return true;
        }

        /// <summary>
        /// Switches at once with no blending, exactly like Play. Unity fades between clips over
        /// time.
        /// </summary>
        public void CrossFade(string animation) => Play(animation);

        public AnimationState PlayQueued(string animation)
        {
            if (playing == null) playing = animation; else queued.Add(animation);
            return this[animation];
        }

        public void Stop()
        {
            playing = null;
            queued.Clear();
        }

        internal override Component CloneFor(GameObject owner)
        {
            var copy = (Animation)base.CloneFor(owner);
            copy.states = new Dictionary<string, AnimationState>();
            return copy;
        }
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity { get; set; }
        public bool useGravity { get; set; } = true;
        public Quaternion rotation { get; set; } = Quaternion.identity;
        public bool freezeRotation { get; set; }
    }

    public class Collider : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class CharacterController : Collider
    {
        /// <summary>
        /// Moves by the full motion with no collision checks. Unity's Move stops at colliders.
        /// </summary>
        public void Move(Vector3 motion) => transform.position += motion;
    }

    /// <summary>What the host hands OnCollisionEnter.</summary>
    public class Collision
    {
        public Collision(Collider other) => collider = other;
        public Collider collider { get; }
        public GameObject gameObject => collider.gameObject;
        public Transform transform => collider.transform;
    }

    public static class Physics
    {
        public static Vector3 gravity = new Vector3(0, -9.81f, 0);
    }

    public class GUITexture : Behaviour
    {
        public Color color { get; set; } = new Color(0.5f, 0.5f, 0.5f, 0.5f);
        public Rect pixelInset { get; set; }
        public bool HitTest(Vector3 screenPosition) => pixelInset.Contains(screenPosition);
    }

    public class GUIStyle { }

    public class ParticleSystem : Component
    {
        public bool isPlaying { get; private set; }
        public void Play() => isPlaying = true;
    }

    public static class Handheld
    {
        public static bool activityIndicatorShown { get; internal set; }
        public static void StartActivityIndicator() => activityIndicatorShown = true;
    }
}
