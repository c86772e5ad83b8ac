/*
 * String rule whose result is just the IsTaxVatNumberValid flag, ignoring the value passed in, so
 * whatever sets that flag decides the outcome.
 */
using GalroNex.Pantheon.Models.Validation.Abstractions;

namespace GalroNex.Pantheon.Core.Common.Data.Validation;

public class TaxVatNumberValidationRule : IValidationRule<string>
{
    public string Id { get; set; }
    public string ValidationMessage { get; set; }
    public Validatable<string> Owner { get; set; }
    public bool IsTaxVatNumberValid { get; set; }

    public bool Validate(string value)
    {
        return IsTaxVatNumberValid;
    }
}
