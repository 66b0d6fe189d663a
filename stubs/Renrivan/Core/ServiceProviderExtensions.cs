// Stand-in for the Renrivan platform: typed service resolution.
namespace FendaVia.Renrivan.Core
{
    public static class ServiceProviderExtensions
    {
        /// <summary>
        /// Gets the service of type <typeparamref name="T"/>, or <c>null</c> when none is registered.
        /// </summary>
        public static T GetService<T>(this System.IServiceProvider provider)
        {
            return (T)provider.GetService(typeof(T));
        }
    }
}
