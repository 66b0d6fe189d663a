/*
 * Base for OPC UA data providers: it holds the required endpoint URL and declares the asynchronous
 * acquisition that each provider implements.
 */
using FendaVia.Renrivan.Configuration;

using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace FendaVia.Renrivan.Connectors.Opc.UA;

[DataContract(Namespace = OpcUaConstants.OpcUaXmlNamespace)]
public abstract class OpcUaDataProviderBase
{
    [DataMember]
    [ConfigurationPersistable]
    [LocalizableDisplayName(typeof(OpcUaResources), nameof(OpcUaResources.EndpointUrl))]
    [Required]
    public string EndpointUrl { get; set; }

    /// <summary>
    /// closeSession asks the provider to close its session before reading.
    /// </summary>
    public abstract Task<DataConnectorAcquiredDataSamples<double>[]> GetDataAsync(
        IDataConnectorAcquisitionContext acquisitionContext,
        bool closeSession);
}
