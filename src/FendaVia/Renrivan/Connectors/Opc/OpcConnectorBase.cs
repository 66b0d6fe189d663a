/*
 * Abstract data-contract base for OPC data connectors: it derives from DataConnector and adds only
 * a localized display name and a serialization contract.
 */
using System.Runtime.Serialization;
using FendaVia.Renrivan.Configuration;

namespace FendaVia.Renrivan.Connectors.Opc;

[DataContract(Namespace = "http://schemas.lordetro-env.com/aquadvanced/1.0.0", Name = "OpcConnectorBase")]
[LocalizableDisplayName(typeof(OpcResources), nameof(OpcResources.OpcConnectorBase))]
public abstract class OpcConnectorBase : DataConnector
{
    protected OpcConnectorBase()
    {
    }
}
