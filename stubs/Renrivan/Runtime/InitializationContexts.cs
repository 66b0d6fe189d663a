// Stand-in for the Renrivan platform: the contexts in which a plug-in registers its types and services.
namespace FendaVia.Renrivan.Runtime
{
    using FendaVia.Renrivan.Execution;
    using Microsoft.Extensions.Configuration;
    using Microsoft.Extensions.DependencyInjection;

    /// <summary>
    /// Holds the services and the object types that a plug-in registers, and builds the application from them.
    /// </summary>
    public abstract class InitializationContextBase
    {
        private readonly List<Type> objectTypes = new List<Type>();

        protected InitializationContextBase()
        {
            this.Services.AddLogging();
        }

        public IServiceCollection Services { get; } = new ServiceCollection();

        /// <summary>
        /// Gets the types the platform may create, persist and show.
        /// </summary>
        public IReadOnlyList<Type> ObjectTypes => this.objectTypes;

        public void RegisterObject<T>()
        {
            this.objectTypes.Add(typeof(T));
        }

        public IExecutionApplication CreateApplication()
        {
            return new ExecutionApplication(this.Services.BuildServiceProvider());
        }
    }

    /// <summary>
    /// The configuration of an entity application: its services are shared by the whole application.
    /// </summary>
    public abstract class EntityApplicationConfigurationBase : InitializationContextBase
    {
        public void RegisterService<TService, TImplementation>()
            where TService : class
            where TImplementation : class, TService
        {
            this.Services.AddSingleton<TService, TImplementation>();
        }

        public void RegisterService<TService>(TService instance)
            where TService : class
        {
            this.Services.AddSingleton(instance);
        }
    }

    /// <summary>
    /// The initialization of one module of an entity application.
    /// </summary>
    public class EntityApplicationModuleInitializationContext : EntityApplicationConfigurationBase
    {
    }

    /// <summary>
    /// The initialization of the runtime, with the configuration that holds its feature flags.
    /// </summary>
    public class RuntimeInitializationContext : InitializationContextBase
    {
        public RuntimeInitializationContext(IConfiguration configuration)
        {
            this.Configuration = configuration;
        }

        public IConfiguration Configuration { get; }
    }

    public static class ConfigurationExtensions
    {
        /// <summary>
        /// Reads the feature flag <c>Features:{name}</c>; a missing flag is off.
        /// </summary>
        public static bool IsFeatureEnabled(this IConfiguration configuration, string name)
        {
            return bool.TryParse(configuration[$"Features:{name}"], out var enabled) && enabled;
        }
    }

    public static class DelegateConfigurableOptions
    {
        /// <summary>
        /// Options whose value is a new <typeparamref name="T"/> filled in by <paramref name="configure"/>.
        /// </summary>
        public static Microsoft.Extensions.Options.IOptions<T> From<T>(Action<T> configure)
            where T : class, new()
        {
            var value = new T();
            configure(value);
            return Microsoft.Extensions.Options.Options.Create(value);
        }
    }
}
