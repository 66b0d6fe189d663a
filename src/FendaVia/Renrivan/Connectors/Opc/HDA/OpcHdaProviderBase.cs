namespace FendaVia.Renrivan.Connectors.Opc.HDA
{
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.Serialization;

    /// <summary>
    /// Represents the OPC HDA base provider.
    /// </summary>
    [DataContract(Namespace = "http://schemas.datacontracts.example/aquadvanced/1.0.0")]
    public abstract class OpcHdaProviderBase
    {
        /// <summary>
        /// Gets the data.
        /// </summary>
        /// <param name="criteria">The OPC acquisition criteria.</param>
        /// <returns>Collection of <see cref="DataConnectorAcquiredDataSamples{double}"/>.</returns>
        public abstract DataConnectorAcquiredDataSamples<double>[] GetData(OpcHdaAcquisitionCriteria criteria);
    }
}
