/*
 * String rule that checks length against optional inclusive bounds; a null or empty string fails
 * even when no bounds are set.
 */
using GalroNex.Pantheon.Models.Validation.Abstractions;

namespace GalroNex.Pantheon.Core.Common.Data.Validation;

public class StringLengthValidationRule : IValidationRule<string>
{
    public string Id { get; set; }
    public string ValidationMessage { get; set; }
    public Validatable<string> Owner { get; set; }
    public int? MinLength { get; set; }
    public int? MaxLength { get; set; }

    public bool Validate(string value)
    {
        if (string.IsNullOrEmpty(value))
        {
            return false;
        }

        // With MinLength 3 and MaxLength 5, "ab" fails here, "abcdef" fails below and "abc" to
        // "abcde" pass; an unset bound is skipped.
        if (this.MinLength.HasValue && value.Length < this.MinLength.Value)
        {
            return false;
        }

        if (this.MaxLength.HasValue && value.Length > this.MaxLength.Value)
        {
            return false;
        }

        return true;
    }
}
