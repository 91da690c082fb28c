// Stand-in for Unity Netcode for GameObjects (Unity.Netcode). There is no transport: the peers live
// in one process and a client's NetworkManager is pointed at the server's. Objects are matched by
// their spawn order, NetworkBehaviours by their order on the object and NetworkVariables by their
// field order. There is no code generation either, so a [ClientRpc] method called directly runs
// where it is called, as on a host, and never reaches another peer.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

namespace Unity.Netcode
{
    [AttributeUsage(AttributeTargets.Method)]
    public class ClientRpcAttribute : Attribute
    {
    }

    public class NetworkObject : MonoBehaviour
    {
    }

    public abstract class NetworkBehaviour : MonoBehaviour
    {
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
                    IEnumerable<(NetworkVariableBase Server, NetworkVariableBase Client)> pairs = Behaviours(ServerManager._spawnedObjects[index])
                        .Zip(behaviours, (server, client) => server.NetworkVariables().Zip(client.NetworkVariables()))
                        .SelectMany(variables => variables);
                    foreach ((NetworkVariableBase server, NetworkVariableBase client) in pairs)
                    {
                        server.Join(client);
                    }
                }

                foreach (NetworkBehaviour behaviour in behaviours)
                {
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
