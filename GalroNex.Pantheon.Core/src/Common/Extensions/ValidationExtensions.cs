/*
 * Treats a validatable text field as failing when the field is missing, when its value is null or
 * empty, or when its validation flag is false.
 */
using GalroNex.Pantheon.Core.Extensions.Extensions;
using GalroNex.Pantheon.Models.Validation;

namespace GalroNex.Pantheon.Core.Common.Extensions
{
    public static class ValidationExtensions
    {
        public static bool IsNullOrInvalid(this Validatable<string> fieldForValidation)
        {
            return fieldForValidation == null || fieldForValidation.Value.IsNullOrEmpty() || !fieldForValidation.IsValid;
        }
    }
}
