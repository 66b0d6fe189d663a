/*
 * OPC UA data connector that hands each acquisition to its configured DataProvider, runs the
 * provider's asynchronous fetch synchronously and returns the acquired samples.
 */
using System.Runtime.Serialization;
using FendaVia.Renrivan.Configuration;
using FendaVia.Renrivan.Connectors;
using System.ComponentModel.DataAnnotations;

namespace FendaVia.Renrivan.Connectors.Opc.UA;

[DataContract(Namespace = OpcUaConstants.OpcUaXmlNamespace)]
[LocalizableDisplayName(typeof(OpcUaResources), nameof(OpcUaResources.OpcUaConnector))]
public class OpcUaConnector : OpcConnectorBase
{
    /// <summary>
    /// Stays true until the first OnAcquire whose provider call completes, so that call passes
    /// true. A call that throws leaves it true, so the next acquisition passes true again.
    /// </summary>
    private bool closeSession = true;

    [DataMember]
    [ConfigurationPersistable]
    [LocalizableDisplayName(typeof(OpcResources), nameof(OpcResources.DataProvider))]
    [Required]
    public OpcUaDataProviderBase DataProvider { get; set; }

    protected override IReadOnlyList<DataConnectorAcquiredDataSamples> OnAcquire(IDataConnectorAcquisitionContext context)
    {
        ValidationHelper.IsNotNull(context, nameof(context));

        var samples = AsyncHelper.RunSynchronously(() => DataProvider.GetDataAsync(context, closeSession));
        closeSession = false;

        return samples;
    }
}
