/*
 * Chooses the server endpoint to connect to by asking the discovery service for its endpoints and
 * matching them against the requested security mode and policy.
 */
using Opc.Ua;

namespace FendaVia.Renrivan.Connectors.Opc.UA;

internal class OpcUaDiscoveryService : IOpcUaDiscoveryService
{
    public OpcUaEndpoint SelectEndpoint(ApplicationConfiguration applicationConfiguration, string endpointUrl, OpcUaSecurityMode securityMode, OpcUaSecurityPolicy securityPolicy)
    {
        var url = endpointUrl;
        // HTTPS servers are queried at the /discovery path; the original URL is still used for the
        // scheme filter below.
        if (url.StartsWith("https") && !url.EndsWith("/discovery"))
        {
            url += "/discovery";
        }

        var requestedSecurityMode = securityMode.GetMessageSecurityMode();
        var requestedPolicyUri = securityPolicy.GetSecurityPolicyUri();

        using var discoveryClient = DiscoveryClient.Create(applicationConfiguration, new Uri(url));
        var endpoints = discoveryClient.GetEndpoints(default);

        var endpointUri = new Uri(endpointUrl);
        // Only endpoints that use the requested URL's scheme, such as opc.tcp, are considered.
        var filtered = endpoints.Where(e => e.EndpointUrl.StartsWith(endpointUri.Scheme));

        if (!filtered.Any())
        {
            throw new InvalidOperationException("no endpoints found for the endpoint url " + endpointUrl);
        }

        // An exact match on both policy and mode wins outright.
        var matching = filtered.FirstOrDefault(e => e.SecurityPolicyUri == requestedPolicyUri && e.SecurityMode == requestedSecurityMode);
        if (matching is not null)
        {
            return BuildOpcUaEndpoint(matching);
        }

        // The fallback takes the same mode with the highest SecurityLevel first, then any stronger
        // mode, strongest first. Example: asking for Sign when only None and SignAndEncrypt exist
        // selects SignAndEncrypt.
        matching = filtered.Where(e => e.SecurityMode == requestedSecurityMode).OrderByDescending(e => e.SecurityLevel).FirstOrDefault()
            ?? filtered.Where(e => e.SecurityMode >= requestedSecurityMode).OrderByDescending(e => e.SecurityMode).ThenByDescending(e => e.SecurityLevel).FirstOrDefault();

        if (matching is null)
        {
            throw new InvalidOperationException("no endpoints found with the requested security mode for the endpoint url " + endpointUrl);
        }

        return BuildOpcUaEndpoint(matching);
    }

    private static OpcUaEndpoint BuildOpcUaEndpoint(EndpointDescription endpointDescription) => new() { EndpointDescription = endpointDescription };
}

internal class OpcUaEndpoint
{
    public EndpointDescription EndpointDescription { get; set; }
}
