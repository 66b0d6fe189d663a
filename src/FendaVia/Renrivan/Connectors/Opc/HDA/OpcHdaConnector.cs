namespace FendaVia.Renrivan.Connectors.Opc.HDA
{
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.Runtime.Serialization;

    using FendaVia.Renrivan.Configuration;

    /// <summary>
    /// Represents an OPC HDA connector.
    /// </summary>
    /// <seealso cref="OpcConnectorBase" />
    [DataContract(Namespace = "http://schemas.datacontracts.example/aquadvanced/1.0.0")]
    [LocalizableDisplayName(typeof(OpcHdaResources), nameof(OpcHdaResources.OpcHdaDataConnector))]
    public class OpcHdaConnector : OpcConnectorBase
    {
        /// <summary>
        /// Gets or sets the data provider.
        /// </summary>
        /// <value>The data provider.</value>
        [DataMember]
        [ConfigurationPersistable]
        [LocalizableDisplayName(typeof(OpcResources), nameof(OpcResources.DataProvider))]
        [Required]
        public OpcHdaProviderBase DataProvider { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [treat bad quality tags as invalid].
        /// </summary>
        /// <value><c>true</c> if [treat bad quality tags as invalid]; otherwise, <c>false</c>.</value>
        [DataMember]
        [ConfigurationPersistable]
        [LocalizableDisplayName(typeof(OpcResources), nameof(OpcResources.TreatBadQualityTagsAsInvalid))]
        [Required]
        public bool TreatBadQualityTagsAsInvalid { get; set; }

        /// <summary>
        /// Called when acquiring data samples.
        /// </summary>
        /// <param name="context">The acquisition context.</param>
        /// <returns>
        /// The collection of acquired samples.
        /// </returns>
        /// <exception cref="System.ArgumentNullException">context.</exception>
        protected override IReadOnlyList<DataConnectorAcquiredDataSamples> OnAcquire(IDataConnectorAcquisitionContext context)
        {
            // The context supplies sources, cancellation and application; each call builds fresh
            // criteria so no state is shared between acquisitions.
            ValidationHelper.IsNotNull(context, nameof(context));

            var criteria = new OpcHdaAcquisitionCriteria(
                this.TreatBadQualityTagsAsInvalid,
                context.Sources,
                context.CancellationToken,
                context.Application);
            // DataProvider is marked Required, but nothing here checks for null; a missing
            // provider surfaces as a NullReferenceException.
            return this.DataProvider.GetData(criteria);
        }
    }
}
