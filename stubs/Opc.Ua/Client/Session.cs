// Stand-in for the OPC UA client stack (Opc.Ua.Client): a session with a server, here the simulated one.
namespace Opc.Ua.Client
{
    using System.Collections.Concurrent;

    using Opc.Ua.Simulation;

    public class Session
    {
        private readonly SimulatedServer server;
        private readonly ConcurrentDictionary<Guid, object> continuations = new ConcurrentDictionary<Guid, object>();
        private bool closed;

        private Session(SimulatedServer server)
        {
            this.server = server;
        }

        /// <summary>
        /// Gets a value indicating whether the session is open on a running server.
        /// </summary>
        public bool Connected => !this.closed && this.server.HasSession(this);

        public NamespaceTable NamespaceUris { get; } = new NamespaceTable();

        /// <summary>
        /// Opens a session on the endpoint: the server must offer it, a signed endpoint needs the application
        /// certificate and a trusted server certificate, and the server must accept the identity.
        /// </summary>
        public static Task<Session> Create(ApplicationConfiguration configuration, ConfiguredEndpoint endpoint, bool updateBeforeConnect, string sessionName, uint sessionTimeout, IUserIdentity identity, IList<string> preferredLocales)
        {
            var description = endpoint.Description;
            var server = SimulatedServer.Connect(description.EndpointUrl);
            if (!server.GetEndpoints().Any(e => e.SecurityMode == description.SecurityMode && e.SecurityPolicyUri == description.SecurityPolicyUri))
            {
                throw new ServiceResultException(StatusCodes.BadSecurityPolicyRejected, "The server does not offer this endpoint.");
            }

            if (description.SecurityMode != MessageSecurityMode.None)
            {
                if (configuration.SecurityConfiguration.ApplicationCertificate?.Certificate is null)
                {
                    throw new ServiceResultException(StatusCodes.BadCertificateInvalid, "A signed session needs the application certificate.");
                }

                configuration.CertificateValidator.Validate(server.Certificate);
            }

            var session = new Session(server);
            server.OpenSession(session, identity);
            return Task.FromResult(session);
        }

        /// <summary>
        /// Browses the children of the node, at most the server's references per browse, with a continuation
        /// point for the rest.
        /// </summary>
        public ResponseHeader Browse(RequestHeader requestHeader, ViewDescription view, NodeId nodeToBrowse, uint maxResultsToReturn, BrowseDirection browseDirection, NodeId referenceTypeId, bool includeSubtypes, uint nodeClassMask, out byte[] continuationPoint, out ReferenceDescriptionCollection references)
        {
            this.CheckConnected();
            references = new ReferenceDescriptionCollection();
            references.AddRange(this.TakePart(this.server.Browse(nodeToBrowse, (NodeClass)nodeClassMask).ToList(), this.server.MaxReferencesPerBrowse, out continuationPoint));
            return new ResponseHeader { ServiceResult = StatusCodes.Good };
        }

        /// <summary>
        /// Returns the next part of the references left behind the continuation point.
        /// </summary>
        public ResponseHeader BrowseNext(RequestHeader requestHeader, bool releaseContinuationPoint, byte[] continuationPoint, out byte[] revisedContinuationPoint, out ReferenceDescriptionCollection references)
        {
            this.CheckConnected();
            references = new ReferenceDescriptionCollection();
            references.AddRange(this.TakePart(this.Resume<ReferenceDescription>(continuationPoint), this.server.MaxReferencesPerBrowse, out revisedContinuationPoint));
            return new ResponseHeader { ServiceResult = StatusCodes.Good };
        }

        /// <summary>
        /// Reads the raw history of each node between the start (included) and the end (excluded) of the details,
        /// or from its continuation point: at most the server's values per read, with a continuation point for
        /// the rest.
        /// </summary>
        public ResponseHeader HistoryRead(RequestHeader requestHeader, ExtensionObject historyReadDetails, TimestampsToReturn timestampsToReturn, bool releaseContinuationPoints, HistoryReadValueIdCollection nodesToRead, out HistoryReadResultCollection results, out DiagnosticInfoCollection diagnosticInfos)
        {
            this.CheckConnected();
            var details = (ReadRawModifiedDetails)historyReadDetails.Body;
            results = new HistoryReadResultCollection();
            foreach (var nodeToRead in nodesToRead)
            {
                var values = nodeToRead.ContinuationPoint is null ? this.server.ReadHistory(nodeToRead.NodeId, details.StartTime, details.EndTime)?.ToList() : this.Resume<DataValue>(nodeToRead.ContinuationPoint);
                if (values is null)
                {
                    results.Add(new HistoryReadResult { StatusCode = StatusCodes.BadNodeIdUnknown });
                    continue;
                }

                var part = new DataValueCollection(this.TakePart(values, this.server.MaxValuesPerHistoryRead, out var continuationPoint));
                results.Add(new HistoryReadResult { StatusCode = StatusCodes.Good, HistoryData = new ExtensionObject(new HistoryData { DataValues = part }), ContinuationPoint = continuationPoint });
            }

            diagnosticInfos = new DiagnosticInfoCollection();
            return new ResponseHeader { ServiceResult = StatusCodes.Good };
        }

        /// <summary>
        /// Reads the current value of each node; the error of a node is its bad status, or Good.
        /// </summary>
        public void ReadValues(IList<NodeId> variableIds, out DataValueCollection values, out IList<ServiceResult> errors)
        {
            this.CheckConnected();
            values = new DataValueCollection(variableIds.Select(this.server.Read));
            errors = values.Select(v => StatusCode.IsBad(v.StatusCode) ? new ServiceResult(v.StatusCode) : ServiceResult.Good).ToList();
        }

        /// <summary>
        /// Reads the node, or returns null when the server has no such node.
        /// </summary>
        public Node ReadNode(NodeId nodeId)
        {
            this.CheckConnected();
            return this.server.FindNode(nodeId);
        }

        public void Close()
        {
            this.closed = true;
            this.server.CloseSession(this);
        }

        /// <summary>
        /// Keeps the first items, at most max of them when max is positive, and hands out a continuation point for
        /// the rest, which the session keeps until it is resumed.
        /// </summary>
        private List<T> TakePart<T>(List<T> items, int max, out byte[] continuationPoint)
        {
            continuationPoint = null;
            if (max <= 0 || items.Count <= max)
            {
                return items;
            }

            continuationPoint = Guid.NewGuid().ToByteArray();
            this.continuations[new Guid(continuationPoint)] = items.Skip(max).ToList();
            return items.Take(max).ToList();
        }

        private List<T> Resume<T>(byte[] continuationPoint)
        {
            return this.continuations.TryRemove(new Guid(continuationPoint), out var rest) ? (List<T>)rest : throw new ServiceResultException(StatusCodes.BadContinuationPointInvalid, "Unknown continuation point.");
        }

        private void CheckConnected()
        {
            if (!this.Connected)
            {
                throw new ServiceResultException(StatusCodes.BadNotConnected, "The session is not connected.");
            }
        }
    }
}
