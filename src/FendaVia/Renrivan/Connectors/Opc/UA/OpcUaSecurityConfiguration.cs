/*
 * Defines the OPC UA security mode and security policy choices as data-contract enums in the OPC
 * UA XML namespace, with each member taking its localized display name from OpcUaResources, and
 * publishes the real-time acquisition feature name as a constant.
 */
using System.Runtime.Serialization;

namespace FendaVia.Renrivan.Connectors.Opc.UA
{
    /// <summary>
    /// DataContract serialization writes these members by name, so renaming one changes the
    /// serialized form even if its number stays the same.
    /// </summary>
    [DataContract( Namespace = OpcUaConstants.OpcUaXmlNamespace )]
    [LocalizableDisplayName( typeof( OpcUaResources ), nameof( OpcUaResources.OpcUaSecurityMode ) )]
    public enum OpcUaSecurityMode
    {
        /// <summary>
        /// Because Invalid is zero, an unassigned OpcUaSecurityMode field holds Invalid, not None.
        /// </summary>
        [EnumMember]
        [LocalizableEnumMemberDisplayName( typeof( OpcUaResources ), nameof( OpcUaResources.Invalid ) )]
        Invalid = 0x0,

        /// <summary>
        /// The values 0 to 3 follow the OPC UA MessageSecurityMode numbering, so a cast between the
        /// two keeps the meaning.
        /// </summary>
        [EnumMember]
        [LocalizableEnumMemberDisplayName( typeof( OpcUaResources ), nameof( OpcUaResources.None ) )]
        None = 0x1,

        [EnumMember]
        [LocalizableEnumMemberDisplayName( typeof( OpcUaResources ), nameof( OpcUaResources.Sign ) )]
        Sign = 0x2,

        [EnumMember]
        [LocalizableEnumMemberDisplayName( typeof( OpcUaResources ), nameof( OpcUaResources.SignAndEncrypt ) )]
        SignAndEncrypt = 0x3,
    }

    /// <summary>
    /// Zero here is BaseUri, so an unset policy field defaults to BaseUri, not None.
    /// </summary>
    [DataContract( Namespace = OpcUaConstants.OpcUaXmlNamespace )]
    [LocalizableDisplayName( typeof( OpcUaResources ), nameof( OpcUaResources.OpcUaSecurityPolicy ) )]
    public enum OpcUaSecurityPolicy
    {
        [EnumMember]
        [LocalizableEnumMemberDisplayName( typeof( OpcUaResources ), nameof( OpcUaResources.BaseUri ) )]
        BaseUri = 0,

        /// <summary>
        /// Reuses the None resource key of the security mode, so both enums show the same None
        /// text.
        /// </summary>
        [EnumMember]
        [LocalizableEnumMemberDisplayName( typeof( OpcUaResources ), nameof( OpcUaResources.None ) )]
        None = 1,

        [EnumMember]
        [LocalizableEnumMemberDisplayName( typeof( OpcUaResources ), nameof( OpcUaResources.Basic128Rsa15 ) )]
        Basic128Rsa15 = 2,

        [EnumMember]
        [LocalizableEnumMemberDisplayName( typeof( OpcUaResources ), nameof( OpcUaResources.Basic256 ) )]
        Basic256 = 3,

        [EnumMember]
        [LocalizableEnumMemberDisplayName( typeof( OpcUaResources ), nameof( OpcUaResources.Aes128_Sha256_RsaOaep ) )]
        Aes128_Sha256_RsaOaep = 4,

        [EnumMember]
        [LocalizableEnumMemberDisplayName( typeof( OpcUaResources ), nameof( OpcUaResources.Basic256Sha256 ) )]
        Basic256Sha256 = 5,

        [EnumMember]
        [LocalizableEnumMemberDisplayName( typeof( OpcUaResources ), nameof( OpcUaResources.Aes256_Sha256_RsaPss ) )]
        Aes256_Sha256_RsaPss = 6,

        [EnumMember]
        [LocalizableEnumMemberDisplayName( typeof( OpcUaResources ), nameof( OpcUaResources.Https ) )]
        Https = 7,
    }

    /// <summary>
    /// Provides the name of the "OpcUaSupportRealTimeAcquisition" feature.
    /// </summary>
    public static class OpcUaSupportRealTimeAcquisitionFeature
    {
        /// <summary>
        /// The name of the feature.
        /// </summary>
        public const string Name = "OpcUaSupportRealTimeAcquisition";
    }
}
