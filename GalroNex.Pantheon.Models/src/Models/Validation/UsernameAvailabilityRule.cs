/*
 * Validate ignores the value and returns IsRuleValid, which defaults to false, so this rule fails
 * until a caller sets that flag to true.
 */
using GalroNex.Pantheon.Models.Validation.Abstractions;

namespace GalroNex.Pantheon.Models.Validation
{
    public sealed class UsernameAvailabilityRule : IValidationRule<string>
    {
        public string Id { get; set; }
        public string ValidationMessage { get; set; }

        public Validatable<string> Owner { get; set; }

        public bool IsRuleValid { get; set; }

        public bool IsUIVisible { get; set; }

        public bool Validate(string value)
        {
            return IsRuleValid;
        }
    }
}
