/*
 * A registration form model. The names and both password fields are Validatable<string> wrappers,
 * created up front so they start non-null, while id, email and verification code are plain
 * strings. Replacing a wrapper, the country or the title raises change notification through
 * SetProperty; id, email and code don't notify.
 */
using GalroNex.Pantheon.Core.Common.Data.Validation;

namespace GalroNex.Pantheon.Core.Domain.Models.Accounts;

public class RegistrationProfile : ObservableObject
{
    #region Fields
    private Validatable<string> firstName = new();
    private Validatable<string> surname = new();
    private Validatable<string> password = new();
    private Validatable<string> confirmPassword = new();
    private Common.Country? selectedCountry;
    private Common.Title? selectedTitle;
    private string? id;
    private string? email;
    private string? verificationCode;
    #endregion

    #region Properties

    public string? Id
    {
        get => id;
        set => id = value;
    }
    public string? Email
    {
        get => email;
        set => email = value;
    }
    public string? VerificationCode
    {
        get => verificationCode;
        set => verificationCode = value;
    }

    /// <summary>
    /// Setting this replaces the whole wrapper and notifies. Edits to the value inside the existing
    /// wrapper never pass through this setter.
    /// </summary>
    public Validatable<string> FirstName
    {
        get => firstName;
        set => SetProperty(ref firstName, value);
    }

    public Validatable<string> Surname
    {
        get => surname;
        set => SetProperty(ref surname, value);
    }

    public Validatable<string> Password
    {
        get => password;
        set => SetProperty(ref password, value);
    }

    public Validatable<string> ConfirmPassword
    {
        get => confirmPassword;
        set => SetProperty(ref confirmPassword, value);
    }

    public Common.Country? SelectedCountry
    {
        get => selectedCountry;
        set => SetProperty(ref selectedCountry, value);
    }

    public Common.Title? SelectedTitle
    {
        get => selectedTitle;
        set => SetProperty(ref selectedTitle, value);
    }

    #endregion
}
