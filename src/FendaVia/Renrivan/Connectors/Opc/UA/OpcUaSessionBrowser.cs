namespace FendaVia.Renrivan.Connectors.Opc.UA
{
    using global::Opc.Ua;
    using global::Opc.Ua.Client;

    internal class OpcUaSessionBrowser : IOpcUaSessionBrowser
    {
        public ReferenceDescriptionCollection BrowseForwardHierarchicalReferences(Session session, NodeId nodeToBrowse)
        {
            byte[] continuationPoint;
            // Passes null view and zero max references so the client asks for no limit; a server
            // that still limits them returns a continuation point, followed to the last batch.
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
                out continuationPoint,
                out var references);
            while (continuationPoint is { Length: > 0 })
            {
                session.BrowseNext(null, false, continuationPoint, out continuationPoint, out var nextReferences);
                references.AddRange(nextReferences);
            }

            return references;
        }
    }
}
