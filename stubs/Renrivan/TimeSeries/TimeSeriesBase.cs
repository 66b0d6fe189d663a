// Stand-in for the Renrivan platform: a time series and the connector source that feeds it.
namespace FendaVia.Renrivan.TimeSeries
{
    using FendaVia.Renrivan.Connectors;

    /// <summary>
    /// A time series of <typeparamref name="T"/> values; setting its source links the source back to it.
    /// </summary>
    public class TimeSeriesBase<T>
    {
        private TimeSeriesDataConnectorSource<T> source;

        public Guid Id { get; set; } = Guid.NewGuid();

        public TimeSeriesDataConnectorSource<T> Source
        {
            get => this.source;
            set
            {
                this.source = value;
                value.TimeSeries = this;
            }
        }
    }

    /// <summary>
    /// Where a time series' values come from: a connector and its settings for that series.
    /// </summary>
    public abstract class TimeSeriesDataConnectorSource<T>
    {
        public TimeSeriesBase<T> TimeSeries { get; internal set; }

        /// <summary>
        /// Gets or sets the offset by which the acquired period is shifted.
        /// </summary>
        public TimeSpan TimeOffset { get; set; }

        /// <summary>
        /// Gets the connector that acquires this source.
        /// </summary>
        protected abstract DataConnector DataConnectorCore { get; }
    }
}
