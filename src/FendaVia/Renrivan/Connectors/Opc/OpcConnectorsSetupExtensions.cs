/*
 * Extension methods that register the OPC HDA and OPC UA connector types with three kinds of
 * startup context. Each HDA overload registers an acquisition service provider, then the HDA
 * connector, source and data provider types. Each UA overload turns the caller's settings delegate
 * into IOptions<OpcUaSettings> and registers the session manager, browser and discovery services.
 * It then registers the UA connector, both source kinds and the history data provider. For
 * RuntimeInitializationContext, services go straight into the dependency-injection service
 * collection rather than through RegisterService.
 */
using System.Diagnostics.CodeAnalysis;
using FendaVia.Renrivan.Connectors.Opc.HDA;
using FendaVia.Renrivan.Connectors.Opc.HDA.Renrivan;
using FendaVia.Renrivan.Connectors.Opc.UA;
using FendaVia.Renrivan.Runtime;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Options;

namespace FendaVia.Renrivan.Connectors.Opc;

[ExcludeFromCodeCoverage]
public static class OpcConnectorsSetupExtensions
{
    public static void RegisterOpcHdaConnector(this EntityApplicationConfigurationBase context)
    {
        context.RegisterService<IAcquisitionServiceProvider, AcquisitionServiceProvider>();
        context.RegisterObject<OpcHdaConnector>();
        context.RegisterObject<OpcHdaConnectorSource>();
        context.RegisterObject<OpcHdaRenrivanServiceDataProvider>();
    }

    public static void RegisterOpcUaConnector(this EntityApplicationConfigurationBase context, Action<OpcUaSettings> options)
    {
        // The caller's settings delegate is exposed as IOptions<OpcUaSettings> through
        // DelegateConfigurableOptions.From.
        context.RegisterService<IOptions<OpcUaSettings>>(DelegateConfigurableOptions.From(options));
        context.RegisterService<IOpcUaSessionManager, OpcUaSessionManager>();
        context.RegisterService<IOpcUaSessionBrowser, OpcUaSessionBrowser>();
        context.RegisterService<IOpcUaDiscoveryService, OpcUaDiscoveryService>();
        context.RegisterObject<OpcUaConnector>();
        context.RegisterObject<OpcUaConnectorDisplayNameSource>();
        context.RegisterObject<OpcUaConnectorNodeIdSource>();
        context.RegisterObject<OpcUaHistoryDataProvider>();
    }

    public static void RegisterOpcUaConnector(this RuntimeInitializationContext context, Action<OpcUaSettings> options)
    {
        // On the runtime context the settings and the three session services are singletons, so
        // one session manager, browser and discovery service is shared per service provider.
        context.Services.AddSingleton<IOptions<OpcUaSettings>>(DelegateConfigurableOptions.From(options));
        context.Services.AddSingleton<IOpcUaSessionManager, OpcUaSessionManager>();
        context.Services.AddSingleton<IOpcUaSessionBrowser, OpcUaSessionBrowser>();
        context.Services.AddSingleton<IOpcUaDiscoveryService, OpcUaDiscoveryService>();
        context.RegisterObject<OpcUaConnector>();
        context.RegisterObject<OpcUaConnectorDisplayNameSource>();
        context.RegisterObject<OpcUaConnectorNodeIdSource>();
        context.RegisterObject<OpcUaHistoryDataProvider>();

        // Only this runtime overload can add the real-time data-access provider, and only when the
        // OpcUaSupportRealTimeAcquisitionFeature flag is enabled in configuration; the
        // entity-context overloads never register it.
        if (context.Configuration.IsFeatureEnabled(OpcUaSupportRealTimeAcquisitionFeature.Name))
        {
            context.RegisterObject<OpcUaDataAccessDataProvider>();
        }
    }

    public static void RegisterOpcHdaConnector(this EntityApplicationModuleInitializationContext context)
    {
        context.RegisterService<IAcquisitionServiceProvider, AcquisitionServiceProvider>();
        context.RegisterObject<OpcHdaConnector>();
        context.RegisterObject<OpcHdaConnectorSource>();
        context.RegisterObject<OpcHdaRenrivanServiceDataProvider>();
    }

    public static void RegisterOpcHdaConnector(this RuntimeInitializationContext context)
    {
        // Unlike the runtime UA services, the acquisition service provider is transient here, so
        // each resolution gets a new instance.
        context.Services.AddTransient<IAcquisitionServiceProvider, AcquisitionServiceProvider>();
        context.RegisterObject<OpcHdaConnector>();
        context.RegisterObject<OpcHdaConnectorSource>();
        context.RegisterObject<OpcHdaRenrivanServiceDataProvider>();
    }

    public static void RegisterOpcUaConnector(this EntityApplicationModuleInitializationContext context, Action<OpcUaSettings> options)
    {
        context.RegisterService<IOptions<OpcUaSettings>>(DelegateConfigurableOptions.From(options));
        context.RegisterService<IOpcUaSessionManager, OpcUaSessionManager>();
        context.RegisterService<IOpcUaSessionBrowser, OpcUaSessionBrowser>();
        context.RegisterService<IOpcUaDiscoveryService, OpcUaDiscoveryService>();
        context.RegisterObject<OpcUaConnector>();
        context.RegisterObject<OpcUaConnectorDisplayNameSource>();
        context.RegisterObject<OpcUaConnectorNodeIdSource>();
        context.RegisterObject<OpcUaHistoryDataProvider>();
    }

}
