/*
 * Declares an asynchronous way to get an IOpcUaSession for an endpoint URL and security settings,
 * with a login and password that default to null.
 */
using System.Threading.Tasks;

namespace FendaVia.Renrivan.Connectors.Opc.UA
{
    /// <summary>
    /// Interface de connexion OPC UA
    /// </summary>
    public interface IOpcUaSessionManager
    {
        Task<IOpcUaSession> GetSessionAsync( string endpointUrl, OpcUaSecurityMode securityMode, OpcUaSecurityPolicy securityPolicy, string login = null, string password = null );
    }
}
