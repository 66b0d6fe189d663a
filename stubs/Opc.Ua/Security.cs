// Stand-in for the OPC UA client stack (Opc.Ua): endpoints, identities, the application configuration,
// certificate validation and discovery.
namespace Opc.Ua
{
    using System.Security.Cryptography.X509Certificates;
    using Opc.Ua.Simulation;

    public enum MessageSecurityMode
    {
        Invalid = 0,
        None = 1,
        Sign = 2,
        SignAndEncrypt = 3,
    }

    /// <summary>
    /// The standard security policy URIs.
    /// </summary>
    public static class SecurityPolicies
    {
        public const string BaseUri = "http://opcfoundation.org/UA/SecurityPolicy#";
        public const string None = BaseUri + "None";
        public const string Basic128Rsa15 = BaseUri + "Basic128Rsa15";
        public const string Basic256 = BaseUri + "Basic256";
        public const string Basic256Sha256 = BaseUri + "Basic256Sha256";
        public const string Https = BaseUri + "Https";
        public const string Aes128_Sha256_RsaOaep = BaseUri + "Aes128_Sha256_RsaOaep";
        public const string Aes256_Sha256_RsaPss = BaseUri + "Aes256_Sha256_RsaPss";
    }

    public class EndpointDescription
    {
        public string EndpointUrl { get; set; }

        public MessageSecurityMode SecurityMode { get; set; }

        public string SecurityPolicyUri { get; set; }

        public byte SecurityLevel { get; set; }
    }

    public class EndpointDescriptionCollection : List<EndpointDescription>
    {
    }

    public class ConfiguredEndpointCollection
    {
    }

    public class ConfiguredEndpoint
    {
        /// <summary>
        /// The collection argument is ignored in this stub, unlike the library, where the endpoint
        /// keeps it as its Collection; only the description is stored.
        /// </summary>
        public ConfiguredEndpoint(ConfiguredEndpointCollection collection, EndpointDescription description)
        {
            this.Description = description;
        }

        public EndpointDescription Description { get; }
    }

    /// <summary>
    /// Who opens a session: anonymous when <see cref="UserName"/> is null.
    /// </summary>
    public interface IUserIdentity
    {
        string UserName { get; }

        string Password { get; }
    }

    public class AnonymousIdentityToken
    {
    }

    public class UserIdentity : IUserIdentity
    {
        /// <summary>
        /// The token is ignored in this stub, so UserName and Password stay null, and that null is
        /// the only sign of an anonymous identity; the library keeps the token and reports an
        /// anonymous token type.
        /// </summary>
        public UserIdentity(AnonymousIdentityToken token)
        {
        }

        public UserIdentity(string userName, string password)
        {
            this.UserName = userName;
            this.Password = password;
        }

        public string UserName { get; }

        public string Password { get; }
    }

    public enum ApplicationType
    {
        Client = 1,
    }

    public class ApplicationConfiguration
    {
        public string ApplicationName { get; set; }

        public string ApplicationUri { get; set; }

        public ApplicationType ApplicationType { get; set; }

        public SecurityConfiguration SecurityConfiguration { get; set; }

        public TransportQuotas TransportQuotas { get; set; }

        public ClientConfiguration ClientConfiguration { get; set; }

        /// <summary>
        /// Gets the validator of peer certificates, prepared by <see cref="Validate"/>.
        /// </summary>
        public CertificateValidator CertificateValidator { get; private set; }

        public Task Validate(ApplicationType applicationType)
        {
            if (string.IsNullOrEmpty(this.ApplicationName) || this.SecurityConfiguration is null)
            {
                throw new ServiceResultException(StatusCodes.BadConfigurationError, "The application name and security configuration must be set.");
            }

            this.CertificateValidator = new CertificateValidator(this.SecurityConfiguration);
            return Task.CompletedTask;
        }
    }

    public class SecurityConfiguration
    {
        public CertificateIdentifier ApplicationCertificate { get; set; }

        public CertificateTrustList TrustedIssuerCertificates { get; set; }

        public CertificateTrustList TrustedPeerCertificates { get; set; }

        public CertificateTrustList RejectedCertificateStore { get; set; }

        public bool AutoAcceptUntrustedCertificates { get; set; }
    }

    public class CertificateIdentifier
    {
        public string StoreType { get; set; }

        public string StorePath { get; set; }

        public string SubjectName { get; set; }

        /// <summary>
        /// Gets or sets the certificate, once found or created in the store.
        /// </summary>
        public X509Certificate2 Certificate { get; set; }
    }

    /// <summary>
    /// A folder of certificates.
    /// </summary>
    public class CertificateTrustList
    {
        public string StoreType { get; set; }

        public string StorePath { get; set; }

        internal bool Contains(X509Certificate2 certificate) =>
            Directory.Exists(this.StorePath) && Directory.EnumerateFiles(this.StorePath).Any(f => X509CertificateLoader.LoadCertificateFromFile(f).Thumbprint == certificate.Thumbprint);
    }

    public class TransportQuotas
    {
        public int OperationTimeout { get; set; }
    }

    public class ClientConfiguration
    {
        public int DefaultSessionTimeout { get; set; }
    }

    public delegate void CertificateValidationEventHandler(CertificateValidator sender, CertificateValidationEventArgs e);

    public class CertificateValidationEventArgs : EventArgs
    {
        public CertificateValidationEventArgs(ServiceResult error)
        {
            this.Error = error;
        }

        public ServiceResult Error { get; }

        public bool Accept { get; set; }
    }

    /// <summary>
    /// Trusts a peer certificate found in the trusted peer folder; any other is untrusted unless a
    /// <see cref="CertificateValidation"/> handler accepts it, and a rejected one is written to the rejected folder.
    /// </summary>
    public class CertificateValidator
    {
        private readonly SecurityConfiguration configuration;

        public CertificateValidator(SecurityConfiguration configuration)
        {
            this.configuration = configuration;
        }

        public event CertificateValidationEventHandler CertificateValidation;

        /// <summary>
        /// Unlike the library's validator, this stub never checks validity dates, the issuer chain
        /// or the TrustedIssuerCertificates list, and it ignores AutoAcceptUntrustedCertificates.
        /// Only two things let a certificate through: a thumbprint match in the trusted peer
        /// folder, or a handler that sets Accept.
        /// </summary>
        public void Validate(X509Certificate2 certificate)
        {
            if (this.configuration.TrustedPeerCertificates?.Contains(certificate) == true)
            {
                return;
            }

            var e = new CertificateValidationEventArgs(new ServiceResult(StatusCodes.BadCertificateUntrusted));
            this.CertificateValidation?.Invoke(this, e);
            if (e.Accept)
            {
                return;
            }

            var rejectedPath = this.configuration.RejectedCertificateStore?.StorePath;
            if (!string.IsNullOrEmpty(rejectedPath))
            {
                Directory.CreateDirectory(rejectedPath);
                File.WriteAllBytes(Path.Combine(rejectedPath, certificate.Thumbprint + ".der"), certificate.RawData);
            }

            throw new ServiceResultException(StatusCodes.BadCertificateUntrusted, "Certificate is not trusted: " + certificate.Subject);
        }
    }

    /// <summary>
    /// Asks the server at a URL for its endpoints.
    /// </summary>
    public sealed class DiscoveryClient : IDisposable
    {
        private readonly Uri discoveryUrl;

        private DiscoveryClient(Uri discoveryUrl)
        {
            this.discoveryUrl = discoveryUrl;
        }

        public static DiscoveryClient Create(ApplicationConfiguration configuration, Uri discoveryUrl) => new DiscoveryClient(discoveryUrl);

        /// <summary>
        /// The profile URIs are ignored in this stub, unlike the library, which filters the
        /// endpoints by transport profile. Every endpoint of the server running at the URL comes
        /// back, and a URL with no server behind it throws BadNotConnected.
        /// </summary>
        public EndpointDescriptionCollection GetEndpoints(IList<string> profileUris)
        {
            return SimulatedServer.Connect(this.discoveryUrl.OriginalString).GetEndpoints();
        }

        public void Dispose()
        {
        }
    }
}
