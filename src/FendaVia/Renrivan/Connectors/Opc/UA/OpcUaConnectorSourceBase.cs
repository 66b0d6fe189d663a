/*
 * Abstract base for OPC UA sources. It links each source to an OpcUaConnector through a persisted
 * entity reference and leaves it to subclasses to turn Tag into an OpcNodeId within a session.
 */
using System.Runtime.Serialization;
using FendaVia.Renrivan.Configuration;
using FendaVia.Renrivan.Connectors;
using FendaVia.Renrivan.DataAnnotations;
using FendaVia.Renrivan.Runtime;
using Microsoft.Extensions.Logging;
using System.ComponentModel.DataAnnotations;

namespace FendaVia.Renrivan.Connectors.Opc.UA;

[DataContract(Namespace = OpcUaConstants.OpcUaXmlNamespace)]
[LocalizableDisplayName(typeof(OpcUaResources), nameof(OpcUaResources.OpcUaConnectorSource))]
public abstract class OpcUaConnectorSourceBase : OpcConnectorSourceBase
{
    protected OpcUaConnectorSourceBase()
    {
        DataConnectorReference = new EntityReference<OpcUaConnector>();
    }

    /// <summary>
    /// Serialized under the name DataConnector. The public typed DataConnector property and
    /// DataConnectorCore both read the Instance of this reference, so they always agree.
    /// </summary>
    [DataMember(Name = "DataConnector")]
    [ConfigurationPersistable]
    [LocalizableDisplayName(typeof(OpcResources), nameof(OpcResources.DataConnector))]
    [EntityReferenceRequired]
    private EntityReference<OpcUaConnector> DataConnectorReference { get; set; }

    [Required]
    public OpcUaConnector DataConnector
    {
        get => DataConnectorReference.Instance;
        set => DataConnectorReference.Instance = value;
    }

    protected override DataConnector DataConnectorCore => DataConnectorReference.Instance;

    public abstract OpcNodeId GetOpcNodeId(IOpcUaSession session, ILogger logger);
}
