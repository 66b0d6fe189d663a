namespace FendaVia.Renrivan.Connectors.Opc.HDA
{
    using System.ComponentModel.DataAnnotations;
    using System.Runtime.Serialization;

    using FendaVia.Renrivan.Common;
    using FendaVia.Renrivan.Configuration;
    using FendaVia.Renrivan.DataAnnotations;

    /// <summary>
    /// Represents a OPC HDA connector source.
    /// </summary>
    /// <seealso cref="OpcConnectorSourceBase" />
    [DataContract(Namespace = "http://schemas.datacontracts.example/aquadvanced/1.0.0")]
    [LocalizableDisplayName(typeof(OpcHdaResources), nameof(OpcHdaResources.OpcHdaDataConnectorSource))]
    public class OpcHdaConnectorSource : OpcConnectorSourceBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="OpcHdaConnectorSource"/> class.
        /// </summary>
        public OpcHdaConnectorSource()
        {
            // The reference must exist before DataConnector is read or set, since both accessors
            // go through its Instance.
            this.DataConnectorReference = new EntityReference<OpcHdaConnector>();
        }

        /// <summary>
        /// Gets or sets the OPC data connector.
        /// </summary>
        /// <value>The OPC data connector.</value>
        [Required]
        public OpcHdaConnector DataConnector
        {
            // The serialized member is the reference, named DataConnector in the contract; this
            // property only exposes the instance it holds.
            get { return this.DataConnectorReference.Instance; }
            set { this.DataConnectorReference.Instance = value; }
        }

        /// <summary>
        /// Gets the data connector core.
        /// </summary>
        /// <value>The data connector core.</value>
        protected override DataConnector DataConnectorCore
        {
            // Gives the base class the same instance as DataConnector, so both views always agree.
            get { return this.DataConnectorReference.Instance; }
        }

        /// <summary>
        /// Gets or sets the OPC data connector reference.
        /// </summary>
        /// <value>The OPC data connector reference.</value>
        [DataMember(Name = "DataConnector")]
        [ConfigurationPersistable]
        [LocalizableDisplayName(typeof(OpcResources), nameof(OpcResources.DataConnector))]
        [EntityReferenceRequired]
        private EntityReference<OpcHdaConnector> DataConnectorReference { get; set; }
    }
}
