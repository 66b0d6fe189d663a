// Stand-in for the OPC UA device: a simulated server whose address space, endpoints and users come from a
// data file. Sessions and discovery of the client stack stand-in reach it by its endpoint URL in this process.
namespace Opc.Ua.Simulation
{
    using System.Collections.Concurrent;
    using System.Security.Cryptography.X509Certificates;
    using System.Text.Json;
    using System.Text.Json.Serialization;
    using Opc.Ua.Client;
    using Opc.Ua.Configuration;

    public sealed class SimulatedServer
    {
        private static readonly ConcurrentDictionary<string, SimulatedServer> RunningServers = new ConcurrentDictionary<string, SimulatedServer>(StringComparer.OrdinalIgnoreCase);

        private readonly HashSet<Session> sessions = new HashSet<Session>();
        private Dictionary<NodeId, SimulatedNode> nodes;

        public string EndpointUrl { get; set; }

        public List<SimulatedEndpoint> Endpoints { get; set; } = new List<SimulatedEndpoint>();

        public bool AllowAnonymous { get; set; }

        public List<SimulatedUser> Users { get; set; } = new List<SimulatedUser>();

        /// <summary>
        /// Gets or sets how many references one browse returns at most, 0 for no limit.
        /// </summary>
        public int MaxReferencesPerBrowse { get; set; }

        /// <summary>
        /// Gets or sets how many values of a node one history read returns at most, 0 for no limit.
        /// </summary>
        public int MaxValuesPerHistoryRead { get; set; }

        /// <summary>
        /// Gets or sets the nodes of the Objects folder.
        /// </summary>
        public List<SimulatedNode> Objects { get; set; } = new List<SimulatedNode>();

        public X509Certificate2 Certificate { get; private set; }

        public static SimulatedServer Load(string path)
        {
            var options = new JsonSerializerOptions { PropertyNameCaseInsensitive = true, Converters = { new JsonStringEnumConverter() } };
            return JsonSerializer.Deserialize<SimulatedServer>(File.ReadAllText(path), options);
        }

        /// <summary>
        /// Makes the server reachable at its endpoint URL.
        /// </summary>
        public void Start()
        {
            this.Certificate ??= ApplicationInstance.CreateSelfSigned("SimulatedServer", 2048);
            this.nodes = new Dictionary<NodeId, SimulatedNode>();
            this.AddNodes(this.Objects);
            if (!RunningServers.TryAdd(Key(this.EndpointUrl), this))
            {
                throw new InvalidOperationException("A server already listens at " + this.EndpointUrl);
            }
        }

        /// <summary>
        /// Stops the server: it is no longer reachable and its sessions are dropped.
        /// </summary>
        public void Stop()
        {
            RunningServers.TryRemove(new KeyValuePair<string, SimulatedServer>(Key(this.EndpointUrl), this));
            lock (this.sessions)
            {
                this.sessions.Clear();
            }
        }

        internal static SimulatedServer Connect(string url)
        {
            return RunningServers.TryGetValue(Key(url), out var server) ? server : throw new ServiceResultException(StatusCodes.BadNotConnected, "No server listens at " + url);
        }

        internal EndpointDescriptionCollection GetEndpoints()
        {
            var endpoints = new EndpointDescriptionCollection();
            endpoints.AddRange(this.Endpoints.Select(e => new EndpointDescription { EndpointUrl = this.EndpointUrl, SecurityMode = e.SecurityMode, SecurityPolicyUri = SecurityPolicies.BaseUri + e.SecurityPolicy, SecurityLevel = e.SecurityLevel }));
            return endpoints;
        }

        internal void OpenSession(Session session, IUserIdentity identity)
        {
            var accepted = identity.UserName is null ? this.AllowAnonymous : this.Users.Any(u => u.Login == identity.UserName && u.Password == identity.Password);
            if (!accepted)
            {
                throw new ServiceResultException(StatusCodes.BadUserAccessDenied, "The user is not allowed.");
            }

            lock (this.sessions)
            {
                this.sessions.Add(session);
            }
        }

        internal bool HasSession(Session session)
        {
            lock (this.sessions)
            {
                return this.sessions.Contains(session);
            }
        }

        internal void CloseSession(Session session)
        {
            lock (this.sessions)
            {
                this.sessions.Remove(session);
            }
        }

        internal IEnumerable<ReferenceDescription> Browse(NodeId nodeId, NodeClass nodeClassMask)
        {
            var children = nodeId.Equals(ObjectIds.ObjectsFolder) ? this.Objects : this.GetNode(nodeId).ChildNodes;
            return children
                .Where(c => nodeClassMask == NodeClass.Unspecified || (nodeClassMask & c.NodeClass) != 0)
                .Select(c => new ReferenceDescription { NodeId = new ExpandedNodeId(new NodeId(c.NodeId)), BrowseName = new QualifiedName(c.BrowseName), DisplayName = c.Display, NodeClass = c.NodeClass })
                .ToList();
        }

        internal Node FindNode(NodeId nodeId)
        {
            return this.nodes.TryGetValue(nodeId, out var node)
                ? new Node { NodeId = nodeId, NodeClass = node.NodeClass, BrowseName = new QualifiedName(node.BrowseName), DisplayName = node.Display }
                : null;
        }

        internal DataValue Read(NodeId nodeId)
        {
            if (!this.nodes.TryGetValue(nodeId, out var node) || node.NodeClass != NodeClass.Variable)
            {
                return new DataValue { StatusCode = node is null ? StatusCodes.BadNodeIdUnknown : StatusCodes.BadAttributeIdInvalid, SourceTimestamp = DateTime.UtcNow };
            }

            return new DataValue { Value = node.Value, StatusCode = ParseStatus(node.Status), SourceTimestamp = node.Time ?? DateTime.UtcNow };
        }

        /// <summary>
        /// Reads the values between start (included) and end (excluded), or null for a node that is no variable.
        /// </summary>
        internal IEnumerable<DataValue> ReadHistory(NodeId nodeId, DateTime start, DateTime end)
        {
            if (!this.nodes.TryGetValue(nodeId, out var node) || node.NodeClass != NodeClass.Variable)
            {
                return null;
            }

            return node.History
                .Where(s => s.Time >= start && s.Time < end)
                .Select(s => new DataValue { Value = s.Value, StatusCode = ParseStatus(s.Status), SourceTimestamp = s.Time })
                .ToList();
        }

        private static string Key(string url) => url.TrimEnd('/');

        private static StatusCode ParseStatus(string name) => (uint)typeof(StatusCodes).GetField(name ?? nameof(StatusCodes.Good)).GetRawConstantValue();

        private SimulatedNode GetNode(NodeId nodeId)
        {
            return this.nodes.TryGetValue(nodeId, out var node) ? node : throw new ServiceResultException(StatusCodes.BadNodeIdUnknown, "Unknown node " + nodeId);
        }

        private void AddNodes(IEnumerable<SimulatedNode> children)
        {
            foreach (var child in children)
            {
                this.nodes.Add(new NodeId(child.NodeId), child);
                this.AddNodes(child.ChildNodes);
            }
        }
    }

    public class SimulatedEndpoint
    {
        public MessageSecurityMode SecurityMode { get; set; }

        /// <summary>
        /// Gets or sets the policy name, the part of the policy URI after '#'.
        /// </summary>
        public string SecurityPolicy { get; set; }

        public byte SecurityLevel { get; set; }
    }

    public class SimulatedUser
    {
        public string Login { get; set; }

        public string Password { get; set; }
    }

    /// <summary>
    /// A folder when it has children, else a variable with its current value and its history.
    /// </summary>
    public class SimulatedNode
    {
        public string NodeId { get; set; }

        public string BrowseName { get; set; }

        public string DisplayName { get; set; }

        public List<SimulatedNode> Children { get; set; }

        public double? Value { get; set; }

        public string Status { get; set; }

        /// <summary>
        /// Gets or sets the time of the current value; without it the value is stamped when read.
        /// </summary>
        public DateTime? Time { get; set; }

        public List<SimulatedSample> History { get; set; } = new List<SimulatedSample>();

        internal NodeClass NodeClass => this.Children is null ? NodeClass.Variable : NodeClass.Object;

        internal IEnumerable<SimulatedNode> ChildNodes => this.Children ?? Enumerable.Empty<SimulatedNode>();

        internal LocalizedText Display => new LocalizedText(this.DisplayName ?? this.BrowseName);
    }

    public class SimulatedSample
    {
        public DateTime Time { get; set; }

        public double? Value { get; set; }

        public string Status { get; set; }
    }
}
