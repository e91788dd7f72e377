// Stand-in for the Unity engine (not the engine): the smallest host driver that plays the engine's
// part for tests and the example. It runs frames, sets a frame's input, plays a second device that
// joins or syncs, and clears everything between runs.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public static class Host
    {
        internal static long frame;

        /// <summary>One frame of the given length: Start, FixedUpdate, Update and LateUpdate on enabled
        /// scripts of active objects, then the coroutines whose waits have run out, then pending loads.</summary>
        public static void Frame(float seconds = 1 / 60f)
        {
            frame++;
            Time.deltaTime = seconds;
            Time.time += seconds * Time.timeScale;
            foreach (var b in Scripts().Where(b => !b.started))
                if (Runs(b)) { b.started = true; b.Call("Start", null); }
            Time.deltaTime = Time.fixedDeltaTime;
            Run("FixedUpdate");
            Time.deltaTime = seconds;
            Run("Update");
            Run("LateUpdate");
            foreach (var co in Scripts().SelectMany(b => b.coroutines).ToArray())
            {
                var owner = co.owner;
                if (owner.destroyed || !owner.gameObject.activeInHierarchy) { owner.coroutines.Clear(); continue; }
                if (co.resumeFrame > frame || co.resumeAt > Time.time + 1e-4f || !owner.coroutines.Contains(co)) continue;
                if (!co.Step()) owner.coroutines.Remove(co);
            }
            foreach (var op in Application.loading.Where(op => op.allowSceneActivation).ToArray())
            {
                Application.loading.Remove(op);
                op.isDone = true;
                Application.LoadLevel(op.level);
            }
            var level = Application.next;
            Application.next = null;
            if (level != null) Application.Load(level);
            Input.touches = new Touch[0];
            Input.mouseUp = false;
            Input.keysDown.Clear();
        }

        /// <summary>Runs frames until the given time has passed.</summary>
        public static void Run(float seconds, float step = 1 / 60f)
        {
            for (float t = 0; t < seconds - 1e-5f; t += step) Frame(step);
        }

        static IEnumerable<MonoBehaviour> Scripts() =>
            GameObject.Live().SelectMany(g => g.components.OfType<MonoBehaviour>()).ToArray();

        static bool Runs(MonoBehaviour b) => !b.destroyed && b.enabled && b.gameObject.activeInHierarchy;

        static void Run(string message)
        {
            foreach (var b in Scripts())
                if (Runs(b) && b.started) b.Call(message, null);
        }

        /// <summary>Sends a message to every script of every active object.</summary>
        internal static void Broadcast(string message, object value)
        {
            foreach (var go in GameObject.Live()) go.SendMessage(message, value);
        }

        /// <summary>A touch for the next frame.</summary>
        public static void Touch(Vector2 position, TouchPhase phase = TouchPhase.Ended) =>
            Input.touches = Input.touches.Append(new Touch { position = position, phase = phase }).ToArray();

        /// <summary>A release of the left mouse button at this position, for the next frame.</summary>
        public static void MouseUp(Vector3 position)
        {
            Input.mousePosition = position;
            Input.mouseUp = true;
        }

        public static void KeyDown(KeyCode key) => Input.keysDown.Add(key);
        public static void Axis(string axisName, float value) => Input.axes[axisName] = value;

        /// <summary>Takes the object out of the scene, as a prefab asset to instantiate.</summary>
        public static T Prefab<T>(T asset) where T : Object
        {
            var go = asset as GameObject ?? (asset as Component).gameObject;
            GameObject.scene.Remove(go);
            go.asset = true;
            return asset;
        }

        /// <summary>A second device joins this peer's server.</summary>
        public static NetworkPlayer PlayerJoins()
        {
            var player = new NetworkPlayer(++Network.players);
            Broadcast("OnPlayerConnected", player);
            return player;
        }

        public static void PlayerLeaves(NetworkPlayer player) => Broadcast("OnPlayerDisconnected", player);

        /// <summary>Marks an object as made by another peer.</summary>
        public static void OwnedBy(GameObject go, NetworkPlayer player)
        {
            foreach (var view in go.GetComponents<NetworkView>()) view.owner = player;
        }

        /// <summary>One network sync: the owner's copy writes OnSerializeNetworkView, the other reads it.</summary>
        public static void Sync(GameObject owner, GameObject remote)
        {
            var stream = new BitStream(true);
            owner.SendMessage("OnSerializeNetworkView", stream);
            stream.isWriting = false;
            remote.SendMessage("OnSerializeNetworkView", stream);
        }

        /// <summary>Clears the scene, time, input, prefs, scene loads, the network and the stand-ins' records.</summary>
        public static void Reset()
        {
            foreach (var go in GameObject.scene.ToArray()) Object.Destroy(go);
            PlayerPrefs.DeleteAll();
            Time.time = 0;
            Time.timeScale = 1;
            Time.deltaTime = 1 / 60f;
            Input.axes.Clear();
            Input.touches = new Touch[0];
            Input.mouseUp = false;
            Input.keysDown.Clear();
            Application.loading.Clear();
            Application.next = null;
            Application.loadedLevel = 0;
            Application.loadedLevelName = "";
            Application.quitRequested = false;
            Network.Disconnect();
            Network.players = 0;
            MasterServer.registered.Clear();
            MasterServer.RequestHostList("");
            Handheld.activityIndicatorShown = false;
        }
    }
}
