namespace FendaVia.Renrivan.Connectors.Opc.HDA.Renrivan
{
    using System;
    using System.Globalization;
    using System.ServiceModel;
    using System.ServiceModel.Channels;
    using System.ServiceModel.Description;
    using System.Xml;

    using FendaVia.Renrivan.Services.Client;

    using Lordetro.Renrivan.DataConnectors.RenrivanAcquisitionService;

    /// <summary>
    /// Represents an acquisition service provider.
    /// </summary>
    /// <seealso cref="IAcquisitionServiceProvider" />
    public class AcquisitionServiceProvider : IAcquisitionServiceProvider
    {
        private const string ServiceUri = "net.tcp://{0}:{1}/";

        /// <summary>
        /// Creates and opens the channel.
        /// </summary>
        /// <param name="address">The web service address.</param>
        /// <param name="port">The web service port.</param>
        /// <param name="openTimeout">The open timeout.</param>
        /// <param name="receiveTimeout">The receive timeout.</param>
        /// <param name="sendTimeout">The send timeout.</param>
        /// <returns>An instance of <see cref="IAcquisitionService" />.</returns>
        public IAcquisitionService CreateAndOpenChannel(string address, int port, TimeSpan openTimeout, TimeSpan receiveTimeout, TimeSpan sendTimeout)
        {
            // Size limits are raised to int.MaxValue because historical series can be large;
            // smaller quotas would reject big replies.
            var transport = new TcpTransportBindingElement
            {
                MaxReceivedMessageSize = int.MaxValue,
                MaxBufferSize = int.MaxValue
            };

            var encoding = new BinaryMessageEncodingBindingElement
            {
                ReaderQuotas = new XmlDictionaryReaderQuotas
                {
                    MaxStringContentLength = int.MaxValue
                }
            };

            // GZip wraps the binary encoder, so the service must use the same compressed encoding.
            // A zero timeout means unset and takes a default: 30 s open, 10 min receive, 1 min
            // send.
            var binding = new CustomBinding(new GZipMessageEncodingBindingElement(encoding), transport)
            {
                OpenTimeout = openTimeout == TimeSpan.Zero ? TimeSpan.FromSeconds(30) : openTimeout,
                ReceiveTimeout = receiveTimeout == TimeSpan.Zero ? TimeSpan.FromMinutes(10) : receiveTimeout,
                SendTimeout = sendTimeout == TimeSpan.Zero ? TimeSpan.FromMinutes(1) : sendTimeout
            };

            var channel = new AcquisitionServiceClient(binding, new EndpointAddress(GetServiceUri(address, port)));

            // Lifts the object graph limit on every operation so large arrays of samples
            // deserialize; operations without the behavior are skipped.
            foreach (OperationDescription operation in channel.Endpoint.Contract.Operations)
            {
                var operationBehavior = operation.Behaviors.Find<DataContractSerializerOperationBehavior>();
                if (operationBehavior != null)
                {
                    operationBehavior.MaxItemsInObjectGraph = int.MaxValue;
                }
            }

            // Blocks until the channel opens; open errors and timeouts come out of this method
            // unwrapped, so the caller's retry policy sees the communication exception itself.
            channel.OpenAsync().GetAwaiter().GetResult();

            return channel;
        }

        private static Uri GetServiceUri(string address, int port) => new Uri(string.Format(CultureInfo.CurrentCulture, ServiceUri, address, port.ToString(CultureInfo.CurrentCulture)));
    }
}
