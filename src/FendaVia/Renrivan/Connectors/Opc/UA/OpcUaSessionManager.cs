/*
 * Caches OPC UA client sessions in a concurrent dictionary and builds a new one on a cache miss or
 * when the cached one has dropped. GetSessionAsync looks up the key and calls CreateSession when
 * needed. CreateSession first builds and validates an ApplicationConfiguration, then selects an
 * endpoint through the discovery service and picks an anonymous or login identity. Finally it
 * initializes an OpcUaSession with the shared browser, logger and ignored nodes. The browser,
 * discovery service, logger and settings are injected once and shared by every session the manager
 * creates.
 */
namespace FendaVia.Renrivan.Connectors.Opc.UA
{
    using System;
    using System.Collections.Concurrent;
    using System.Net;
    using System.Threading.Tasks;

    using global::Opc.Ua;
    using global::Opc.Ua.Client;
    using global::Opc.Ua.Configuration;
    using Microsoft.Extensions.Logging;
    using Microsoft.Extensions.Options;

    /// <summary>
    /// Keeps one session per endpoint URL, security mode, policy and credentials, replacing it when
    /// disconnected; failures are logged and turn into the null session rather than an exception.
    /// </summary>
    internal class OpcUaSessionManager : IOpcUaSessionManager
    {
        private readonly OpcUaSettings opcUaSettings;
        /// <summary>
        /// The key includes the password, so a different password for the same login yields a
        /// separate cached session rather than reusing the existing one.
        /// </summary>
        private readonly ConcurrentDictionary<(string EndpointUrl, OpcUaSecurityMode SecurityMode, OpcUaSecurityPolicy SecurityPolicy, string Login, string Password), IOpcUaSession> currentSessions = new ();
        private readonly IOpcUaSessionBrowser opcUaSessionBrowser;
        private readonly IOpcUaDiscoveryService opcUaDiscoveryService;
        private readonly ILogger<OpcUaSessionManager> logger;

        public OpcUaSessionManager(IOpcUaSessionBrowser opcUaSessionBrowser, IOpcUaDiscoveryService opcUaDiscoveryService, ILogger<OpcUaSessionManager> logger, IOptions<OpcUaSettings> settings)
        {
            this.opcUaSettings = settings.Value;
            this.opcUaSessionBrowser = opcUaSessionBrowser;
            this.opcUaDiscoveryService = opcUaDiscoveryService;
            this.logger = logger;
        }

        public async Task<IOpcUaSession> GetSessionAsync(string endpointUrl, OpcUaSecurityMode securityMode, OpcUaSecurityPolicy securityPolicy, string login = null, string password = null)
        {
            try
            {
                // A session is reused only for the same security settings and credentials.
                var key = (endpointUrl, securityMode, securityPolicy, login, password);
                // On a miss TryGetValue leaves session null, which the next check relies on.
                this.currentSessions.TryGetValue(key, out var session);

                if (session == null)
                {
                    session = await CreateSession(endpointUrl, securityMode, securityPolicy, login, password);
                    // A concurrent caller for the same key may have cached its session first: that
                    // one is used and the session built here is closed.
                    if (!this.currentSessions.TryAdd(key, session))
                    {
                        session.Close();
                        session = this.currentSessions[key];
                    }
                }

                // A cached session that dropped is closed before being replaced so its resources
                // are released; the new one replaces the entry unless a concurrent caller replaced
                // it first, in which case that one is used and the new one closed.
                if (!session.Connected)
                {
                    session.Close();
                    var replacement = await CreateSession(endpointUrl, securityMode, securityPolicy, login, password);
                    if (!this.currentSessions.TryUpdate(key, replacement, session))
                    {
                        replacement.Close();
                        replacement = this.currentSessions[key];
                    }

                    session = replacement;
                }

                return session;
            }
            catch (Exception exception)
            {
                // This one handler covers lookup, configuration, certificate checks, endpoint
                // selection and session initialization, so these failures differ only in the
                // logged exception.
                this.logger.LogCritical(exception, "an exception occurs when trying to create opc ua session");
            }

            return OpcUaSession.NullSession;
        }

        private async Task<IOpcUaSession> CreateSession(string endpointUrl, OpcUaSecurityMode securityMode, OpcUaSecurityPolicy securityPolicy, string login = null, string password = null)
        {
            // The configuration is rebuilt and validated for every new session. Apart from the
            // settings, only the security mode changes it.
            var config = await this.GetApplicationConfiguration(securityMode);

            var endpoint = this.opcUaDiscoveryService.SelectEndpoint(config, endpointUrl, securityMode, securityPolicy);
            // A null or empty login selects an anonymous identity and the password is then
            // ignored. Otherwise login and password form a user name identity.
            IUserIdentity identity = string.IsNullOrEmpty(login) ? new UserIdentity(new AnonymousIdentityToken()) : new UserIdentity(login, password);

            // A missing IgnoredNodes setting becomes an empty array, so a session is never given
            // null.
            OpcUaSession session = new OpcUaSession(this.opcUaSessionBrowser, this.logger, this.opcUaSettings.IgnoredNodes ?? Array.Empty<string>());
            // 60000 matches the DefaultSessionTimeout set in the configuration below.
            await session.InitializeAsync(config, endpoint.EndpointDescription, identity, 60000);

            return session;
        }

        private async Task<ApplicationConfiguration> GetApplicationConfiguration(OpcUaSecurityMode securityMode)
        {
            // ApplicationUri joins the host name and the application name; for example, host PC1
            // and name Client give urn:PC1:Client. All certificate stores are directory stores
            // whose paths come from settings. OperationTimeout is 15000 ms.
            var applicationConfiguration = new ApplicationConfiguration
            {
                ApplicationName = this.opcUaSettings.OpcUaCertificates.ApplicationName,
                ApplicationUri = $"urn:{Dns.GetHostName()}:{this.opcUaSettings.OpcUaCertificates.ApplicationName}",
                ApplicationType = ApplicationType.Client,
                SecurityConfiguration = new SecurityConfiguration
                {
                    ApplicationCertificate = new CertificateIdentifier
                    {
                        StoreType = "Directory",
                        StorePath = this.opcUaSettings.OpcUaCertificates.ApplicationCertificatePath,
                        SubjectName = this.opcUaSettings.OpcUaCertificates.ApplicationName
                    },
                    TrustedIssuerCertificates = new CertificateTrustList { StoreType = "Directory", StorePath = this.opcUaSettings.OpcUaCertificates.TrustedIssuerCertificatesPath },
                    TrustedPeerCertificates = new CertificateTrustList { StoreType = "Directory", StorePath = this.opcUaSettings.OpcUaCertificates.TrustedPeerCertificatesPath },
                    RejectedCertificateStore = new CertificateTrustList { StoreType = "Directory", StorePath = this.opcUaSettings.OpcUaCertificates.RejectedCertificateStorePath },
                    AutoAcceptUntrustedCertificates = this.opcUaSettings.OpcUaCertificates.AutoAcceptUntrustedCertificates,
                },
                TransportQuotas = new TransportQuotas { OperationTimeout = 15000 },
                ClientConfiguration = new ClientConfiguration { DefaultSessionTimeout = 60000 },
            };

            await applicationConfiguration.Validate(ApplicationType.Client);

            if (applicationConfiguration.SecurityConfiguration.AutoAcceptUntrustedCertificates)
            {
                applicationConfiguration.CertificateValidator.CertificateValidation += (s, e) =>
                {
                    // Only the BadCertificateUntrusted error is accepted. Any other validation
                    // error, such as an expired certificate, still leaves the certificate
                    // rejected.
                    e.Accept = e.Error.StatusCode == StatusCodes.BadCertificateUntrusted;
                };
            }

            // The application certificate is checked only for secured modes; with
            // OpcUaSecurityMode.None this step is skipped.
            if (securityMode != OpcUaSecurityMode.None)
            {
                var application = new ApplicationInstance
                {
                    ApplicationName = applicationConfiguration.ApplicationName,
                    ApplicationType = ApplicationType.Client,
                    ApplicationConfiguration = applicationConfiguration
                };

                // false makes the check non-silent, and 2048 is the minimum key size in bits
                // required of the application certificate.
                await application.CheckApplicationInstanceCertificate(false, 2048);
            }

            return applicationConfiguration;
        }
    }
}
