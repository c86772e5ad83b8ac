/*
 * Rule for a Validatable<T> that fails when the value is null or its ToString text is empty or
 * whitespace, so 0 passes as "0".
 */
using GalroNex.Pantheon.Models.Validation.Abstractions;

namespace GalroNex.Pantheon.Core.Common.Data.Validation;

public class RequiredValidationRule<T> : IValidationRule<T>
{
    public string Id { get; set; }
    public string ValidationMessage { get; set; }
    public Validatable<T> Owner { get; set; }

    public bool Validate(T value)
    {
        return !string.IsNullOrWhiteSpace(value?.ToString());
    }
}
