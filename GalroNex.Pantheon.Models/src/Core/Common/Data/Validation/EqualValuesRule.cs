/*
 * A validation rule that passes when a value equals the one returned by a caller-supplied factory.
 * The factory must be set before Validate runs, and it is called anew on every validation. Owner,
 * Id and ValidationMessage are stored but play no part in the comparison.
 */
using GalroNex.Pantheon.Models.Validation.Abstractions;

namespace GalroNex.Pantheon.Core.Common.Data.Validation;

public class EqualValuesRule<T> : IValidationRule<T>
{
    #region Fields

    private string id;

    private string validationMessage;

    private Validatable<T> owner;

    /// <summary>
    /// This is invoked on each Validate call, so the comparison uses the other side's current value
    /// rather than a snapshot taken when the rule was configured.
    /// </summary>
    private Func<T>? compareValueFactory;

    #endregion

    #region Properties

    public string Id
    {
        get { return id; }
        set { id = value; }
    }

    public string ValidationMessage
    {
        get { return validationMessage; }
        set { validationMessage = value; }
    }

    public Validatable<T> Owner
    {
        get { return owner; }
        set { owner = value; }
    }

    public Func<T>? CompareValueFactory
    {
        get { return compareValueFactory; }
        set { compareValueFactory = value; }
    }

    #endregion

    #region Methods

    /// <summary>
    /// Both sides are null-checked before comparing. Two nulls count as equal, and exactly one null
    /// fails. Otherwise EqualityComparer&lt;T&gt;.Default decides: for strings, "abc" vs "abc"
    /// gives true and "abc" vs "ABC" gives false.
    /// </summary>
    public bool Validate(T value)
    {
        // A missing factory is treated as a setup error, so this throws ArgumentException instead
        // of returning false.
        if (CompareValueFactory is null)
        {
            throw new ArgumentException(string.Format(Properties.Resources.AppResources.RuleIs, Properties.Resources.AppResources.EqualValuesRule), Properties.Resources.AppResources.EqualValuesRule);
        }

        T compareValue = CompareValueFactory.Invoke();

        if ((value is null && compareValue is null))
        {
            return true;
        }

        else if (value is not null && compareValue is null)
        {
            return false;
        }

        else if (value is null && compareValue is not null)
        {
            return false;
        }

        else
        {
            return EqualityComparer<T>.Default.Equals(value, compareValue);
        }
    }
    #endregion
}
