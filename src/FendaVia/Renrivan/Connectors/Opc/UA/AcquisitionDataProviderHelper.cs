namespace FendaVia.Renrivan.Connectors.Opc.UA;

internal static class AcquisitionDataProviderHelper
{
    /// <summary>
    /// A history read has one window, so sources that share a start and an end go in one batch, in the
    /// order they come; a positive maximum splits each batch into batches of at most that many sources.
    /// </summary>
    public static IEnumerable<AcquisitionBatchItem> CreateSmartAcquisitionBatchItems(IDataConnectorAcquisitionContext acquisitionContext, int maximumNumberOfTimeSeriesInRequest)
    {
        foreach (var window in acquisitionContext.Sources.GroupBy(o => (o.StartTime, o.EndTime)))
        {
            var chunks = maximumNumberOfTimeSeriesInRequest > 0 ? window.Split(maximumNumberOfTimeSeriesInRequest) : [window];
            foreach (var sources in chunks)
            {
                yield return new AcquisitionBatchItem(window.Key.StartTime, window.Key.EndTime, sources.ToArray());
            }
        }
    }
}
