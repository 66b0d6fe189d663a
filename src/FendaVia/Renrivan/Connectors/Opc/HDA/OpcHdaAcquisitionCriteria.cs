namespace FendaVia.Renrivan.Connectors.Opc.HDA
{
    using System;
    using System.Collections.Generic;
    using System.Threading;

    using Microsoft.Extensions.Logging;

    using FendaVia.Renrivan.Connectors.Opc.HDA.Renrivan;
    using FendaVia.Renrivan.Execution;

    using IServiceProvider = FendaVia.Renrivan.Common.IServiceProvider;

    /// <summary>
    /// Represents an OPC HDA acquisition criteria.
    /// </summary>
    /// <seealso cref="IServiceProvider" />
    public class OpcHdaAcquisitionCriteria : IServiceProvider
    {
        /// <summary>
        /// Only used to resolve services and loggers for the provider; the criteria never reads
        /// data from it.
        /// </summary>
        private readonly IExecutionApplication executionApplication;

        /// <summary>
        /// Initializes a new instance of the <see cref="OpcHdaAcquisitionCriteria" /> class.
        /// </summary>
        /// <param name="treatBadQualityTagsAsInvalid">If set to <c>true</c> [treat bad quality tags as invalid].</param>
        /// <param name="sources">The sources.</param>
        /// <param name="cancellationToken">The cancellation token.</param>
        /// <param name="executionApplication">The execution application.</param>
        public OpcHdaAcquisitionCriteria(bool treatBadQualityTagsAsInvalid, IReadOnlyList<DataConnectorAcquisitionContextTimeSeries> sources, CancellationToken cancellationToken, IExecutionApplication executionApplication)
        {
            // Carries the connector flag, sources and token unchanged so a provider has everything
            // for one acquisition in one object.
            this.TreatBadQualityTagsAsInvalid = treatBadQualityTagsAsInvalid;
            this.Sources = sources;
            this.CancellationToken = cancellationToken;
            this.executionApplication = executionApplication;
        }

        /// <summary>
        /// Gets the cancellation token.
        /// </summary>
        /// <value>The cancellation token.</value>
        public CancellationToken CancellationToken { get; }

        /// <summary>
        /// Gets the sources.
        /// </summary>
        /// <value>The sources.</value>
        public IReadOnlyList<DataConnectorAcquisitionContextTimeSeries> Sources { get; }

        /// <summary>
        /// Gets a value indicating whether [treat bad quality tags as invalid].
        /// </summary>
        /// <value><c>true</c> if [treat bad quality tags as invalid]; otherwise, <c>false</c>.</value>
        public bool TreatBadQualityTagsAsInvalid { get; }

        /// <summary>
        /// Tries to get the specified service from the service provider.
        /// </summary>
        /// <param name="serviceType">The type of the service.</param>
        /// <returns>
        /// The specified Service instance, or <c>null</c> if no service was available.
        /// </returns>
        /// <exception cref="System.ArgumentNullException">serviceType</exception>
        public object TryGetService(Type serviceType)
        {
            // Throws on a null type before delegating; a null result from the application is
            // passed back as is, meaning no service.
            ValidationHelper.IsNotNull(serviceType, nameof(serviceType));
            return this.executionApplication.GetService(serviceType);
        }

        /// <summary>
        /// Gets a logger for the specified type.
        /// </summary>
        /// <typeparam name="T">The type the logger is created for.</typeparam>
        /// <returns>The logger.</returns>
        public virtual ILogger<T> GetLogger<T>()
        {
            // Virtual so a subclass can supply other loggers; the base version relies on the
            // application resolving an ILoggerFactory.
            return this.executionApplication.GetLogger<T>();
        }
    }
}
