/*
 * Checks how endpoint discovery picks a server endpoint for a requested security mode and policy.
 * The simulated server is not started in the constructor, so a test can edit its endpoint list
 * before Select starts it, runs discovery once and stops it again.
 */
namespace FendaVia.Renrivan.Connectors.Opc.Tests
{
    using FendaVia.Renrivan.Connectors.Opc.UA;

    using global::Opc.Ua;
    using global::Opc.Ua.Simulation;

    using Xunit;

    public sealed class OpcUaDiscoveryServiceTests : IDisposable
    {
        /// <summary>
        /// Its endpoints stay editable until Select starts the server.
        /// </summary>
        private readonly SimulatedServer server = SimulatedServer.Load("simulated-server.json");

        public OpcUaDiscoveryServiceTests()
        {
            this.server.EndpointUrl = $"opc.tcp://127.0.0.1:48400/{Guid.NewGuid():N}";
        }

        public void Dispose() => this.server.Stop();

        /// <summary>
        /// An exact match wins; an unavailable policy, or None requested with a signing mode, falls
        /// back to Basic256Sha256 in the same mode.
        /// </summary>
        [Theory]
        [InlineData(OpcUaSecurityMode.Sign, OpcUaSecurityPolicy.Basic128Rsa15, MessageSecurityMode.Sign, SecurityPolicies.Basic128Rsa15)]
        [InlineData(OpcUaSecurityMode.Sign, OpcUaSecurityPolicy.Aes256_Sha256_RsaPss, MessageSecurityMode.Sign, SecurityPolicies.Basic256Sha256)]
        [InlineData(OpcUaSecurityMode.SignAndEncrypt, OpcUaSecurityPolicy.None, MessageSecurityMode.SignAndEncrypt, SecurityPolicies.Basic256Sha256)]
        public void TheEndpointMatchesModeAndPolicyElseTheBestOfTheSameMode(OpcUaSecurityMode mode, OpcUaSecurityPolicy policy, MessageSecurityMode expectedMode, string expectedPolicy)
        {
            var endpoint = this.Select(mode, policy);

            Assert.Equal((expectedMode, expectedPolicy), (endpoint.SecurityMode, endpoint.SecurityPolicyUri));
        }

        [Fact]
        public void AStrongerModeIsTakenWhenTheModeIsMissingButNeverAWeakerOne()
        {
            // With no Sign endpoint left, a Sign request moves up to SignAndEncrypt.
            this.server.Endpoints.RemoveAll(e => e.SecurityMode == MessageSecurityMode.Sign);

            Assert.Equal(MessageSecurityMode.SignAndEncrypt, this.Select(OpcUaSecurityMode.Sign, OpcUaSecurityPolicy.Basic256Sha256).SecurityMode);

            // With neither signing mode left, discovery throws instead of dropping to an unsecured
            // endpoint.
            this.server.Endpoints.RemoveAll(e => e.SecurityMode == MessageSecurityMode.SignAndEncrypt);
            Assert.Throws<InvalidOperationException>(() => this.Select(OpcUaSecurityMode.Sign, OpcUaSecurityPolicy.Basic256Sha256));
        }

        private EndpointDescription Select(OpcUaSecurityMode mode, OpcUaSecurityPolicy policy)
        {
            this.server.Start();
            try
            {
                // A default ApplicationConfiguration is enough for discovery; only the chosen
                // EndpointDescription is checked.
                return new OpcUaDiscoveryService().SelectEndpoint(new ApplicationConfiguration(), this.server.EndpointUrl, mode, policy).EndpointDescription;
            }
            finally
            {
                this.server.Stop();
            }
        }
    }
}
