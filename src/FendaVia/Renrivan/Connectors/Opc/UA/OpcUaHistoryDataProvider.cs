/*
 * Reads raw historical values from an OPC UA server for the time series of an acquisition context
 * and turns them into acquired samples of doubles. GetDataAsync can first close the pooled
 * session, which also empties the ignored set. It then gets a session from the session manager,
 * keyed by endpoint, security settings and credentials, splits the sources into batches and passes
 * each batch to GetHistoryData. GetHistoryData resolves each source to a node, records
 * unresolvable series in the ignored set and issues one HistoryRead per batch. It follows
 * continuation points per node and converts each value through
 * ConvertDataValueToAcquiredDataSample, which applies the good-status filter.
 */
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using FendaVia.Renrivan.Configuration;
using FendaVia.Renrivan.Connectors;
using FendaVia.Renrivan.TimeSeries;
using Opc.Ua;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Runtime.Serialization;
using System.Threading.Tasks;

namespace FendaVia.Renrivan.Connectors.Opc.UA;

[DataContract(Namespace = OpcUaConstants.OpcUaXmlNamespace)]
[LocalizableDisplayName(typeof(OpcUaResources), nameof(OpcUaResources.OpcUaHistoryDataProvider))]
public class OpcUaHistoryDataProvider : OpcUaDataProviderBase
{
    /// <summary>
    /// Together with EndpointUrl, SecurityMode, Login and Password, this is passed to the session
    /// manager; the same five values are used both when acquiring and when closing.
    /// </summary>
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
    public string? Login { get; set; }

    [DataMember]
    [ConfigurationPersistable]
    [LocalizableDisplayName(typeof(OpcUaResources), nameof(OpcUaResources.Password))]
    public string? Password { get; set; }

    /// <summary>
    /// Passed unchanged to the batch builder as the limit on series per request; the int default of
    /// zero is handed on as it is.
    /// </summary>
    [DataMember]
    [ConfigurationPersistable]
    [LocalizableDisplayName(typeof(OpcUaResources), nameof(OpcUaResources.MaximumNumberOfTimeSeriesInRequest))]
    public int MaximumNumberOfTimeSeriesInRequest { get; set; }

    /// <summary>
    /// When true, which is the default, values with a non-good status are dropped; when false they
    /// are kept as unknown-quality samples, or as missing samples if they carry no value.
    /// </summary>
    [DataMember]
    [ConfigurationPersistable]
    [LocalizableDisplayName(typeof(OpcUaResources), nameof(OpcUaResources.AcquireOnlyGoodStatusData))]
    public bool AcquireOnlyGoodStatusData { get; set; } = true;

    /// <summary>
    /// Ids of series whose source could not be resolved to a node; GetHistoryData adds to it, only
    /// CloseSessionAsync empties it, and it persists across calls on this instance.
    /// </summary>
    private readonly HashSet<Guid> ignoredTimeSeriesIds = new HashSet<Guid>();

    /// <summary>
    /// Returns an empty array when every source is ignored or the manager yields a null session;
    /// otherwise it returns the concatenated results of all batches, with series that produced no
    /// sample left out.
    /// </summary>
    public override async Task<DataConnectorAcquiredDataSamples<double>[]> GetDataAsync(IDataConnectorAcquisitionContext acquisitionContext, bool closeSession)
    {
        ILogger<OpcUaHistoryDataProvider> logger = acquisitionContext.GetService<ILoggerFactory>().CreateLogger<OpcUaHistoryDataProvider>();

        // Closing first also clears the ignored set, so the empty check below counts every source
        // again.
        if (closeSession)
        {
            logger.LogTrace("Closing session before retrieving data");
            await CloseSessionAsync(acquisitionContext);
            logger.LogTrace("Session closed");
        }

        // Used to count sources and to return early; for example, 3 sources whose 3 ids are all
        // ignored return an empty array before any session is requested.
        DataConnectorAcquisitionContextTimeSeries[] sourceToAcquire = acquisitionContext.Sources.Where(o => !ignoredTimeSeriesIds.Contains(o.TimeSeries.Id)).ToArray();
        if (sourceToAcquire.Length == 0)
        {
            return Array.Empty<DataConnectorAcquiredDataSamples<double>>();
        }

        logger.LogTrace("Start acquiring data of {NumberOfSourcesToAcquire} time series.", sourceToAcquire.Length);

        List<DataConnectorAcquiredDataSamples<double>> results = new List<DataConnectorAcquiredDataSamples<double>>();
        IOpcUaSession session = await acquisitionContext.GetService<IOpcUaSessionManager>().GetSessionAsync(this.EndpointUrl, SecurityMode, SecurityPolicy, Login, Password);
        // A null session has nothing to read from, so acquisition stops with an empty result
        // instead of throwing.
        if (session.IsNull) { return Array.Empty<DataConnectorAcquiredDataSamples<double>>(); }

        // Each batch item carries its own start date, end date and subset of sources; the batches
        // run one after another on the same session.
        foreach (AcquisitionBatchItem acquisitionBatchItem in AcquisitionDataProviderHelper.CreateSmartAcquisitionBatchItems(acquisitionContext, MaximumNumberOfTimeSeriesInRequest))
        {
            results.AddRange(GetHistoryData(session, logger, acquisitionBatchItem));
        }

        logger.LogTrace("End acquiring data of {NumberOfSourcesToAcquire} time series.", sourceToAcquire.Length);
        return results.ToArray();
    }

    private async Task CloseSessionAsync(IServiceProvider context)
    {
        this.ignoredTimeSeriesIds.Clear();

        IOpcUaSession session = await context.GetService<IOpcUaSessionManager>().GetSessionAsync(this.EndpointUrl, SecurityMode, SecurityPolicy, Login, Password);
        if (session.IsNull) { return; }
        session.Close();
    }

    /// <summary>
    /// Errors are logged, not thrown: a failed service call, a bad overall status or any exception
    /// yields only what was collected so far, which may be nothing.
    /// </summary>
    private IEnumerable<DataConnectorAcquiredDataSamples<double>> GetHistoryData(IOpcUaSession session, ILogger? logger, AcquisitionBatchItem acquisitionBatchItem)
    {
        // Extract values of the acquisition context
        DateTime startDate = acquisitionBatchItem.StartDate;
        DateTime endDate = acquisitionBatchItem.EndDate;
        ICollection<DataConnectorAcquisitionContextTimeSeries> contextTimeSeries = acquisitionBatchItem.ContextTimeSeries;

        List<HistoryReadValueId> historyValueIds = new List<HistoryReadValueId>();
        List<DataConnectorAcquiredDataSamples<double>> results = new List<DataConnectorAcquiredDataSamples<double>>();
        List<OpcUaConnectorSourceBase> sources = new List<OpcUaConnectorSourceBase>();
        // Comma-joined tags used only for logging; for example, sources tagged A and B give "A,B".
        string tags = GetAllTimeSeriesTags(contextTimeSeries.Select(o => (OpcUaConnectorSourceBase)o.Source));
        logger?.LogInformation("Start Acquiring data of timeSeries with tags [{OpcUaTags}]", tags);

        foreach (DataConnectorAcquisitionContextTimeSeries timeSeriesContext in contextTimeSeries)
        {
            OpcUaConnectorSourceBase source = (OpcUaConnectorSourceBase)timeSeriesContext.Source;
            OpcNodeId nodeId = source.GetOpcNodeId(session, logger);
            if (!nodeId.IsDefined)
            {
                logger?.LogWarning("Unable to find '{SourceTag}'", source.Tag);
                // An unresolved series is left out of this request and remembered in the ignored
                // set.
                ignoredTimeSeriesIds.Add(timeSeriesContext.TimeSeries.Id);
                continue;
            }

            // sources and historyValueIds are appended together, so index i in the server's
            // results maps back to sources[i].
            sources.Add(source);
            historyValueIds.Add(new HistoryReadValueId { NodeId = new NodeId(nodeId.Value) });
        }

        //check if any connectors remain
        if (historyValueIds.Count == 0)
        {
            logger?.LogInformation("No acquisition will be done for Timeseries with tags [{SourceTags}]", tags);
            return Enumerable.Empty<DataConnectorAcquiredDataSamples<double>>();
        }

        // create read raw modified details
        ReadRawModifiedDetails readRawDetails = new ReadRawModifiedDetails
        {
            StartTime = startDate,
            EndTime = endDate,
            ReturnBounds = false,
            IsReadModified = false,
        };

        // Kept so that continuation points can be set on these same entries for the follow-up
        // reads.
        HistoryReadValueIdCollection valueIdCollection = new HistoryReadValueIdCollection(historyValueIds);
        try
        {
            // ReSharper disable once UseDeconstruction
            ResponseHeader responseResult;
            HistoryReadResultCollection? historyVal;

            try
            {
                // Source timestamps are requested because every sample below is stamped with
                // value.SourceTimestamp.
                responseResult = session.HistoryRead(readRawDetails, valueIdCollection, TimestampsToReturn.Source, out historyVal);
            }
            catch (ServiceResultException exception)
            {
                logger?.LogCritical(exception, "The OPC UA history acquisition of time series with tags {TagSources} failed between {StartTime} and {EndTime}", 
                    GetAllTimeSeriesTags(sources), startDate, endDate);
                return Enumerable.Empty<DataConnectorAcquiredDataSamples<double>>();
            }

            // A bad overall service result skips every node; otherwise each node's own status is
            // checked.
            if (StatusCode.IsGood(responseResult.ServiceResult))
            {
                // When historyVal is null the lifted comparison is false, so the loop runs zero
                // times.
                for (int i = 0; i < historyVal?.Count; i++)
                {
                    OpcUaConnectorSourceBase source = sources[i];

                    HistoryReadResult data = historyVal[i];
                    // check if the OPC server returned good status
                    if (StatusCode.IsGood(data.StatusCode))
                    {
                        HistoryData values = data.HistoryData.Body as HistoryData;
                        // A server that limits the values per response returns a continuation
                        // point; the node is read on from it until none is left.
                        while (data.ContinuationPoint is { Length: > 0 })
                        {
                            // Only node i is re-read from its continuation point, and its values
                            // are appended to the first page; for example, pages of 1000, 1000 and
                            // 200 values give 2200 values for that series.
                            valueIdCollection[i].ContinuationPoint = data.ContinuationPoint;
                            session.HistoryRead(readRawDetails, new HistoryReadValueIdCollection(new[] { valueIdCollection[i] }), TimestampsToReturn.Source, out HistoryReadResultCollection next);
                            data = next[0];
                            values!.DataValues.AddRange(((HistoryData)data.HistoryData.Body).DataValues);
                        }

                        List<DataConnectorAcquiredDataSample<double>> dataSamples = new List<DataConnectorAcquiredDataSample<double>>();
                        foreach (DataValue value in values!.DataValues)
                        {
                            DataConnectorAcquiredDataSample<double>? dataSampleValue = this.ConvertDataValueToAcquiredDataSample(value);
                            //dataSampleValue can be null if AcquireOnlyGoodStatusData is true and if OPCUA data status quality is bad
                            if (dataSampleValue is null)
                            {
                                // The timestamp is logged the same way samples are stamped:
                                // through RoundToSeconds, then marked as Unspecified.
                                logger?.LogTrace("[{TimeSeriesId}] Ignore acquiring dataSample at date {Date} with status {StatusCode}.",
                                    source.TimeSeries.Id,
                                    DateTime.SpecifyKind(value.SourceTimestamp.RoundToSeconds(), DateTimeKind.Unspecified),
                                    value.StatusCode);

                                continue;
                            }

                            dataSamples.Add(dataSampleValue);
                        }

                        // A series with no retained sample adds no entry, so the results can be
                        // shorter than the batch.
                        if (dataSamples.Any())
                        {
                            results.Add(DataConnectorAcquiredDataSamples.Create(source.TimeSeries, dataSamples));
                        }
                    }
                    else
                    {
                        // A bad per-node status skips only that series; the other series in the
                        // batch are still processed.
                        logger?.LogError("The OPC UA history acquisition of time series {TimeSeriesId} failed with status code {StatusCode}",
                        source.TimeSeries.Id, data.StatusCode);
                    }
                }
            }
            else
            {
                logger?.LogError("The OPC UA history acquisition failed with status code {ResponseResult}", responseResult.ServiceResult);
            }
        }
        catch (Exception ex)
        {
            logger?.LogCritical(ex, "The OPC UA history acquisition failed with exception {Message}", ex.Message);
        }

        logger?.LogInformation("End Acquiring data on {TimeSeriesCount} timeSeries", contextTimeSeries.Count);
        logger?.LogTrace("List of acquired tags : [{TimeSeriesTags}]", tags);
        return results;
    }

    /// <summary>
    /// A good status always gives a sample. A non-good status gives null when only good data is
    /// wanted; otherwise it gives an unknown-quality sample if a value exists, or a missing sample
    /// at that time. Every timestamp goes through RoundToSeconds and gets Unspecified kind.
    /// </summary>
    private DataConnectorAcquiredDataSample<double>? ConvertDataValueToAcquiredDataSample(DataValue value)
    {
        if (StatusCode.IsGood(value.StatusCode))
        {
            return new DataConnectorAcquiredDataSample<double>(DateTime.SpecifyKind(value.SourceTimestamp.RoundToSeconds(), DateTimeKind.Unspecified), Convert.ToDouble(value.Value));
        }

        if (AcquireOnlyGoodStatusData)
        {
            return null;
        }


        if (value.Value != null)
        {
            return new DataConnectorAcquiredDataSample<double>(DateTime.SpecifyKind(value.SourceTimestamp.RoundToSeconds(), DateTimeKind.Unspecified), Convert.ToDouble(value.Value), false, DataSampleQuality.Unknown);
        }
        return DataConnectorAcquiredDataSample<double>.CreateMissing(DateTime.SpecifyKind(value.SourceTimestamp.RoundToSeconds(), DateTimeKind.Unspecified));
    }

    private string GetAllTimeSeriesTags(IEnumerable<OpcUaConnectorSourceBase> sources) => string.Join(",", sources.Select(o => o.Tag));
}
