// Stand-in for the OPC UA client stack (Opc.Ua.Client): a session with a server, here the simulated one.
namespace Opc.Ua.Client
{
    using Opc.Ua.Simulation;

    public class Session
    {
        private readonly SimulatedServer server;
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

        public ResponseHeader Browse(RequestHeader requestHeader, ViewDescription view, NodeId nodeToBrowse, uint maxResultsToReturn, BrowseDirection browseDirection, NodeId referenceTypeId, bool includeSubtypes, uint nodeClassMask, out byte[] continuationPoint, out ReferenceDescriptionCollection references)
        {
            this.CheckConnected();
            continuationPoint = null;
            references = new ReferenceDescriptionCollection();
            references.AddRange(this.server.Browse(nodeToBrowse, (NodeClass)nodeClassMask));
            return new ResponseHeader { ServiceResult = StatusCodes.Good };
        }

        /// <summary>
        /// Reads the raw history of each node between the start (included) and the end (excluded) of the details.
        /// </summary>
        public ResponseHeader HistoryRead(RequestHeader requestHeader, ExtensionObject historyReadDetails, TimestampsToReturn timestampsToReturn, bool releaseContinuationPoints, HistoryReadValueIdCollection nodesToRead, out HistoryReadResultCollection results, out DiagnosticInfoCollection diagnosticInfos)
        {
            this.CheckConnected();
            var details = (ReadRawModifiedDetails)historyReadDetails.Body;
            results = new HistoryReadResultCollection();
            foreach (var nodeToRead in nodesToRead)
            {
                var values = this.server.ReadHistory(nodeToRead.NodeId, details.StartTime, details.EndTime);
                results.Add(values is null
                    ? new HistoryReadResult { StatusCode = StatusCodes.BadNodeIdUnknown }
                    : new HistoryReadResult { StatusCode = StatusCodes.Good, HistoryData = new ExtensionObject(new HistoryData { DataValues = new DataValueCollection(values) }) });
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

        private void CheckConnected()
        {
            if (!this.Connected)
            {
                throw new ServiceResultException(StatusCodes.BadNotConnected, "The session is not connected.");
            }
        }
    }
}
