// Stand-in for the OPC UA client stack (Opc.Ua.Configuration): the application instance and its certificate.
namespace Opc.Ua.Configuration
{
    using System.Security.Cryptography;
    using System.Security.Cryptography.X509Certificates;

    public class ApplicationInstance
    {
        public string ApplicationName { get; set; }

        public ApplicationType ApplicationType { get; set; }

        public ApplicationConfiguration ApplicationConfiguration { get; set; }

        /// <summary>
        /// Loads the application certificate from its store folder, creating a self-signed one there when none is found.
        /// </summary>
        public Task<bool> CheckApplicationInstanceCertificate(bool silent, ushort minimumKeySize)
        {
            var identifier = this.ApplicationConfiguration.SecurityConfiguration.ApplicationCertificate;
            var path = Path.Combine(identifier.StorePath, identifier.SubjectName + ".pfx");
            if (!File.Exists(path))
            {
                Directory.CreateDirectory(identifier.StorePath);
                File.WriteAllBytes(path, CreateSelfSigned(identifier.SubjectName, minimumKeySize).Export(X509ContentType.Pfx));
            }

            identifier.Certificate = X509CertificateLoader.LoadPkcs12FromFile(path, null);
            return Task.FromResult(true);
        }

        internal static X509Certificate2 CreateSelfSigned(string subjectName, int keySize)
        {
            using var rsa = RSA.Create(keySize);
            var request = new CertificateRequest("CN=" + subjectName, rsa, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
            return request.CreateSelfSigned(DateTimeOffset.UtcNow.AddDays(-1), DateTimeOffset.UtcNow.AddYears(1));
        }
    }
}
