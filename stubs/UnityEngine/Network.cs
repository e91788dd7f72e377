// Stand-in for Unity's legacy networking (not a network): one process is one peer. A server and the
// host list live in this process; a second device joining is played by Host.PlayerJoins. Nothing is
// sent over any socket.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public enum NetworkConnectionError { NoError = 0, AlreadyConnectedToAnotherServer = -1 }

    public struct NetworkPlayer
    {
        internal int id;
        internal NetworkPlayer(int id) => this.id = id;
        public static bool operator ==(NetworkPlayer a, NetworkPlayer b) => a.id == b.id;
        public static bool operator !=(NetworkPlayer a, NetworkPlayer b) => a.id != b.id;
        public override bool Equals(object o) => o is NetworkPlayer p && p.id == id;
        public override int GetHashCode() => id;
        public override string ToString() => id.ToString();
    }

    public struct NetworkMessageInfo
    {
        public NetworkPlayer sender;
    }

    /// <summary>Owned by the server (player 0) unless Network.Instantiate made it on this peer.</summary>
    public class NetworkView : Behaviour
    {
        public NetworkPlayer owner { get; internal set; }
        public bool isMine => owner == Network.player;
    }

    /// <summary>A writing stream queues values, a reading one hands them back in the same order.</summary>
    public class BitStream
    {
        internal readonly Queue<object> values = new Queue<object>();
        internal BitStream(bool writing) => isWriting = writing;
        public bool isWriting { get; internal set; }
        public bool isReading => !isWriting;

        public void Serialize(ref Vector3 value)
        {
            if (isWriting) values.Enqueue(value); else value = (Vector3)values.Dequeue();
        }
    }

    public class HostData
    {
        public string gameType, gameName, comment;
    }

    public static class MasterServer
    {
        internal static readonly List<HostData> registered = new List<HostData>();
        static HostData[] received = new HostData[0];

        public static void RegisterHost(string gameTypeName, string gameName, string comment = "") =>
            registered.Add(new HostData { gameType = gameTypeName, gameName = gameName, comment = comment });

        public static void RequestHostList(string gameTypeName) =>
            received = registered.Where(h => h.gameType == gameTypeName).ToArray();

        public static HostData[] PollHostList() => received;
    }

    public static class Network
    {
        public static bool isServer { get; internal set; }
        public static bool isClient { get; internal set; }
        public static NetworkPlayer player { get; internal set; }
        internal static int players;

        public static bool HavePublicAddress() => false;

        public static NetworkConnectionError InitializeServer(int connections, int listenPort, bool useNat)
        {
            isServer = true;
            player = new NetworkPlayer(0);
            Host.Broadcast("OnServerInitialized", null);
            return NetworkConnectionError.NoError;
        }

        public static NetworkConnectionError Connect(HostData hostData)
        {
            // A peer that is already a client or a server cannot connect to a second server.
            if (isClient || isServer) return NetworkConnectionError.AlreadyConnectedToAnotherServer;
            isClient = true;
            player = new NetworkPlayer(++players);
            Host.Broadcast("OnConnectedToServer", null);
            return NetworkConnectionError.NoError;
        }

        public static void Disconnect(int timeout = 200)
        {
            isServer = isClient = false;
            player = new NetworkPlayer(0);
        }

        public static Object Instantiate(Object prefab, Vector3 position, Quaternion rotation, int group)
        {
            // The copy's views belong to this peer before its Awake runs, as the view ID is set first.
            var views = (prefab as GameObject ?? ((Component)prefab).gameObject).GetComponents<NetworkView>();
            var owners = views.Select(v => v.owner).ToArray();
            foreach (var view in views) view.owner = player;
            var copy = Object.Instantiate(prefab, position, rotation);
            for (int i = 0; i < views.Length; i++) views[i].owner = owners[i];
            return copy;
        }

        public static void Destroy(GameObject gameObject) => Object.Destroy(gameObject);

        public static void RemoveRPCs(NetworkPlayer playerToRemove, int group) { }

        public static void DestroyPlayerObjects(NetworkPlayer playerToDestroy)
        {
            foreach (var go in GameObject.scene.ToArray())
                if (go.GetComponents<NetworkView>().Any(v => v.owner == playerToDestroy)) Object.Destroy(go);
        }
    }
}
