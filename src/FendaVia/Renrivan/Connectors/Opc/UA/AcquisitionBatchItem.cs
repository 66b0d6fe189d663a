namespace FendaVia.Renrivan.Connectors.Opc.UA;

/// <summary>
/// A group of time series read in one request over one window.
/// </summary>
public class AcquisitionBatchItem
{
    public AcquisitionBatchItem(DateTime startDate, DateTime endDate, ICollection<DataConnectorAcquisitionContextTimeSeries> contextTimeSeries)
    {
        StartDate = startDate;
        EndDate = endDate;
        ContextTimeSeries = contextTimeSeries;
    }

    public DateTime StartDate { get; }

    public DateTime EndDate { get; }

    public ICollection<DataConnectorAcquisitionContextTimeSeries> ContextTimeSeries { get; }
}
