using Opc.Ua;
using System.Collections;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace FendaVia.Renrivan.Connectors.Opc.UA
{
    /// <summary>
    /// Interface de connexion a un serveur OPC UA
    /// </summary>
    public interface IOpcUaSession
    {
        /// <summary>
        /// Callers read this before using the other members of the session.
        /// </summary>
        bool IsNull { get; }

        bool Connected { get; }

        /// <summary>
        /// Initialise une connexion a un serveur OPC UA
        /// </summary>
        /// <param name="applicationConfiguration">Configuration de l'application</param>
        /// <param name="selectedEndpoint">Connexion choisi</param>
        /// <param name="userIdentity">Identité de l'utilisateur</param>
        /// <param name="sessionTimeout">Temps d'une session</param>
        Task InitializeAsync( ApplicationConfiguration applicationConfiguration, EndpointDescription selectedEndpoint, IUserIdentity userIdentity, uint sessionTimeout = 60000 );

        /// <summary>
        /// Récupère les historiques de variables
        /// </summary>
        /// <param name="details">Plage de dates</param>
        /// <param name="valueIdCollection">Liste de variables ou de groupes</param>
        /// <param name="timestampsToReturn">Type passé dans les paramètres</param>
        /// <param name="results">Liste de variables et de leurs valeurs</param>
        /// <returns>Une response header</returns>
        ResponseHeader HistoryRead( ReadRawModifiedDetails details, HistoryReadValueIdCollection valueIdCollection, TimestampsToReturn timestampsToReturn, out HistoryReadResultCollection results );

        /// <summary>
        /// Lit les derniers résultats obtenus a partir des variables demandées
        /// </summary>
        /// <param name="nodeIds">Variables actuellement suivies</param>
        /// <param name="results">Résultats de ces variables</param>
        /// <returns>Retourne une datavalue collection</returns>
        DataValueCollection ReadValues( NodeIdCollection nodeIds, out IList<ServiceResult> results );

        /// <summary>
        /// Génère un nodeId à partir du nom d'une variable.
        /// </summary>
        /// <param name="tag">Nom de la variable</param>
        /// <returns>Retour un nodeId ou null</returns>
        OpcNodeId GetNodeIdFromTag( string tag );

        /// <summary>
        /// Génère un nodeId à partir d'une chaîne de caractère.
        /// </summary>
        /// <param name="nodeIdentifier">Node Identifier (ex : Variable.Group.TOTO)</param>
        /// <returns>Retour un nodeId ou null</returns>
        OpcNodeId GetNodeIdFromNodeIdentifier( string nodeIdentifier );

        /// <summary>
        /// Vérifie si le nodeId existe côté serveur
        /// </summary>
        /// <param name="nodeId">Variable ou groupe à vérifier</param>
        /// <returns>Renvois true si la variable existe</returns>
        bool CheckNodeId( NodeId nodeId );

        /// <summary>
        /// Ferme une connexion a un serveur OPC UA
        /// </summary>
        void Close();
    }
}
