/*
 * Each static method returns a new Xamarin.Forms Binding for this page, naming view-model members
 * with nameof and giving nested members as dotted string paths.
 */
namespace GalroNex.Pantheon.Search.Membership;

using Core.ViewModels.Search.Membership;
using Xamarin.Forms;

public partial class ReviewCompanyDetailsPage
{
    private static Binding OpenFaqBinding() =>
        new Binding(nameof(ReviewCompanyDetailsPageViewModel.OpenFAQCommand));

    /// <summary>
    /// Dotted string paths are resolved against the binding context only at runtime, so renaming a
    /// property they name is not caught at compile time.
    /// </summary>
    private static Binding CompanyNameBinding() =>
        new Binding("CompanyManager.Account.Name");

    private static Binding OpenEditCompanyDetailsBinding() =>
        new Binding(nameof(ReviewCompanyDetailsPageViewModel.OpenEditCompanyDetailsCommand));

    private static Binding PersonalNameBinding() =>
        new Binding("UserContext.PersonalName");

    private static Binding BillingAddressBinding() =>
        new Binding(nameof(ReviewCompanyDetailsPageViewModel.BillingAddress));

    /// <summary>
    /// The secondary number binding below follows the same path shape.
    /// </summary>
    private static Binding PrimaryPhoneNumberBinding() =>
        new Binding("CompanyManager.Account.PrimaryPhoneNumber.TelephoneNumber");

    private static Binding SecondaryPhoneNumberBinding() =>
        new Binding("CompanyManager.Account.SecondaryPhoneNumber.TelephoneNumber");

    private static Binding FiscalStatusDataBinding() =>
        new Binding("FiscalDataManager.FiscalStatusData");

    private static Binding ContinueBinding() =>
        new Binding(nameof(ReviewCompanyDetailsPageViewModel.ContinueCommand));
}
