// Stand-in for the Renrivan platform: how the platform validates an object's settings.
namespace FendaVia.Renrivan.DataAnnotations
{
    using System.ComponentModel.DataAnnotations;
    using System.Reflection;

    /// <summary>
    /// Checks the validation attributes of every property, public or not, of the object and its base types.
    /// </summary>
    public static class SettingsValidator
    {
        public static IList<ValidationResult> Validate(object instance)
        {
            var results = new List<ValidationResult>();
            for (var type = instance.GetType(); type is not null; type = type.BaseType)
            {
                foreach (var property in type.GetProperties(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    var context = new ValidationContext(instance) { MemberName = property.Name };
                    Validator.TryValidateValue(property.GetValue(instance), context, results, property.GetCustomAttributes<ValidationAttribute>());
                }
            }

            return results;
        }
    }
}
