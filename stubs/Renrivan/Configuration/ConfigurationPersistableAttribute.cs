// Stand-in for the Renrivan platform: marks the settings that the platform persists with a connector.
namespace FendaVia.Renrivan.Configuration
{
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class ConfigurationPersistableAttribute : Attribute
    {
    }
}
