/*
 * Holds the XML namespace shared by the OPC UA data contracts.
 */
namespace FendaVia.Renrivan.Connectors.Opc.UA;

public class OpcUaConstants
{
    public const string OpcUaXmlNamespace = "http://schemas.fendavia.com/renrivan/connectors/opcua/1.0.0";
}
