/*
 * Holds the state of a registration form for data binding. First name, surname, password and
 * confirmation each wrap in a Validatable<string>, country and title hold the picked values, and
 * id, email and verification code are plain strings. Properties that go through SetProperty raise
 * change notifications when a new value is assigned; the three plain ones do not.
 */
using GalroNex.Pantheon.Models.Models.Common;
using GalroNex.Pantheon.Models.Validation;
using Xamarin.CommunityToolkit.ObjectModel;

namespace GalroNex.Pantheon.Models.Models.Accounts;

public sealed class RegistrationProfile : ObservableObject
{
    /// <summary>
    /// Each Validatable starts as a fresh instance, so bindings can read it before any setter runs.
    /// </summary>
    private Validatable<string> _firstName = new Validatable<string>();
    private Validatable<string> _surname = new Validatable<string>();
    private Validatable<string> _password = new Validatable<string>();
    private Validatable<string> _confirmPassword = new Validatable<string>();
    private Country _selectedCountry;
    private Title _selectedTitle;
    private string _id;
    private string _email;
    private string _verificationCode;

    /// <summary>
    /// Id, Email and VerificationCode write their fields directly, so bound views are not told when
    /// these values change.
    /// </summary>
    public string Id
    {
        set => _id = value;
        get => _id;
    }

    public string Email
    {
        set => _email = value;
        get => _email;
    }

    public string VerificationCode
    {
        set => _verificationCode = value;
        get => _verificationCode;
    }

    public Validatable<string> FirstName
    {
        set => SetProperty(ref _firstName, value);
        get => _firstName;
    }

    public Validatable<string> Surname
    {
        set => SetProperty(ref _surname, value);
        get => _surname;
    }

    public Validatable<string> Password
    {
        set => SetProperty(ref _password, value);
        get => _password;
    }

    public Validatable<string> ConfirmPassword
    {
        set => SetProperty(ref _confirmPassword, value);
        get => _confirmPassword;
    }

    public Country SelectedCountry
    {
        set => SetProperty(ref _selectedCountry, value);
        get => _selectedCountry;
    }

    public Title SelectedTitle
    {
        set => SetProperty(ref _selectedTitle, value);
        get => _selectedTitle;
    }
}
