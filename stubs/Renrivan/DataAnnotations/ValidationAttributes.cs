// Stand-in for the Renrivan platform: the validation attributes of connector settings.
namespace FendaVia.Renrivan.DataAnnotations
{
    using System.ComponentModel.DataAnnotations;

    /// <summary>
    /// A time span that must be positive, or zero when <see cref="AllowZero"/> is set.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class PositiveTimeSpanAttribute : ValidationAttribute
    {
        public bool AllowZero { get; set; }

        public override bool IsValid(object value)
        {
            return value is TimeSpan timeSpan && (timeSpan > TimeSpan.Zero || (this.AllowZero && timeSpan == TimeSpan.Zero));
        }
    }

    /// <summary>
    /// A string that is an IP address; null is left to <see cref="RequiredAttribute"/>.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class IPAddressAttribute : ValidationAttribute
    {
        public override bool IsValid(object value)
        {
            return value is null || (value is string text && System.Net.IPAddress.TryParse(text, out _));
        }
    }

    /// <summary>
    /// An entity reference that must point at an instance.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class EntityReferenceRequiredAttribute : ValidationAttribute
    {
        public override bool IsValid(object value)
        {
            return value is IEntityReference reference && reference.Instance is not null;
        }
    }
}
