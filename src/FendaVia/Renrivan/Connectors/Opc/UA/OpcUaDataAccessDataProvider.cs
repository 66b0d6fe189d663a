/*
 * Reads the current values of a set of time series from an OPC UA server and turns them into
 * double samples. GetDataAsync can close the session first, then gets a session from the session
 * manager and passes each batch to GetData. GetData resolves source tags to node ids, reads all of
 * them in one call, and converts each value. Tags that cannot be resolved are kept in
 * ignoredTimeSeriesIds, and later calls skip those series until a session close clears the set. A
 * failed read is logged and produces no samples for that batch.
 */
using Microsoft.Extensions.Logging;

using Opc.Ua;

using FendaVia.Renrivan.Configuration;
using FendaVia.Renrivan.Core;
using FendaVia.Renrivan.TimeSeries;

using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace FendaVia.Renrivan.Connectors.Opc.UA;

[DataContract(Namespace = OpcUaConstants.OpcUaXmlNamespace)]
[LocalizableDisplayName(typeof(OpcUaResources), nameof(OpcUaResources.OpcUaDataAccessDataProvider))]
public class OpcUaDataAccessDataProvider : OpcUaDataProviderBase
{
    /// <summary>
    /// Ids of series whose tag was not found on the server. CreateNodeIdCollection fills it,
    /// GetDataAsync reads it, and CloseSessionAsync alone empties it. It lives on the instance
    /// across calls.
    /// </summary>
    private readonly HashSet<Guid> ignoredTimeSeriesIds = new HashSet<Guid>();

    [DataMember]
    [ConfigurationPersistable]
    [LocalizableDisplayName(typeof(OpcUaResources), nameof(OpcUaResources.SecurityPolicy))]
    [Required]
    public OpcUaSecurityPolicy SecurityPolicy { get; set; }

    [DataMember]
    [ConfigurationPersistable]
    [LocalizableDisplayName(typeof(OpcUaResources), nameof(OpcUaResources.SecurityMode))]
    [Required]
    public OpcUaSecurityMode SecurityMode { get; set; }

    [DataMember]
    [ConfigurationPersistable]
    [LocalizableDisplayName(typeof(OpcUaResources), nameof(OpcUaResources.Login))]
    public string Login { get; set; }

    [DataMember]
    [ConfigurationPersistable]
    [LocalizableDisplayName(typeof(OpcUaResources), nameof(OpcUaResources.Password))]
    public string Password { get; set; }

    /// <summary>
    /// When true, values whose read status is not good are dropped. When false, they are kept and
    /// flagged, or recorded as missing when they have no value.
    /// </summary>
    [DataMember]
    [ConfigurationPersistable]
    [LocalizableDisplayName(typeof(OpcUaResources), nameof(OpcUaResources.AcquireOnlyGoodStatusData))]
    public bool AcquireOnlyGoodStatusData { get; set; } = true;

    /// <summary>
    /// Upper bound on sources per read request; 0 or a negative value turns batching off.
    /// </summary>
    [DataMember]
    [ConfigurationPersistable]
    [LocalizableDisplayName(typeof(OpcUaResources), nameof(OpcUaResources.MaximumNumberOfTimeSeriesInRequest))]
    public int MaximumNumberOfTimeSeriesInRequest { get; set; }

    /// <summary>
    /// When true, a source's Tag is parsed directly as a NodeId string; otherwise the session looks
    /// the node up by tag.
    /// </summary>
    [DataMember]
    [ConfigurationPersistable]
    [LocalizableDisplayName(typeof(OpcUaResources), nameof(OpcUaResources.UseNodeIdAsTag))]
    public bool UseNodeIdAsTag { get; set; }

    public override async Task<DataConnectorAcquiredDataSamples<double>[]> GetDataAsync(IDataConnectorAcquisitionContext acquisitionContext, bool closeSession)
    {
        var logger = acquisitionContext.GetService<ILogger<OpcUaDataAccessDataProvider>>();
        // Closing also clears the ignore set, so tags that were missing before are tried again in
        // this acquisition.
        if (closeSession)
        {
            logger.LogDebug("Closing session before retrieving data");
            await CloseSessionAsync(acquisitionContext);
            logger.LogDebug("Session closed");
        }

        // When every source is on the ignore list, the call returns an empty array before any
        // session is requested.
        var sourceToAcquire = acquisitionContext.Sources.Where(o => !this.ignoredTimeSeriesIds.Contains(o.TimeSeries.Id)).ToArray();
        if (sourceToAcquire.Length == 0)
        {
            return [];
        }

        logger.LogDebug("Start acquiring data of {NumberOfSourcesToAcquire} timeseries.", sourceToAcquire.Length);

        var results = new List<DataConnectorAcquiredDataSamples<double>>();

        var session = await acquisitionContext.GetService<IOpcUaSessionManager>().GetSessionAsync(this.EndpointUrl, this.SecurityMode, this.SecurityPolicy, this.Login, this.Password);
        // With no usable session, the acquisition yields no samples instead of failing.
        if (session.IsNull)
        {
            return [];
        }

        foreach (var batchItem in this.CreateAcquisitionBatchItems(acquisitionContext))
        {
            results.AddRange(this.GetData(session, batchItem.ContextTimeSeries, logger));
        }

        logger.LogDebug("End acquiring data of {NumberOfSourcesToAcquire} timeseries.", sourceToAcquire.Length);

        return results.ToArray();
    }

    /// <summary>
    /// Clears the ignore set even when no session is available, then closes the session the manager
    /// returns for this endpoint and these credentials.
    /// </summary>
    private async Task CloseSessionAsync(IServiceProvider context)
    {
        this.ignoredTimeSeriesIds.Clear();

        var session = await context.GetService<IOpcUaSessionManager>().GetSessionAsync(this.EndpointUrl, this.SecurityMode, this.SecurityPolicy, this.Login, this.Password);
        if (session.IsNull)
        {
            return;
        }

        session.Close();
    }

    private IEnumerable<DataConnectorAcquiredDataSamples<double>> GetData(IOpcUaSession session, ICollection<DataConnectorAcquisitionContextTimeSeries> timeSeriesAcquisitionContexts, ILogger logger)
    {
        var sources = timeSeriesAcquisitionContexts.Select(ts => ts.Source).Cast<OpcUaConnectorSourceBase>();

        logger.LogInformation("Start Acquiring data of timeSeries with tags [{TimeSeriesTags}]", GetAllTimeSeriesTags(sources));

        // The out list holds only the resolved series, in the same order as the node ids;
        // ProcessResult depends on that order.
        var nodeIdCollection = this.CreateNodeIdCollection(timeSeriesAcquisitionContexts, session, out var sourceOfTimeSeriesWithValidTags, logger);
        if (!nodeIdCollection.Any())
        {
            logger.LogInformation("No acquisition will be done for Timeseries with tags [{TimeSeriesTags}]", GetAllTimeSeriesTags(sources));
            return Enumerable.Empty<DataConnectorAcquiredDataSamples<double>>();
        }

        var results = this.AcquireData(session, nodeIdCollection, sourceOfTimeSeriesWithValidTags, logger);

        logger.LogInformation("End Acquiring data on {TimeSeriesCount} timeSeries", timeSeriesAcquisitionContexts.Count);

        return results;
    }

    private List<DataConnectorAcquiredDataSamples<double>> AcquireData(IOpcUaSession session, NodeIdCollection nodeIdCollection, List<DataConnectorAcquisitionContextTimeSeries> sourceOfTimeSeriesWithValidTags, ILogger logger)
    {
        var results = new List<DataConnectorAcquiredDataSamples<double>>();

        try
        {
            // ProcessResult treats values and statuses as aligned by index with the requested node
            // ids.
            var values = session.ReadValues(nodeIdCollection, out var statuses);

            results = ProcessResult(values, statuses, sourceOfTimeSeriesWithValidTags, logger);
        }
        catch (Exception exception)
        {
            // Any exception from the read or the conversion lands here, and the empty list is
            // returned, because results is replaced only after ProcessResult completes.
            logger.LogError(exception, "The OPC UA DataAccess acquisition failed");
        }

        return results;
    }

    private List<DataConnectorAcquiredDataSamples<double>> ProcessResult(DataValueCollection values, IList<ServiceResult> results, List<DataConnectorAcquisitionContextTimeSeries> sourceOfTimeSeriesWithValidTags, ILogger logger)
    {
        var acquiredDataSamples = new List<DataConnectorAcquiredDataSamples<double>>();
        // Index i ties together the i-th status, value and resolved series, so all three
        // collections must match in order and have at least results.Count entries.
        for (var i = 0; i < results.Count; i++)
        {
            var timeSeriesContext = sourceOfTimeSeriesWithValidTags[i];
            var value = values[i];
            var result = results[i];

            if (!StatusCode.IsGood(result.StatusCode))
            {
                logger.LogError("Error while acquiring data for timeseries {TimeSeriesId}: {Result}", timeSeriesContext.TimeSeries.Id, result);
            }

            // Example: a bad status with AcquireOnlyGoodStatusData set to false is still converted
            // after the error log; when the setting is true, that item is skipped.
            if (StatusCode.IsGood(result.StatusCode) || !this.AcquireOnlyGoodStatusData)
            {
                var sample = this.ConvertDataValueToAcquiredDataSample(value);
                // A null here means the read status was good but the DataValue's own status is
                // not, while only good data is wanted.
                if (sample is null)
                {
                    logger.LogDebug("[{TimeSeriesId}] Ignore acquiring dataSample at date {Date} with status {StatusCode}.", timeSeriesContext.TimeSeries.Id, DateTime.SpecifyKind(value.SourceTimestamp.RoundToSeconds(), DateTimeKind.Unspecified), value.StatusCode);
                    continue;
                }

                // Each sample goes into its own one-element set for its series; the cast expects a
                // series of doubles.
                acquiredDataSamples.Add(DataConnectorAcquiredDataSamples.Create((timeSeriesContext.TimeSeries as TimeSeriesBase<double>)!, new[] { sample }));
            }
        }

        return acquiredDataSamples;
    }

    private NodeIdCollection CreateNodeIdCollection(IEnumerable<DataConnectorAcquisitionContextTimeSeries> timeseriesAcquisitionContexts, IOpcUaSession session, out List<DataConnectorAcquisitionContextTimeSeries> sourceOfTimeSeriesWithValidTags, ILogger logger)
    {
        sourceOfTimeSeriesWithValidTags = new List<DataConnectorAcquisitionContextTimeSeries>();
        var nodeIdCollection = new NodeIdCollection();

        foreach (var timeseriesAcquisitionContext in timeseriesAcquisitionContexts)
        {
            var source = timeseriesAcquisitionContext.Source as OpcUaConnectorSourceBase;
            if (this.UseNodeIdAsTag)
            {
                var nodeId = new NodeId(source.Tag);
                if (session.CheckNodeId(nodeId))
                {
                    sourceOfTimeSeriesWithValidTags.Add(timeseriesAcquisitionContext);
                    nodeIdCollection.Add(nodeId);
                }
                else
                {
                    // Unresolved series are added to the ignore set, so GetDataAsync skips them
                    // until the session is closed.
                    logger.LogWarning("Unable To find '{SourceTag}'", source.Tag);
                    this.ignoredTimeSeriesIds.Add(timeseriesAcquisitionContext.TimeSeries.Id);
                }
            }
            else
            {
                // An undefined result means the session does not know the tag.
                var nodeTag = session.GetNodeIdFromTag(source.Tag);
                if (!nodeTag.IsDefined)
                {
                    logger.LogWarning("Unable To find '{SourceTag}'", source.Tag);
                    this.ignoredTimeSeriesIds.Add(timeseriesAcquisitionContext.TimeSeries.Id);

                    continue;
                }

                // A series and its node id are always appended together, which keeps the two lists
                // index-aligned.
                sourceOfTimeSeriesWithValidTags.Add(timeseriesAcquisitionContext);
                var nodeId = new NodeId(nodeTag.Value);
                nodeIdCollection.Add(nodeId);
            }
        }

        return nodeIdCollection;
    }

    /// <summary>
    /// Timestamps are the source timestamp passed through RoundToSeconds and given Unspecified
    /// kind. A good status gives a sample with true as the third argument. A non-good status gives
    /// null when only good data is wanted. Otherwise it gives a sample with false built from the
    /// value, or a missing sample when the value is null.
    /// </summary>
    private DataConnectorAcquiredDataSample<double> ConvertDataValueToAcquiredDataSample(DataValue value)
    {
        if (StatusCode.IsGood(value.StatusCode)) return new DataConnectorAcquiredDataSample<double>(DateTime.SpecifyKind(value.SourceTimestamp.RoundToSeconds(), DateTimeKind.Unspecified), Convert.ToDouble(value.Value), true, DataSampleQuality.Unchecked);

        // Skip values without a good status when only good status data is acquired
        if (this.AcquireOnlyGoodStatusData) return null;

        if (value.Value is not null) return new DataConnectorAcquiredDataSample<double>(DateTime.SpecifyKind(value.SourceTimestamp.RoundToSeconds(), DateTimeKind.Unspecified), Convert.ToDouble(value.Value), false, DataSampleQuality.Unchecked);

        return DataConnectorAcquiredDataSample<double>.CreateMissing(DateTime.SpecifyKind(value.SourceTimestamp.RoundToSeconds(), DateTimeKind.Unspecified));
    }

    /// <summary>
    /// A single UtcNow is captured and given to every batch as both of its times. With a limit of
    /// 50, 40 sources form one batch, while 120 sources go through Split into several batches. A
    /// limit of 0 always gives one batch.
    /// </summary>
    private IEnumerable<AcquisitionBatchItem> CreateAcquisitionBatchItems(IDataConnectorAcquisitionContext acquisitionContext)
    {
        var requestTime = DateTime.UtcNow;
        if (this.MaximumNumberOfTimeSeriesInRequest > 0 && acquisitionContext.Sources.Count > this.MaximumNumberOfTimeSeriesInRequest)
        {
            foreach (var sources in acquisitionContext.Sources.Split(this.MaximumNumberOfTimeSeriesInRequest))
            {
                yield return new AcquisitionBatchItem(requestTime, requestTime, sources.ToArray());
            }
        }
        else
        {
            yield return new AcquisitionBatchItem(requestTime, requestTime, acquisitionContext.Sources.ToArray());
        }
    }

    private static string GetAllTimeSeriesTags(IEnumerable<OpcUaConnectorSourceBase> sources) => string.Join(",", sources.Select(o => o.Tag));
}
