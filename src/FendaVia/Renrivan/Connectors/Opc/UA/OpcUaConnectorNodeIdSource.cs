/*
 * OPC UA source that treats its Tag as a node identifier and converts it through the session's
 * GetNodeIdFromNodeIdentifier.
 */
using System.Runtime.Serialization;
using Microsoft.Extensions.Logging;

namespace FendaVia.Renrivan.Connectors.Opc.UA;

[DataContract(Namespace = OpcUaConstants.OpcUaXmlNamespace)]
[LocalizableDisplayName(typeof(OpcUaResources), nameof(OpcUaResources.OpcUaConnectorNodeIdSource))]
public class OpcUaConnectorNodeIdSource : OpcUaConnectorSourceBase
{
    public override OpcNodeId GetOpcNodeId(IOpcUaSession session, ILogger logger)
    {
        return session.GetNodeIdFromNodeIdentifier(Tag);
    }
}
