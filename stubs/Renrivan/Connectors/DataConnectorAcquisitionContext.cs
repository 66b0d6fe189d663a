// Stand-in for the Renrivan platform: what the platform hands a connector for one acquisition.
namespace FendaVia.Renrivan.Connectors
{
    using FendaVia.Renrivan.Execution;
    using FendaVia.Renrivan.TimeSeries;

    /// <summary>
    /// The sources to acquire, the cancellation token and the application whose services it resolves.
    /// </summary>
    public interface IDataConnectorAcquisitionContext : System.IServiceProvider
    {
        IReadOnlyList<DataConnectorAcquisitionContextTimeSeries> Sources { get; }

        CancellationToken CancellationToken { get; }

        IExecutionApplication Application { get; }
    }

    /// <summary>
    /// The platform's acquisition context: services are resolved from the execution application.
    /// </summary>
    public class DataConnectorAcquisitionContext : IDataConnectorAcquisitionContext
    {
        public DataConnectorAcquisitionContext(IExecutionApplication application, IReadOnlyList<DataConnectorAcquisitionContextTimeSeries> sources, CancellationToken cancellationToken = default)
        {
            this.Application = application;
            this.Sources = sources;
            this.CancellationToken = cancellationToken;
        }

        public IReadOnlyList<DataConnectorAcquisitionContextTimeSeries> Sources { get; }

        public CancellationToken CancellationToken { get; }

        public IExecutionApplication Application { get; }

        public object GetService(Type serviceType)
        {
            return this.Application.GetService(serviceType);
        }
    }

    /// <summary>
    /// One time series to acquire between <see cref="StartTime"/> and <see cref="EndTime"/>.
    /// </summary>
    public class DataConnectorAcquisitionContextTimeSeries
    {
        public DataConnectorAcquisitionContextTimeSeries(TimeSeriesBase<double> timeSeries, DateTime startTime, DateTime endTime)
        {
            this.TimeSeries = timeSeries;
            this.StartTime = startTime;
            this.EndTime = endTime;
        }

        public TimeSeriesBase<double> TimeSeries { get; }

        /// <summary>
        /// Gets the connector source of the time series.
        /// </summary>
        public TimeSeriesDataConnectorSource<double> Source => this.TimeSeries.Source;

        public DateTime StartTime { get; }

        public DateTime EndTime { get; }
    }
}
