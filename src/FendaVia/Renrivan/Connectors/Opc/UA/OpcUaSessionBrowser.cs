namespace FendaVia.Renrivan.Connectors.Opc.UA
{
    using global::Opc.Ua;
    using global::Opc.Ua.Client;

    internal class OpcUaSessionBrowser : IOpcUaSessionBrowser
    {
        public ReferenceDescriptionCollection BrowseForwardHierarchicalReferences(Session session, NodeId nodeToBrowse)
        {
            byte[] _;
            // Passes null view and zero max references so the server applies no limit; the
            // continuation point is discarded, so only the first batch of references is returned.
            session.Browse(
                null,
                null,
                nodeToBrowse,
                0,
                BrowseDirection.Forward,
                ReferenceTypeIds.HierarchicalReferences,
                true,
                (uint)(
                    NodeClass.Object | NodeClass.Variable),
                out _,
                out var references);
            return references;
        }
    }
}
