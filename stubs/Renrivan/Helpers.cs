// Stand-in for the Renrivan platform: the helpers and extensions that the connectors call.
namespace FendaVia.Renrivan
{
    using System.Collections.Concurrent;
    using System.Diagnostics;

    public static class ValidationHelper
    {
        public static void IsNotNull(object value, string parameterName)
        {
            ArgumentNullException.ThrowIfNull(value, parameterName);
        }

        public static void IsNotNullOrWhiteSpace(string value, string parameterName)
        {
            ArgumentException.ThrowIfNullOrWhiteSpace(value, parameterName);
        }
    }

    public static class AsyncHelper
    {
        /// <summary>
        /// Runs the asynchronous function on the thread pool and blocks until it completes.
        /// </summary>
        public static T RunSynchronously<T>(Func<Task<T>> function)
        {
            return Task.Run(function).GetAwaiter().GetResult();
        }
    }

    public static class TraceSourceExtensions
    {
        /// <summary>
        /// Creates the trace source named after <typeparamref name="T"/>.
        /// </summary>
        public static TraceSource Create<T>()
        {
            return new TraceSource(typeof(T).FullName, SourceLevels.All);
        }

        public static void TraceException(this TraceSource traceSource, Exception exception, string message)
        {
            traceSource.TraceEvent(TraceEventType.Error, 0, $"{message}: {exception}");
        }

        public static void TraceWarning(this TraceSource traceSource, string message)
        {
            traceSource.TraceEvent(TraceEventType.Warning, 0, message);
        }
    }

    public static class ServiceProviderExtensions
    {
        public static T TryGetService<T>(this Common.IServiceProvider provider)
        {
            return (T)provider.TryGetService(typeof(T));
        }
    }

    public static class CollectionExtensions
    {
        public static void ForEach<T>(this IEnumerable<T> items, Action<T> action)
        {
            foreach (var item in items)
            {
                action(item);
            }
        }

        /// <summary>
        /// Splits the items into chunks of <paramref name="size"/> items, the last one holding the rest.
        /// </summary>
        public static IEnumerable<IEnumerable<T>> Split<T>(this IEnumerable<T> items, int size)
        {
            return items.Chunk(size);
        }

        public static void AddRange<TKey, TValue>(this ConcurrentDictionary<TKey, TValue> dictionary, IEnumerable<KeyValuePair<TKey, TValue>> items)
        {
            foreach (var item in items)
            {
                dictionary.TryAdd(item.Key, item.Value);
            }
        }

        /// <summary>
        /// Rounds to the nearest whole second, keeping the kind.
        /// </summary>
        public static DateTime RoundToSeconds(this DateTime time)
        {
            var ticks = (time.Ticks + (TimeSpan.TicksPerSecond / 2)) / TimeSpan.TicksPerSecond * TimeSpan.TicksPerSecond;
            return new DateTime(ticks, time.Kind);
        }
    }
}
