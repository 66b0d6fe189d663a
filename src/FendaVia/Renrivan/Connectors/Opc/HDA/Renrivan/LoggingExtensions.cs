/*
 * Adds two logger helpers. One opens a TimedOperation for a described operation and returns it as
 * a disposable scope. The other builds a typed logger from the logger factory that an execution
 * application exposes as a service.
 */
namespace FendaVia.Renrivan.Connectors.Opc.HDA.Renrivan
{
    using System;

    using Microsoft.Extensions.Logging;

    using FendaVia.Renrivan.Execution;

    internal static class LoggingExtensions
    {
        public static IDisposable BeginTimedOperation(
            this ILogger logger,
            string description,
            string identifier = null,
            LogLevel level = LogLevel.Information,
            TimeSpan? warnIfExceeds = null,
            LogLevel levelExceeds = LogLevel.Warning,
            string beginningMessage = "Beginning operation {0}: {1}",
            string completedMessage = "Completed operation {0}: {1} in {2} ({3} ms)",
            string exceededOperationMessage = "Operation {0}: {1} exceeded the limit of {2} by completing in {3}  ({4} ms)",
            params object[] propertyValues)
        {
            object identifierValue = identifier;
            // A null or empty identifier is replaced by a new Guid, so every timed operation
            // carries an identifier even when the caller gives none.
            if (string.IsNullOrEmpty(identifier))
            {
                identifierValue = Guid.NewGuid();
            }

            return new TimedOperation(
                logger,
                level,
                warnIfExceeds,
                identifierValue,
                description,
                levelExceeds,
                beginningMessage,
                completedMessage,
                exceededOperationMessage,
                propertyValues);
        }

        public static ILogger<TService> GetLogger<TService>(this IExecutionApplication application)
        {
            // Each call asks the application for its ILoggerFactory and creates a new logger
            // categorized by TService.
            return application.GetService<ILoggerFactory>().CreateLogger<TService>();
        }
    }
}
