/*
 * Node identifier that is either undefined, with IsDefined false and a null Value, or defined with
 * a value checked by ValidationHelper. Only the two static factories can construct it.
 */
namespace FendaVia.Renrivan.Connectors.Opc.UA;

public class OpcNodeId
{
    private OpcNodeId(bool isDefined, string value = null)
    {
        IsDefined = isDefined;
        Value = value;
    }

    public bool IsDefined { get; }

    public string Value { get; }

    public static OpcNodeId CreateUndefinedOpcNodeId()
    {
        return new OpcNodeId(false);
    }

    public static OpcNodeId CreateOpcNodeId(string value)
    {
        ValidationHelper.IsNotNullOrWhiteSpace(value, nameof(value));
        return new OpcNodeId(true, value);
    }
}
