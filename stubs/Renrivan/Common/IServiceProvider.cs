// Stand-in for the Renrivan platform: the platform's own service provider contract.
namespace FendaVia.Renrivan.Common
{
    /// <summary>
    /// Resolves services without throwing when none is registered.
    /// </summary>
    public interface IServiceProvider
    {
        /// <summary>
        /// Tries to get the specified service.
        /// </summary>
        /// <param name="serviceType">The type of the service.</param>
        /// <returns>The service, or <c>null</c> if none is available.</returns>
        object TryGetService(Type serviceType);
    }
}
