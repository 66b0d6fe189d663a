// Stand-in for the Renrivan platform: a persisted reference to another entity.
namespace FendaVia.Renrivan
{
    /// <summary>
    /// A reference whose target may be unset.
    /// </summary>
    public interface IEntityReference
    {
        object Instance { get; }
    }

    /// <summary>
    /// A reference to an entity of type <typeparamref name="T"/>.
    /// </summary>
    public class EntityReference<T> : IEntityReference
        where T : class
    {
        public T Instance { get; set; }

        object IEntityReference.Instance => this.Instance;
    }
}
