// Stand-in for the Renrivan platform: the data connector contract that the platform calls to acquire samples.
namespace FendaVia.Renrivan.Connectors
{
    /// <summary>
    /// Base of every data connector; the platform calls <see cref="Acquire"/> with an acquisition context.
    /// </summary>
    public abstract class DataConnector
    {
        /// <summary>
        /// Acquires the samples of the context's sources.
        /// </summary>
        /// <param name="context">The acquisition context.</param>
        /// <returns>One entry per acquired time series.</returns>
        public IReadOnlyList<DataConnectorAcquiredDataSamples> Acquire(IDataConnectorAcquisitionContext context)
        {
            return this.OnAcquire(context);
        }

        /// <summary>
        /// Called when acquiring data samples.
        /// </summary>
        /// <param name="context">The acquisition context.</param>
        /// <returns>One entry per acquired time series.</returns>
        protected abstract IReadOnlyList<DataConnectorAcquiredDataSamples> OnAcquire(IDataConnectorAcquisitionContext context);
    }
}
