/*
 * A validation rule that checks a value against a regular expression and RegexOptions fixed at
 * construction. Null or empty input passes, so this rule only judges format and leaves
 * requiredness to other rules.
 */
using GalroNex.Pantheon.Models.Validation.Abstractions;

namespace GalroNex.Pantheon.Core.Common.Data.Validation;

public class RegExValidationRule<T> : IValidationRule<T>
{
    #region Fields
    readonly string? regExString;
    private string? id;
    private string? validationMessage;
    private Validatable<T> owner;
    readonly RegexOptions option;
    #endregion

    #region Constructor
    /// <summary>
    /// The options default to None. EmailValidationRule passes IgnoreCase through here, and
    /// PasswordValidationRule keeps the default.
    /// </summary>
    public RegExValidationRule(string regularExpression, RegexOptions option = RegexOptions.None)
    {
        regExString = regularExpression;
        this.option = option;
    }
    #endregion

    #region Properties

    public string? Id
    {
        get { return id; }
        set { id = value; }
    }

    public string? ValidationMessage
    {
        get { return validationMessage; }
        set { validationMessage = value; }
    }

    public Validatable<T> Owner
    {
        get { return owner; }
        set { owner = value; }
    }
    #endregion

    #region Methods

    public bool Validate(T value)
    {
        // value?.ToString() folds null and empty together. For example, null or "" returns true
        // without the pattern ever running.
        if (string.IsNullOrEmpty(value?.ToString()))
        {
            return true;
        }

        else if (!Regex.IsMatch(value as string, regExString, this.option))
        {
            return false;
        }

        else
        {
            return true;
        }
    }
    #endregion
}
