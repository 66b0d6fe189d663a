/*
 * OPC UA source whose Tag is resolved to a node id through the session's tag lookup,
 * GetNodeIdFromTag, rather than used as a node identifier.
 */
using System.Runtime.Serialization;
using Microsoft.Extensions.Logging;

namespace FendaVia.Renrivan.Connectors.Opc.UA;

[DataContract(Namespace = OpcUaConstants.OpcUaXmlNamespace)]
[LocalizableDisplayName(typeof(OpcUaResources), nameof(OpcUaResources.OpcUaConnectorDisplayNameSource))]
public class OpcUaConnectorDisplayNameSource : OpcUaConnectorSourceBase
{
    public override OpcNodeId GetOpcNodeId(IOpcUaSession session, ILogger logger)
    {
        return session.GetNodeIdFromTag(Tag);
    }
}
