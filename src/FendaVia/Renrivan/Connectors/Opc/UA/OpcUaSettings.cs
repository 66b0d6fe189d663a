namespace FendaVia.Renrivan.Connectors.Opc.UA
{
    /// <summary>
    /// Settings for OpcUa.
    /// </summary>
    public class OpcUaSettings
    {
        /// <summary>
        /// Gets or sets the ignored nodes.
        /// </summary>
        /// <value>
        /// The ignored nodes.
        /// </value>
        public string[] IgnoredNodes { get; set; }

        /// <summary>
        /// Gets or sets the opc ua certificates.
        /// </summary>
        /// <value>
        /// The opc ua certificates.
        /// </value>
        public OpcUaCertificatesSettings OpcUaCertificates { get; set; }
    }
}
