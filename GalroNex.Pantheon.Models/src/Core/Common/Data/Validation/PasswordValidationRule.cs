/*
 * Regex rule with default options and an initially empty validation message.
 */
namespace GalroNex.Pantheon.Core.Common.Data.Validation;

public class PasswordValidationRule<T> : RegExValidationRule<T>
{
    public PasswordValidationRule(string regex) : base(regex) => ValidationMessage = string.Empty;
}
