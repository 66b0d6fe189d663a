// Stand-in for the Renrivan platform: display names read from a resource class.
namespace FendaVia.Renrivan
{
    using System.ComponentModel;
    using System.Reflection;

    /// <summary>
    /// A display name that is the named static property of a resource class.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Enum | AttributeTargets.Property)]
    public class LocalizableDisplayNameAttribute : DisplayNameAttribute
    {
        private readonly Type resourceType;
        private readonly string resourceName;

        public LocalizableDisplayNameAttribute(Type resourceType, string resourceName)
        {
            this.resourceType = resourceType;
            this.resourceName = resourceName;
        }

        public override string DisplayName => (string)this.resourceType
            .GetProperty(this.resourceName, BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)
            ?.GetValue(null);
    }

    /// <summary>
    /// The display name of an enum member, read like <see cref="LocalizableDisplayNameAttribute"/>.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public sealed class LocalizableEnumMemberDisplayNameAttribute : LocalizableDisplayNameAttribute
    {
        public LocalizableEnumMemberDisplayNameAttribute(Type resourceType, string resourceName)
            : base(resourceType, resourceName)
        {
        }
    }
}
