/*
 * A rule whose result is set from outside: Validate ignores the value and returns
 * IsTaxVatNumberValid, which defaults to false, so the rule fails until a caller sets that flag.
 */
using GalroNex.Pantheon.Models.Validation.Abstractions;

namespace GalroNex.Pantheon.Models.Validation
{
    public sealed class TaxVatNumberValidationRule : IValidationRule<string>
    {
        public string Id { get; set; }
        public string ValidationMessage { get; set; }

        public Validatable<string> Owner { get; set; }

        public bool IsTaxVatNumberValid { get; set; }

        public bool IsRuleValid { get; set; }

        public bool IsUIVisible { get; set; }

        public bool Validate(string value)
        {
            return IsTaxVatNumberValid;
        }
    }
}
