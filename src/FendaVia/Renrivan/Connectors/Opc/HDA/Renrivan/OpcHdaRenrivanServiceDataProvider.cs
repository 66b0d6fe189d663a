/*
 * Fetches historical values for a batch of OPC HDA time-series sources from a remote acquisition
 * service and turns the reply into sample sets. GetData first maps each source to a tagged request
 * with a UTC time window. It then runs the fetch on a freshly opened channel inside a retry policy
 * that repeats on communication failures. Failures left after the retries are only traced, so the
 * caller gets an empty array rather than an exception. Returned variables are matched back to
 * their source time series by tag, and samples can be marked invalid by their quality flag.
 */
namespace FendaVia.Renrivan.Connectors.Opc.HDA.Renrivan
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.Diagnostics;
    using System.Linq;
    using System.Runtime.Serialization;
    using System.ServiceModel;
    using System.Text;

    using FendaVia.Renrivan;
    using FendaVia.Renrivan.Configuration;
    using FendaVia.Renrivan.DataAnnotations;
    using FendaVia.Renrivan.TimeSeries;

    using Polly;

    using Lordetro.Renrivan.DataConnectors.RenrivanAcquisitionService;

    [DataContract(Namespace = "http://schemas.lordetro-env.com/aquadvanced/1.0.0")]
    [LocalizableDisplayName(typeof(OpcHdaResources), nameof(OpcHdaResources.OpcHdaRenrivanServiceDataProvider))]
    public class OpcHdaRenrivanServiceDataProvider
        : OpcHdaProviderBase, IDisposable
    {
        /// <summary>
        /// One trace source is shared by every instance; retry attempts, warnings and swallowed
        /// fetch errors all go to it.
        /// </summary>
        private static readonly TraceSource traceSource = TraceSourceExtensions.Create<OpcHdaRenrivanServiceDataProvider>();

        public OpcHdaRenrivanServiceDataProvider()
        {
            // Defaults: three retries after the first call, so up to four calls in all, with 30 s
            // to open, 1 min to send and 5 min to receive.
            this.MaxAttempt = 3;
            this.OpenTimeout = TimeSpan.FromSeconds(30d);
            this.SendTimeout = TimeSpan.FromMinutes(1d);
            this.ReceiveTimeout = TimeSpan.FromMinutes(5d);
        }

        [DataMember]
        [ConfigurationPersistable]
        [LocalizableDisplayName(typeof(OpcHdaResources), nameof(OpcHdaResources.OpcHdaRenrivanServiceDataProviderOpenTimeout))]
        [PositiveTimeSpan(AllowZero = false, ErrorMessageResourceType = typeof(OpcHdaResources), ErrorMessageResourceName = nameof(OpcHdaResources.OpenTimeoutMustBeConfigured))]
        public TimeSpan OpenTimeout { get; set; }

        [DataMember]
        [ConfigurationPersistable]
        [LocalizableDisplayName(typeof(OpcHdaResources), nameof(OpcHdaResources.OpcHdaRenrivanServiceDataProviderReceiveTimeout))]
        [PositiveTimeSpan(AllowZero = false, ErrorMessageResourceType = typeof(OpcHdaResources), ErrorMessageResourceName = nameof(OpcHdaResources.ReceiveTimeoutMustBeConfigured))]
        public TimeSpan ReceiveTimeout { get; set; }

        [DataMember]
        [ConfigurationPersistable]
        [LocalizableDisplayName(typeof(OpcHdaResources), nameof(OpcHdaResources.OpcHdaRenrivanServiceDataProviderSendTimeout))]
        [PositiveTimeSpan(AllowZero = false, ErrorMessageResourceType = typeof(OpcHdaResources), ErrorMessageResourceName = nameof(OpcHdaResources.SendTimeoutMustBeConfigured))]
        public TimeSpan SendTimeout { get; set; }

        [DataMember]
        [ConfigurationPersistable]
        [LocalizableDisplayName(typeof(OpcHdaResources), nameof(OpcHdaResources.OpcHdaRenrivanServiceDataProviderServiceAddress))]
        [Required]
        [IPAddress]
        public string ServiceAddress { get; set; }

        [DataMember]
        [ConfigurationPersistable]
        [LocalizableDisplayName(typeof(OpcHdaResources), nameof(OpcHdaResources.OpcHdaRenrivanServiceDataProviderServicePort))]
        [Range(0, 65535)]
        public int ServicePort { get; set; }

        /// <summary>
        /// Used as the Polly retry count, so it counts retries after the first call rather than
        /// total calls: a value of 3 allows up to 4 calls.
        /// </summary>
        [DataMember]
        [ConfigurationPersistable]
        [LocalizableDisplayName(typeof(OpcHdaResources), nameof(OpcHdaResources.OpcHdaRenrivanServiceDataProviderMaxAttempt))]
        [Range(1, 10)]
        public int MaxAttempt { get; set; }

        public void Dispose()
        {
        }

        public override DataConnectorAcquiredDataSamples<double>[] GetData(OpcHdaAcquisitionCriteria criteria)
        {
            // The request holds one entry per source, in the same order as criteria.Sources.
            var request = this.ConvertCriteriaToFetchDataRequest(criteria.Sources);
            var tags = new StringBuilder(string.Empty);

            // Builds a label such as "[T1][T2]" that is used only in trace messages; a null tag
            // leaves an empty pair of brackets.
            request.VariableRequests.ForEach(r => tags.Append('[').Append(r.Id).Append(']'));

            // The lambda assigns this; it stays null if every attempt fails, and that null leads
            // to the empty-result branch below.
            FetchDataResponse response = null;
            Action action = () =>
                {
                    // A new channel is created and opened on every attempt, so a retry never
                    // reuses the channel that just failed; it is closed after the fetch, or
                    // aborted when the fetch fails.
                    var service = this.CreateChannel(criteria);
                    try
                    {
                        response = service.FetchData(request);
                        (service as ICommunicationObject)?.Close();
                    }
                    catch
                    {
                        (service as ICommunicationObject)?.Abort();
                        throw;
                    }
                };

            try
            {
                // Only CommunicationException triggers a retry. Any other exception, or the last
                // communication failure once retries run out, leaves the policy and is caught
                // below.
                this.ExecuteActionWithinRetryPolicy($"Fetch OPCHDA data on {criteria.Sources.Count} sources for tags {tags}", action, this.MaxAttempt);
            }
            catch (Exception ex)
            {
                // The error is logged and swallowed here, so GetData does not rethrow fetch
                // failures.
                traceSource.TraceException(ex, $"Error when fetching OPCHDA data for tags {tags}");
            }

            DataConnectorAcquiredDataSamples<double>[] acquisitionResult = null;

            if (response != null && response.VariableData != null && response.VariableData.Length > 0)
            {
                acquisitionResult = this.ConvertFetchDataResponseToDataSamples(response, criteria);
            }
            else
            {
                // A null response and a null VariableData array share one warning; an empty array
                // gets its own.
                if (response == null || response.VariableData == null)
                {
                    traceSource.TraceWarning($"The acquisition (OPCHDA) returned null for these {criteria.Sources.Count} tags: {tags}");
                }
                else if (response.VariableData.Length == 0)
                {
                    traceSource.TraceWarning($"The acquisition (OPCHDA) result is empty for these {criteria.Sources.Count} tags: {tags}");
                }

                // On failure or when no data comes back, callers get an empty array, not null.
                acquisitionResult = new DataConnectorAcquiredDataSamples<double>[0];
            }

            return acquisitionResult;
        }

        private FetchDataRequest ConvertCriteriaToFetchDataRequest(IReadOnlyList<DataConnectorAcquisitionContextTimeSeries> sources)
        {
            var variableRequests = new VariableRequest[sources.Count];

            for (var i = 0; i < sources.Count; i++)
            {
                var source = sources[i];
                // The cast requires every source to be an OPC HDA connector source; any other kind
                // throws InvalidCastException.
                var opcHdaSource = (OpcHdaConnectorSource)source.TimeSeries.Source;

                // ToUniversalTime treats Local and Unspecified times as local and shifts them by
                // the machine's offset, while Utc values are kept as they are. The source's time
                // offset is sent as ShiftedPeriod.
                variableRequests[i] = new VariableRequest
                {
                    Id = opcHdaSource.Tag,
                    StartUtcDate = source.StartTime.ToUniversalTime(),
                    StopUtcDate = source.EndTime.ToUniversalTime(),
                    ShiftedPeriod = source.Source.TimeOffset
                };
            }

            return new FetchDataRequest { VariableRequests = variableRequests };
        }

        private DataConnectorAcquiredDataSamples<double>[] ConvertFetchDataResponseToDataSamples(FetchDataResponse response, OpcHdaAcquisitionCriteria criteria)
        {
            var result = new List<DataConnectorAcquiredDataSamples<double>>();
            for (var i = 0; i < response.VariableData.Length; i++)
            {
                var variable = response.VariableData[i];
                // Variables without a value array are skipped silently, unlike unmatched ids
                // below.
                if (variable.Values != null)
                {
                    var samples = new List<DataConnectorAcquiredDataSample<double>>();
                    foreach (var serieValue in variable.Values)
                    {
                        // UtcTimestamp is read as a tick count; the result has Unspecified kind
                        // and is rounded to whole seconds.
                        var sampleTimestamp = new DateTime(serieValue.UtcTimestamp, DateTimeKind.Unspecified).RoundToSeconds();
                        // Unless TreatBadQualityTagsAsInvalid is set, every sample counts as valid
                        // whatever its quality.
                        var isSampleValid = true;
                        if (criteria.TreatBadQualityTagsAsInvalid)
                        {
                            isSampleValid = serieValue.QualityType == VariableQuality.Good;
                        }

                        var sample = new DataConnectorAcquiredDataSample<double>(sampleTimestamp, serieValue.Value.Value, isSampleValid);
                        samples.Add(sample);
                    }

                    // Ids match tags case-insensitively and the first matching source wins. If no
                    // source matches, or the matched series is not a TimeSeriesBase<double>, the
                    // result is null and the variable is dropped with a warning.
                    var timeSeries = criteria.Sources.Where(s => ((OpcHdaConnectorSource)s.TimeSeries.Source).Tag.Equals(variable.Id, StringComparison.InvariantCultureIgnoreCase)).Select(s => s.TimeSeries).FirstOrDefault() as TimeSeriesBase<double>;

                    if (timeSeries != null)
                    {
                        result.Add(new DataConnectorAcquiredDataSamples<double>(timeSeries, samples));
                    }
                    else
                    {
                        traceSource.TraceWarning("The acquisition (OPCHDA) returned invalid variable Id : " + variable.Id);
                    }
                }
            }

            return result.ToArray();
        }

        /// <summary>
        /// The wait before retry n is n × 100 ms and is traced, so a maxAttempt of 3 waits 100, 200
        /// and then 300 ms between the four calls.
        /// </summary>
        private void ExecuteActionWithinRetryPolicy(string actionName, Action action, int maxAttempt)
        {
            Policy
                .Handle<CommunicationException>()
                .WaitAndRetry(
                    retryCount: maxAttempt,
                    sleepDurationProvider: numAttempt =>
                    {
                        traceSource.TraceInformation($"{actionName} - Attempt number {numAttempt}");

                        return TimeSpan.FromMilliseconds(numAttempt * 100);
                    })
                .Execute(action);
        }

        private IAcquisitionService CreateChannel(OpcHdaAcquisitionCriteria criteria)
        {
            // The channel provider comes from the criteria's service lookup; the timeouts are
            // passed in open, receive, send order.
            return criteria.TryGetService<IAcquisitionServiceProvider>()
                .CreateAndOpenChannel(
                    this.ServiceAddress,
                    this.ServicePort,
                    this.OpenTimeout,
                    this.ReceiveTimeout,
                    this.SendTimeout);
        }
    }
}
