/*
 * Declares endpoint selection for an OPC UA server URL, based on application configuration,
 * security mode and security policy.
 */
using Opc.Ua;

namespace FendaVia.Renrivan.Connectors.Opc.UA
{
    internal interface IOpcUaDiscoveryService
    {
        OpcUaEndpoint SelectEndpoint( ApplicationConfiguration applicationConfiguration, string endpointUrl, OpcUaSecurityMode securityMode, OpcUaSecurityPolicy securityPolicy );
    }
}
