// Stand-in for the Renrivan platform: the samples that a connector hands back.
namespace FendaVia.Renrivan.Connectors
{
    using FendaVia.Renrivan.TimeSeries;

    /// <summary>
    /// The samples acquired for one time series.
    /// </summary>
    public abstract class DataConnectorAcquiredDataSamples
    {
        public static DataConnectorAcquiredDataSamples<T> Create<T>(TimeSeriesBase<T> timeSeries, IEnumerable<DataConnectorAcquiredDataSample<T>> samples)
        {
            return new DataConnectorAcquiredDataSamples<T>(timeSeries, samples);
        }
    }

    /// <summary>
    /// The samples acquired for one time series of <typeparamref name="T"/> values.
    /// </summary>
    public class DataConnectorAcquiredDataSamples<T> : DataConnectorAcquiredDataSamples
    {
        public DataConnectorAcquiredDataSamples(TimeSeriesBase<T> timeSeries, IEnumerable<DataConnectorAcquiredDataSample<T>> samples)
        {
            this.TimeSeries = timeSeries;
            this.Samples = samples.ToList();
        }

        public TimeSeriesBase<T> TimeSeries { get; }

        public IReadOnlyList<DataConnectorAcquiredDataSample<T>> Samples { get; }
    }

    /// <summary>
    /// One acquired value at a time, with its validity and quality.
    /// </summary>
    public class DataConnectorAcquiredDataSample<T>
    {
        public DataConnectorAcquiredDataSample(DateTime time, T value, bool isValid = true, DataSampleQuality quality = DataSampleQuality.Unchecked)
        {
            this.Time = time;
            this.Value = value;
            this.IsValid = isValid;
            this.Quality = quality;
        }

        public DateTime Time { get; }

        public T Value { get; }

        public bool IsValid { get; }

        public DataSampleQuality Quality { get; }

        /// <summary>
        /// Gets a value indicating whether the sample stands for a value that is missing at its time.
        /// </summary>
        public bool IsMissing { get; private init; }

        public static DataConnectorAcquiredDataSample<T> CreateMissing(DateTime time)
        {
            return new DataConnectorAcquiredDataSample<T>(time, default, false, DataSampleQuality.Unknown) { IsMissing = true };
        }
    }

    public enum DataSampleQuality
    {
        Unchecked,
        Unknown,
    }
}
