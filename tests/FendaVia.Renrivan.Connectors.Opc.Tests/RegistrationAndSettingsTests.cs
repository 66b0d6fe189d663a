/*
 * Checks how the HDA and UA connectors register with the runtime and entity-application contexts,
 * how their settings are validated and where their display names come from. Registration is
 * compared as an exact ordered list of object types, with the data-access provider appended only
 * when the real-time feature is on. Service lifetimes are checked by resolving each service twice
 * and comparing the instances.
 */
namespace FendaVia.Renrivan.Connectors.Opc.Tests
{
    using System.ComponentModel;
    using System.Reflection;

    using FendaVia.Renrivan.Connectors.Opc.HDA;
    using FendaVia.Renrivan.Connectors.Opc.HDA.Renrivan;
    using FendaVia.Renrivan.Connectors.Opc.UA;
    using FendaVia.Renrivan.DataAnnotations;
    using FendaVia.Renrivan.Runtime;

    using Xunit;

    public class RegistrationAndSettingsTests
    {
        /// <summary>
        /// Order matters: Assert.Equal compares sequences element by element, so this list must
        /// match the registration order.
        /// </summary>
        private static readonly Type[] ConnectorTypes =
        [
            typeof(OpcHdaConnector), typeof(OpcHdaConnectorSource), typeof(OpcHdaRenrivanServiceDataProvider),
            typeof(OpcUaConnector), typeof(OpcUaConnectorDisplayNameSource), typeof(OpcUaConnectorNodeIdSource), typeof(OpcUaHistoryDataProvider),
        ];

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void TheRuntimeRegistersTheRealTimeProviderOnlyWithTheFeature(bool enabled)
        {
            // Both connectors are registered on one context, so ObjectTypes should hold the HDA
            // types followed by the UA types.
            var platform = new Platform(enabled, c =>
            {
                c.RegisterOpcHdaConnector();
                c.RegisterOpcUaConnector(_ => { });
            });

            // The data-access provider type is appended at the end only when the feature is
            // enabled.
            Assert.Equal(ConnectorTypes.Concat(enabled ? [typeof(OpcUaDataAccessDataProvider)] : []), platform.Context.ObjectTypes);
            // The session manager resolves to one shared instance, while each resolution of the
            // acquisition service provider yields a new one.
            Assert.Same(platform.Application.GetService<IOpcUaSessionManager>(), platform.Application.GetService<IOpcUaSessionManager>());
            Assert.NotSame(platform.Application.GetService<IAcquisitionServiceProvider>(), platform.Application.GetService<IAcquisitionServiceProvider>());
        }

        [Fact]
        public void TheEntityApplicationContextsRegisterTheSameConnectorTypes()
        {
            var module = new EntityApplicationModuleInitializationContext();
            module.RegisterOpcHdaConnector();
            module.RegisterOpcUaConnector(_ => { });
            // Declared with the base type, so the registration calls bind to the extension
            // overloads for EntityApplicationConfigurationBase.
            EntityApplicationConfigurationBase configuration = new EntityApplicationModuleInitializationContext();
            configuration.RegisterOpcHdaConnector();
            configuration.RegisterOpcUaConnector(_ => { });

            // Neither entity context sets the feature, so neither lists the data-access provider.
            Assert.Equal(ConnectorTypes, module.ObjectTypes);
            Assert.Equal(ConnectorTypes, configuration.ObjectTypes);
            Assert.NotNull(configuration.CreateApplication().GetService<IOpcUaSessionManager>());
            Assert.NotNull(module.CreateApplication().GetService<IAcquisitionServiceProvider>());
        }

        [Fact]
        public void InvalidSettingsFailWithTheirMessages()
        {
            // A zero OpenTimeout and the host name "acquisition-server" each produce one error.
            var provider = new OpcHdaRenrivanServiceDataProvider { OpenTimeout = TimeSpan.Zero, ServiceAddress = "acquisition-server", ServicePort = 8735 };

            var errors = SettingsValidator.Validate(provider).Select(r => (r.MemberNames.Single(), r.ErrorMessage)).ToList();

            Assert.Equal(2, errors.Count);
            Assert.Contains((nameof(provider.OpenTimeout), "The open timeout must be configured."), errors);
            // Only the member is checked for the address error; its message text is not fixed
            // here.
            Assert.Contains(errors, e => e.Item1 == nameof(provider.ServiceAddress));
            // With only an IP address set, the default settings pass validation.
            Assert.Empty(SettingsValidator.Validate(new OpcHdaRenrivanServiceDataProvider { ServiceAddress = "127.0.0.1" }));
            // A source without a connector fails on DataConnectorReference for both the UA and HDA
            // source types.
            Assert.Contains(SettingsValidator.Validate(new OpcUaConnectorNodeIdSource { Tag = "i=85" }), r => r.MemberNames.Single() == "DataConnectorReference");
            Assert.Contains(SettingsValidator.Validate(new OpcHdaConnectorSource { Tag = "A" }), r => r.MemberNames.Single() == "DataConnectorReference");
        }

        [Fact]
        public void DisplayNamesComeFromTheResources()
        {
            // The display names are read from attributes backed by resources; the expected texts
            // mix French and English exactly as asserted.
            Assert.Equal("Connecteur OPC UA", typeof(OpcUaConnector).GetCustomAttribute<DisplayNameAttribute>().DisplayName);
            Assert.Equal("Signature et cryptage", typeof(OpcUaSecurityMode).GetField(nameof(OpcUaSecurityMode.SignAndEncrypt)).GetCustomAttribute<DisplayNameAttribute>().DisplayName);
            Assert.Equal("Basic256", typeof(OpcUaSecurityPolicy).GetField(nameof(OpcUaSecurityPolicy.Basic256)).GetCustomAttribute<DisplayNameAttribute>().DisplayName);
            Assert.Equal("OPC DAHDA Data Connector", typeof(OpcHdaConnector).GetCustomAttribute<DisplayNameAttribute>().DisplayName);
            Assert.Equal("Etiquette OPC", typeof(OpcHdaConnectorSource).GetProperty("Tag").GetCustomAttribute<DisplayNameAttribute>().DisplayName);
        }
    }
}
