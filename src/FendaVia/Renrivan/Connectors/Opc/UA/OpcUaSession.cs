/*
 * Wraps an OPC UA client session and resolves tags or node identifiers through a lazily built
 * cache of the server's address space. A recursive browse from the Objects folder fills the cache:
 * it skips configured browse names and records each Variable node under its display name. The
 * browse first runs on the first lookup, and RefreshNodes replaces both maps together. A null
 * instance, marked by IsNull, has no session; its initialize, lookup and close calls return at
 * once with nothing or an undefined node. HistoryRead throws until InitializeAsync has created the
 * session.
 */
using Microsoft.Extensions.Logging;
using Opc.Ua;
using Opc.Ua.Client;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading.Tasks;

namespace FendaVia.Renrivan.Connectors.Opc.UA;

/// <summary>
/// A class that handle a session with an OPC UA server.
/// </summary>
internal class OpcUaSession : IOpcUaSession
{
    private readonly IOpcUaSessionBrowser opcUaSessionBrowser;
    private readonly ILogger logger = Microsoft.Extensions.Logging.Abstractions.NullLogger.Instance;
    private readonly string[] ignoredNodes;

    /// <summary>
    /// Maps display names to node identifier strings for GetNodeIdFromTag; when display names are
    /// duplicated, the first one found during the browse wins.
    /// </summary>
    private readonly ConcurrentDictionary<string, string> nodeIdentifierByDisplayName = new();
    /// <summary>
    /// Holds each known node identifier string as both key and value; GetNodeIdFromNodeIdentifier
    /// uses it only to check existence.
    /// </summary>
    private readonly ConcurrentDictionary<string, string> nodeIdentifiers = new();
    private Session session = null!;
    /// <summary>
    /// ignoredNodes are browse names whose nodes, and everything below them, are left out of the
    /// browse.
    /// </summary>
    public OpcUaSession(IOpcUaSessionBrowser opcUaSessionBrowser, ILogger logger, string[] ignoredNodes) : this(false)
    {
        this.ignoredNodes = ignoredNodes;
        this.opcUaSessionBrowser = opcUaSessionBrowser;
        this.logger = logger;
    }

    private OpcUaSession(bool isNullSession = false)
    {
        this.IsNull = isNullSession;
    }

    /// <summary>
    /// Each access returns a new instance marked IsNull; it has no session and logs nowhere, so
    /// only the IsNull checks guard it.
    /// </summary>
    public static IOpcUaSession NullSession => new OpcUaSession(true);

    public bool IsNull { get; }

    /// <summary>
    /// Also requires a browse of the Objects folder to succeed, so a stale but still connected
    /// session reports false; with no session yet, as for the null session, it is false.
    /// </summary>
    public bool Connected => session is not null && session.Connected && HealthCheck();

    public async Task InitializeAsync(ApplicationConfiguration applicationConfiguration, EndpointDescription selectedEndpoint, IUserIdentity userIdentity, uint sessionTimeout)
    {
        if (IsNull)
        {
            logger.LogWarning("Null OPC UA Session. Cannot be initialized.");
            return;
        }

        // The endpoint gets no endpoint collection. Passing false skips updating the endpoint
        // before connecting, the host name becomes the session name, and sessionTimeout is passed
        // through unchanged.
        var endpoint = new ConfiguredEndpoint(null, selectedEndpoint);
        session = await Session.Create(applicationConfiguration, endpoint, false, Dns.GetHostName(), sessionTimeout, userIdentity, null);
    }

    public ResponseHeader HistoryRead(ReadRawModifiedDetails details, HistoryReadValueIdCollection valueIdCollection, TimestampsToReturn timestampsToReturn, out HistoryReadResultCollection results)
    {
        if (session is null)
        {
            throw new InvalidOperationException("OPC UA Session has not been opened");
        }
        // The details are wrapped in an ExtensionObject. Continuation points are not released, so
        // the caller can resume reads from them, and diagnostic infos are discarded.
        return session.HistoryRead(null, new ExtensionObject(details), timestampsToReturn, false, valueIdCollection, out results, out _);
    }

    public DataValueCollection? ReadValues(NodeIdCollection nodeIds, out IList<ServiceResult> results)
    {
        session.ReadValues(nodeIds, out DataValueCollection? values, out results);
        // Each per-node service result is logged at information level.
        results.ForEach(e => logger.LogInformation($"{e}"));
        return values;
    }

    public bool CheckNodeId(NodeId nodeId)
    {
        return session.ReadNode(nodeId) != null;
    }

    public OpcNodeId GetNodeIdFromTag(string tag)
    {
        if (IsNull)
        {
            logger.LogWarning("Null OPC UA Session. Cannot Get NodeId From Tag.");
            return OpcNodeId.CreateUndefinedOpcNodeId();
        }

        // Only an empty cache triggers a browse; a tag that is absent from a filled cache returns
        // undefined without a new browse.
        if (nodeIdentifierByDisplayName.IsEmpty)
        {
            RefreshNodes();
        }

        if (nodeIdentifierByDisplayName.TryGetValue(tag, out string? nodeIdentifier))
        {
            return OpcNodeId.CreateOpcNodeId(nodeIdentifier);
        }

        return OpcNodeId.CreateUndefinedOpcNodeId();
    }

    public OpcNodeId GetNodeIdFromNodeIdentifier(string nodeIdentifier)
    {
        if (IsNull)
        {
            logger.LogWarning("Null OPC UA Session. Cannot Get NodeId.");
            return OpcNodeId.CreateUndefinedOpcNodeId();
        }

        if (nodeIdentifiers.IsEmpty)
        {
            RefreshNodes();
        }

        return nodeIdentifiers.ContainsKey(nodeIdentifier) ? OpcNodeId.CreateOpcNodeId(nodeIdentifier) : OpcNodeId.CreateUndefinedOpcNodeId();
    }

    public void Close()
    {
        if (IsNull)
        {
            logger.LogWarning("Null OPC UA Session. Cannot be closed.");
            return;
        }

        if (session is null)
        {
            logger.LogWarning("No session found to close.");
            return;
        }

        session.Close();
    }

    private void RefreshNodes()
    {
        // The browse runs before the maps are cleared, so if it throws, the previous cache stays
        // intact.
        Dictionary<string, string> nodes = BrowseNodes();
        nodeIdentifierByDisplayName.Clear();
        nodeIdentifierByDisplayName.AddRange(nodes);

        nodeIdentifiers.Clear();
        foreach (KeyValuePair<string, string> kvp in nodes)
        {
            nodeIdentifiers.TryAdd(kvp.Value, kvp.Value);
        }

    }
    /// <summary>
    /// Recursion descends into every node that is not a Variable, and each Variable is a leaf.
    /// Results from deeper levels merge into one flat map in which TryAdd keeps the first entry for
    /// each display name.
    /// </summary>
    private Dictionary<string, string> BrowseNodes(NodeId? nodeId = null)
    {
        Dictionary<string, string> nodes = new Dictionary<string, string>();
        NodeId nextNodeId = nodeId ?? ObjectIds.ObjectsFolder;
        foreach (ReferenceDescription referenceDescription in opcUaSessionBrowser.BrowseForwardHierarchicalReferences(session, nextNodeId))
        {
            if (ignoredNodes.Contains(referenceDescription.BrowseName.Name))
            {
                continue;
            }
            else
            {
                if (referenceDescription.NodeClass == NodeClass.Variable)
                {
                    _ = nodes.TryAdd(referenceDescription.DisplayName.Text, referenceDescription.NodeId.ToString());
                }
                else
                {
                    // The expanded id is converted with the session's namespace table so that the
                    // child browse addresses the right namespace.
                    IDictionary<string, string> childTags = BrowseNodes(ExpandedNodeId.ToNodeId(referenceDescription.NodeId, session?.NamespaceUris));
                    foreach (KeyValuePair<string, string> tagInChild in childTags)
                    {
                        _ = nodes.TryAdd(tagInChild.Key, tagInChild.Value);
                    }
                }
            }
        }

        return nodes;
    }

    private bool HealthCheck()
    {
        try
        {
            // Any reference under the Objects folder counts as healthy and a service error counts
            // as unhealthy; other exceptions propagate to the caller of Connected.
            return opcUaSessionBrowser.BrowseForwardHierarchicalReferences(session, ObjectIds.ObjectsFolder).Any();
        }
        catch(ServiceResultException)
        {
            return false;
        }
    }
}
