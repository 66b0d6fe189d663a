/*
 * Abstract base for OPC connector sources that produce double-valued time series. It adds a
 * persisted, required Tag string, which concrete sources interpret in their own way, for example
 * as a display name or as a node identifier.
 */
using System.Runtime.Serialization;
using FendaVia.Renrivan.Configuration;
using FendaVia.Renrivan.Runtime;
using FendaVia.Renrivan.TimeSeries;
using System.ComponentModel.DataAnnotations;

namespace FendaVia.Renrivan.Connectors.Opc;

[DataContract(Namespace = "http://schemas.lordetro-env.com/aquadvanced/1.0.0")]
public abstract class OpcConnectorSourceBase : TimeSeriesDataConnectorSource<double>
{
    [DataMember(Name = "Tag")]
    [ConfigurationPersistable]
    [LocalizableDisplayName(typeof(OpcResources), nameof(OpcResources.Tag))]
    [Required]
    public string Tag { get; set; }
    protected OpcConnectorSourceBase()
    {
    }
}
