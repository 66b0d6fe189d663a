/*
 * Plain settings for the OPC UA client's application identity and certificate store paths, plus a
 * flag for auto-accepting untrusted certificates.
 */
namespace FendaVia.Renrivan.Connectors.Opc.UA;

public class OpcUaCertificatesSettings
{
    public string ApplicationName { get; set; }

    public string ApplicationCertificatePath { get; set; }

    public string TrustedIssuerCertificatesPath { get; set; }

    public string TrustedPeerCertificatesPath { get; set; }
    public string RejectedCertificateStorePath { get; set; }

    public bool AutoAcceptUntrustedCertificates { get; set; }
}
