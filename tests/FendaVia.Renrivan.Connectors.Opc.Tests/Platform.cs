/*
 * Stands in for the runtime in tests: it builds a configuration holding the real-time feature
 * flag, lets a callback register connectors, and creates the application that acquisition contexts
 * run against. It also acts as the logger provider, so every message from the connectors lands in
 * one queue that Count searches by level and substring.
 */
namespace FendaVia.Renrivan.Connectors.Opc.Tests
{
    using System.Collections.Concurrent;

    using FendaVia.Renrivan.Connectors;
    using FendaVia.Renrivan.Execution;
    using FendaVia.Renrivan.Runtime;
    using FendaVia.Renrivan.TimeSeries;

    using Microsoft.Extensions.Configuration;
    using Microsoft.Extensions.DependencyInjection;
    using Microsoft.Extensions.Logging;

    /// <summary>
    /// Does the platform's part in tests: registration on a runtime context, then acquisition contexts.
    /// </summary>
    internal sealed class Platform : ILoggerProvider
    {
        public Platform(bool realTimeFeature = false, Action<RuntimeInitializationContext> register = null)
        {
            // The flag is stored as bool.ToString, so the runtime reads "True" or "False" under
            // Features:OpcUaSupportRealTimeAcquisition.
            var configuration = new ConfigurationBuilder()
                .AddInMemoryCollection(new Dictionary<string, string> { ["Features:OpcUaSupportRealTimeAcquisition"] = realTimeFeature.ToString() })
                .Build();
            this.Context = new RuntimeInitializationContext(configuration);
            // Registering itself at Trace level means even the lowest log messages reach Logs.
            this.Context.Services.AddLogging(builder => builder.AddProvider(this).SetMinimumLevel(LogLevel.Trace));
            // Registration must run before CreateApplication so the registered types and services
            // are in the built application.
            register?.Invoke(this.Context);
            this.Application = this.Context.CreateApplication();
        }

        public RuntimeInitializationContext Context { get; }

        public IExecutionApplication Application { get; }

        public ConcurrentQueue<(LogLevel Level, string Message)> Logs { get; } = new ConcurrentQueue<(LogLevel, string)>();

        /// <summary>
        /// Wraps a source in a double time series with the given window, the form that acquisition
        /// contexts take.
        /// </summary>
        public static DataConnectorAcquisitionContextTimeSeries Source(TimeSeriesDataConnectorSource<double> source, DateTime start, DateTime end)
        {
            return new DataConnectorAcquisitionContextTimeSeries(new TimeSeriesBase<double> { Source = source }, start, end);
        }

        public IReadOnlyList<DataConnectorAcquiredDataSamples<double>> Acquire(DataConnector connector, params DataConnectorAcquisitionContextTimeSeries[] sources)
        {
            // Casts each result to double samples; a result of another type makes the cast throw.
            // ToList fixes the order for index checks.
            return connector.Acquire(new DataConnectorAcquisitionContext(this.Application, sources)).Cast<DataConnectorAcquiredDataSamples<double>>().ToList();
        }

        /// <summary>
        /// Uses string.Contains, an ordinal case-sensitive match, so the searched text must match
        /// the message exactly.
        /// </summary>
        public int Count(LogLevel level, string text) => this.Logs.Count(l => l.Level == level && l.Message.Contains(text));

        /// <summary>
        /// Every category gets a logger writing to the same queue, so counts cover all sources.
        /// </summary>
        ILogger ILoggerProvider.CreateLogger(string categoryName) => new Logger(this.Logs);

        /// <summary>
        /// Nothing to release; the queue lives as long as the Platform.
        /// </summary>
        void IDisposable.Dispose()
        {
        }

        private sealed class Logger(ConcurrentQueue<(LogLevel, string)> logs) : ILogger
        {
            public IDisposable BeginScope<TState>(TState state) => null;

            public bool IsEnabled(LogLevel logLevel) => true;

            public void Log<TState>(LogLevel logLevel, EventId eventId, TState state, Exception exception, Func<TState, Exception, string> formatter)
            {
                // Only the formatted text and level are kept; the exception is seen only through
                // whatever the formatter puts in the message.
                logs.Enqueue((logLevel, formatter(state, exception)));
            }
        }
    }
}
