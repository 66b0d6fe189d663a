namespace FendaVia.Renrivan.Connectors.Opc.UA {
    /// <summary>
    ///   Une classe de ressource fortement typée destinée, entre autres, à la consultation des chaînes localisées.
    /// </summary>
    // Cette classe a été générée automatiquement par la classe StronglyTypedResourceBuilder
    // à l'aide d'un outil, tel que ResGen ou Visual Studio.
    // Pour ajouter ou supprimer un membre, modifiez votre fichier .ResX, puis réexécutez ResGen
    // avec l'option /str ou régénérez votre projet VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class OpcUaResources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal OpcUaResources() {
        }
        
        /// <summary>
        ///   Retourne l'instance ResourceManager mise en cache utilisée par cette classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("FendaVia.Renrivan.Connectors.Opc.UA.OpcUaResources", typeof(OpcUaResources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Remplace la propriété CurrentUICulture du thread actuel pour toutes
        ///   les recherches de ressources à l'aide de cette classe de ressource fortement typée.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Statut de l&apos;acquisition.
        /// </summary>
        internal static string AcquireOnlyGoodStatusData {
            get {
                return ResourceManager.GetString("AcquireOnlyGoodStatusData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Aes128_Sha256_RsaOaep.
        /// </summary>
        internal static string Aes128_Sha256_RsaOaep {
            get {
                return ResourceManager.GetString("Aes128_Sha256_RsaOaep", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Aes256_Sha256_RsaPss.
        /// </summary>
        internal static string Aes256_Sha256_RsaPss {
            get {
                return ResourceManager.GetString("Aes256_Sha256_RsaPss", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à BaseUri.
        /// </summary>
        internal static string BaseUri {
            get {
                return ResourceManager.GetString("BaseUri", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Basic128Rsa15.
        /// </summary>
        internal static string Basic128Rsa15 {
            get {
                return ResourceManager.GetString("Basic128Rsa15", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Basic256.
        /// </summary>
        internal static string Basic256 {
            get {
                return ResourceManager.GetString("Basic256", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Basic256Sha256.
        /// </summary>
        internal static string Basic256Sha256 {
            get {
                return ResourceManager.GetString("Basic256Sha256", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à EndpointUrl.
        /// </summary>
        internal static string EndpointUrl {
            get {
                return ResourceManager.GetString("EndpointUrl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Https.
        /// </summary>
        internal static string Https {
            get {
                return ResourceManager.GetString("Https", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Invalide.
        /// </summary>
        internal static string Invalid {
            get {
                return ResourceManager.GetString("Invalid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Identifiant.
        /// </summary>
        internal static string Login {
            get {
                return ResourceManager.GetString("Login", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nombre maximum de sondes par requête.
        /// </summary>
        internal static string MaximumNumberOfTimeSeriesInRequest {
            get {
                return ResourceManager.GetString("MaximumNumberOfTimeSeriesInRequest", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à None.
        /// </summary>
        internal static string None {
            get {
                return ResourceManager.GetString("None", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Connecteur OPC UA.
        /// </summary>
        internal static string OpcUaConnector {
            get {
                return ResourceManager.GetString("OpcUaConnector", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nom d&apos;affichage.
        /// </summary>
        internal static string OpcUaConnectorDisplayNameSource {
            get {
                return ResourceManager.GetString("OpcUaConnectorDisplayNameSource", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à OPC UA node Id.
        /// </summary>
        internal static string OpcUaConnectorNodeIdSource {
            get {
                return ResourceManager.GetString("OpcUaConnectorNodeIdSource", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Source OPC UA.
        /// </summary>
        internal static string OpcUaConnectorSource {
            get {
                return ResourceManager.GetString("OpcUaConnectorSource", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Fournisseur de données OPC UA temps réel.
        /// </summary>
        internal static string OpcUaDataAccessDataProvider {
            get {
                return ResourceManager.GetString("OpcUaDataAccessDataProvider", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Fournisseur de données OPC UA historique.
        /// </summary>
        internal static string OpcUaHistoryDataProvider {
            get {
                return ResourceManager.GetString("OpcUaHistoryDataProvider", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Niveau de sécurité.
        /// </summary>
        internal static string OpcUaSecurityMode {
            get {
                return ResourceManager.GetString("OpcUaSecurityMode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Niveau de sécurité.
        /// </summary>
        internal static string OpcUaSecurityPolicy {
            get {
                return ResourceManager.GetString("OpcUaSecurityPolicy", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Mot de passe.
        /// </summary>
        internal static string Password {
            get {
                return ResourceManager.GetString("Password", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Niveau de sécurité.
        /// </summary>
        internal static string SecurityMode {
            get {
                return ResourceManager.GetString("SecurityMode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Politique de sécurité.
        /// </summary>
        internal static string SecurityPolicy {
            get {
                return ResourceManager.GetString("SecurityPolicy", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Sign.
        /// </summary>
        internal static string Sign {
            get {
                return ResourceManager.GetString("Sign", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Signature et cryptage.
        /// </summary>
        internal static string SignAndEncrypt {
            get {
                return ResourceManager.GetString("SignAndEncrypt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Utiliser les identifiants OPC UA.
        /// </summary>
        internal static string UseNodeIdAsTag {
            get {
                return ResourceManager.GetString("UseNodeIdAsTag", resourceCulture);
            }
        }
    }
}
