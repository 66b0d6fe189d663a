// Stand-in for the Renrivan platform: the running application that resolves services for connectors.
namespace FendaVia.Renrivan.Execution
{
    using Microsoft.Extensions.DependencyInjection;

    /// <summary>
    /// The application a connector runs in.
    /// </summary>
    public interface IExecutionApplication
    {
        object GetService(Type serviceType);

        T GetService<T>();
    }

    /// <summary>
    /// An execution application over the service provider built from what was registered.
    /// </summary>
    public class ExecutionApplication : IExecutionApplication
    {
        private readonly System.IServiceProvider services;

        public ExecutionApplication(System.IServiceProvider services)
        {
            this.services = services;
        }

        public object GetService(Type serviceType)
        {
            return this.services.GetService(serviceType);
        }

        public T GetService<T>()
        {
            return this.services.GetService<T>();
        }
    }
}
