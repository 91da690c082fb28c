// Stand-in for Unity Netcode for GameObjects (Unity.Netcode). There is no transport: the peers live
// in one process and a client's NetworkManager is pointed at the server's. Objects are matched by
// their spawn order, NetworkBehaviours by their order on the object and NetworkVariables by their
// field order. In place of code generation, Harmony patches each [ClientRpc] and [ServerRpc] method
// when its behaviour spawns: a server's ClientRpc call runs at once on every client's behaviour of
// the same place (and on the server itself when it is a host), a client's ServerRpc call runs on the
// server's. Ownership is not modelled: every object is the server's.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using HarmonyLib;
using UnityEngine;

namespace Unity.Netcode
{
    [AttributeUsage(AttributeTargets.Method)]
    public class ClientRpcAttribute : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Method)]
    public class ServerRpcAttribute : Attribute
    {
        public bool RequireOwnership { get; set; } = true;
    }

    public class NetworkObject : MonoBehaviour
    {
    }

    public abstract class NetworkBehaviour : MonoBehaviour
    {
        private static readonly Harmony _rpcPatcher = new Harmony("Unity.Netcode stand-in");
        private static readonly HashSet<Type> _patchedTypes = new HashSet<Type>();

        /// <summary>
        /// On the server: the joined clients' behaviours of the same place. On a client: the server's.
        /// </summary>
        internal List<NetworkBehaviour> Peers { get; } = new List<NetworkBehaviour>();

        public NetworkManager NetworkManager { get; internal set; }

        public bool IsServer => NetworkManager != null && NetworkManager.IsServer;

        public virtual void OnNetworkSpawn()
        {
        }

        public virtual void OnDestroy()
        {
        }

        /// <summary>
        /// The NetworkVariable fields of this behaviour, in their declaration order.
        /// </summary>
        internal IEnumerable<NetworkVariableBase> NetworkVariables()
        {
            return GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                .OrderBy(field => field.MetadataToken)
                .Select(field => field.GetValue(this))
                .OfType<NetworkVariableBase>();
        }

        internal static void PatchRpcs(Type type)
        {
            if (!_patchedTypes.Add(type))
            {
                return;
            }

            foreach (MethodInfo method in type.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
            {
                string prefix = method.IsDefined(typeof(ClientRpcAttribute)) ? nameof(ClientRpcPrefix)
                    : method.IsDefined(typeof(ServerRpcAttribute)) ? nameof(ServerRpcPrefix)
                    : null;
                if (prefix != null)
                {
                    _rpcPatcher.Patch(method, new HarmonyMethod(typeof(NetworkBehaviour).GetMethod(prefix, BindingFlags.Static | BindingFlags.NonPublic)));
                }
            }
        }

        /// <summary>
        /// Runs before a ClientRpc body, which runs only when this returns true. A call on the server
        /// goes to every listening client, and runs on the server only when it is a host.
        /// </summary>
        private static bool ClientRpcPrefix(NetworkBehaviour __instance, MethodBase __originalMethod, object[] __args)
        {
            if (!__instance.IsServer)
            {
                return true;
            }

            foreach (NetworkBehaviour client in __instance.Peers.Where(client => client.NetworkManager != null && client.NetworkManager.IsListening).ToList())
            {
                __originalMethod.Invoke(client, __args);
            }

            return __instance.NetworkManager.IsClient;
        }

        /// <summary>
        /// Runs before a ServerRpc body: a server runs it itself, a client's call runs on the server.
        /// </summary>
        private static bool ServerRpcPrefix(NetworkBehaviour __instance, MethodBase __originalMethod, object[] __args)
        {
            if (__instance.IsServer)
            {
                return true;
            }

            if (__originalMethod.GetCustomAttribute<ServerRpcAttribute>().RequireOwnership)
            {
                Debug.LogError($"{__originalMethod.Name}: only the owner can call it, and the server owns every object");
                return false;
            }

            __originalMethod.Invoke(__instance.Peers[0], __args);
            return false;
        }
    }

    public abstract class NetworkVariableBase
    {
        /// <summary>
        /// Gives a joining client's variable this one's value, without OnValueChanged, and keeps it
        /// in step from then on.
        /// </summary>
        internal abstract void Join(NetworkVariableBase client);
    }

    public class NetworkVariable<T> : NetworkVariableBase
    {
        private readonly List<NetworkVariable<T>> _clients = new List<NetworkVariable<T>>();
        private T _value;

        public NetworkVariable(T value = default)
        {
            _value = value;
        }

        public Action<T, T> OnValueChanged;

        public T Value
        {
            get => _value;
            set
            {
                if (EqualityComparer<T>.Default.Equals(_value, value))
                {
                    return;
                }

                Store(value);
                foreach (NetworkVariable<T> client in _clients)
                {
                    client.Store(value);
                }
            }
        }

        private void Store(T value)
        {
            T previous = _value;
            _value = value;
            OnValueChanged?.Invoke(previous, value);
        }

        internal override void Join(NetworkVariableBase client)
        {
            NetworkVariable<T> clientVariable = (NetworkVariable<T>)client;
            clientVariable._value = _value;
            _clients.Add(clientVariable);
        }
    }

    public class NetworkManager : MonoBehaviour
    {
        /// <summary>
        /// In place of a transport's address and port: the server's manager that StartClient joins.
        /// </summary>
        public NetworkManager ServerManager;

        private readonly List<NetworkObject> _spawnedObjects = new List<NetworkObject>();

        public bool IsServer { get; private set; }

        public bool IsClient { get; private set; }

        public bool IsHost => IsServer && IsClient;

        public bool IsListening { get; private set; }

        public bool StartHost()
        {
            IsClient = true;
            return StartServer();
        }

        public bool StartServer()
        {
            IsServer = true;
            Spawn();
            return true;
        }

        public bool StartClient()
        {
            if (ServerManager == null || !ServerManager.IsListening)
            {
                Debug.LogError("StartClient: no listening server manager to join");
                return false;
            }

            IsClient = true;
            Spawn();
            return true;
        }

        public void Shutdown()
        {
            IsServer = false;
            IsClient = false;
            IsListening = false;
            _spawnedObjects.Clear();
        }

        /// <summary>
        /// Spawns the NetworkObjects under this manager's GameObject in order. A client's objects
        /// first join the server's objects of the same index.
        /// </summary>
        private void Spawn()
        {
            IsListening = true;
            _spawnedObjects.AddRange(gameObject.AllComponents().OfType<NetworkObject>());
            for (int index = 0; index < _spawnedObjects.Count; index++)
            {
                List<NetworkBehaviour> behaviours = Behaviours(_spawnedObjects[index]);
                if (!IsServer)
                {
                    foreach ((NetworkBehaviour server, NetworkBehaviour client) in Behaviours(ServerManager._spawnedObjects[index]).Zip(behaviours))
                    {
                        server.Peers.Add(client);
                        client.Peers.Add(server);
                        foreach ((NetworkVariableBase serverVariable, NetworkVariableBase clientVariable) in server.NetworkVariables().Zip(client.NetworkVariables()))
                        {
                            serverVariable.Join(clientVariable);
                        }
                    }
                }

                foreach (NetworkBehaviour behaviour in behaviours)
                {
                    NetworkBehaviour.PatchRpcs(behaviour.GetType());
                    behaviour.NetworkManager = this;
                    behaviour.OnNetworkSpawn();
                }
            }
        }

        private static List<NetworkBehaviour> Behaviours(NetworkObject networkObject)
        {
            return networkObject.gameObject.AllComponents().OfType<NetworkBehaviour>().ToList();
        }
    }
}
