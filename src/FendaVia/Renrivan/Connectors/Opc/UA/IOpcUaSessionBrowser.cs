using Opc.Ua;
using Opc.Ua.Client;

namespace FendaVia.Renrivan.Connectors.Opc.UA
{
    /// <summary>
    /// Interface de navigation dans les branches d'un server OPC UA
    /// </summary>
    internal interface IOpcUaSessionBrowser
    {
        /// <summary>
        /// The browser takes a client Session directly, so it works beneath IOpcUaSession.
        /// </summary>
        ReferenceDescriptionCollection BrowseForwardHierarchicalReferences( Session session, NodeId nodeToBrowse );
    }
}
