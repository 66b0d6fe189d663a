namespace FendaVia.Renrivan.Connectors.Opc.HDA.Renrivan
{
    using System;
    using System.Diagnostics;
    using System.Linq;

    using Microsoft.Extensions.Logging;

    /// <summary>
    /// Logs the beginning of an operation when created and its completion when disposed; a completion
    /// slower than the limit is logged with the exceeded message at its own level.
    /// </summary>
    internal sealed class TimedOperation : IDisposable
    {
        private readonly ILogger logger;
        private readonly LogLevel level;
        private readonly TimeSpan? warnIfExceeds;
        private readonly object identifier;
        private readonly string description;
        private readonly LogLevel levelExceeds;
        private readonly string completedMessage;
        private readonly string exceededOperationMessage;
        private readonly object[] propertyValues;
        private readonly Stopwatch stopwatch;

        /// <summary>
        /// Initializes a new instance of the <see cref="TimedOperation"/> class.
        /// </summary>
        public TimedOperation(ILogger logger, LogLevel level, TimeSpan? warnIfExceeds, object identifier, string description, LogLevel levelExceeds, string beginningMessage, string completedMessage, string exceededOperationMessage, object[] propertyValues)
        {
            this.logger = logger;
            this.level = level;
            this.warnIfExceeds = warnIfExceeds;
            this.identifier = identifier;
            this.description = description;
            this.levelExceeds = levelExceeds;
            this.completedMessage = completedMessage;
            this.exceededOperationMessage = exceededOperationMessage;
            this.propertyValues = propertyValues ?? Array.Empty<object>();

            this.Log(this.level, beginningMessage);
            this.stopwatch = Stopwatch.StartNew();
        }

        public void Dispose()
        {
            this.stopwatch.Stop();
            var elapsed = this.stopwatch.Elapsed;
            if (this.warnIfExceeds.HasValue && elapsed > this.warnIfExceeds.Value)
            {
                this.Log(this.levelExceeds, this.exceededOperationMessage, this.warnIfExceeds.Value, elapsed, elapsed.TotalMilliseconds);
            }
            else
            {
                this.Log(this.level, this.completedMessage, elapsed, elapsed.TotalMilliseconds);
            }
        }

        private void Log(LogLevel logLevel, string template, params object[] values)
        {
            // Every template starts with the identifier and the description; the extra property values follow
            // the template's own values.
            this.logger.Log(logLevel, template, new[] { this.identifier, this.description }.Concat(values).Concat(this.propertyValues).ToArray());
        }
    }
}
