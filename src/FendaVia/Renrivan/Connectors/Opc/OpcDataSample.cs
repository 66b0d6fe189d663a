/*
 * Immutable pair of a timestamp and a nullable double value, one OPC sample.
 */
namespace FendaVia.Renrivan.Connectors.Opc;
internal class OpcDataSample
{
    public OpcDataSample(DateTime time, double? value)
    {
        Time = time;
        Value = value;
    }

    public DateTime Time { get; }

    public double? Value { get; }
}
