/*
 * Maps the connector's own security mode and security policy enums onto the OPC UA stack's
 * MessageSecurityMode values and security policy URI strings. Unlisted values fall back: an
 * unknown mode becomes Invalid, and an unknown policy becomes the None policy URI.
 */
using Opc.Ua;

namespace FendaVia.Renrivan.Connectors.Opc.UA;

internal static class OpcUaSecurityExtensions
{
    internal static MessageSecurityMode GetMessageSecurityMode(this OpcUaSecurityMode securityMode) =>
        securityMode switch
        {
            OpcUaSecurityMode.None => MessageSecurityMode.None,
            OpcUaSecurityMode.Sign => MessageSecurityMode.Sign,
            OpcUaSecurityMode.SignAndEncrypt => MessageSecurityMode.SignAndEncrypt,
            _ => MessageSecurityMode.Invalid
        };

    internal static string GetSecurityPolicyUri(this OpcUaSecurityPolicy securityPolicy) =>
        securityPolicy switch
        {
            OpcUaSecurityPolicy.BaseUri => SecurityPolicies.BaseUri,
            OpcUaSecurityPolicy.Basic128Rsa15 => SecurityPolicies.Basic128Rsa15,
            OpcUaSecurityPolicy.Basic256 => SecurityPolicies.Basic256,
            OpcUaSecurityPolicy.Basic256Sha256 => SecurityPolicies.Basic256Sha256,
            OpcUaSecurityPolicy.Https => SecurityPolicies.Https,
            OpcUaSecurityPolicy.Aes128_Sha256_RsaOaep => SecurityPolicies.Aes128_Sha256_RsaOaep,
            OpcUaSecurityPolicy.Aes256_Sha256_RsaPss => SecurityPolicies.Aes256_Sha256_RsaPss,
            _ => SecurityPolicies.None,
        };
}
