/*
 * Loads the page's XAML at runtime, attaches the named elements to fields, and supplies static
 * accessors that read and write properties on a DepositBalancesPageViewModel. Each getter returns
 * the property value paired with a validity flag. The flag is false, and the value is the type's
 * default, when the view model is null. Each setter writes only to a non-null view model. Each
 * "Part" method returns the view model unchanged, so the object that owns a property can be
 * reached separately from its value.
 */
using GalroNex.Pantheon.Common.Components;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
namespace GalroNex.Pantheon.Accounts.BillingAndPayments.DepositBalances
{
    [XamlFilePathAttribute("Accounts\\BillingAndPayments\\DepositBalances\\DepositBalancesPage.xaml")]
    public sealed partial class DepositBalancesPage : global::GalroNex.Pantheon.Common.Pages.BaseContentPage<global::GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments.DepositBalances.DepositBalancesPageViewModel>
    {
        
        #pragma warning disable
        /// <summary>
        /// Loading must come before the lookups below, because FindByName can only resolve names
        /// once LoadFromXaml has built the element tree. Reading any of these fields before this
        /// method runs sees them unassigned.
        /// </summary>
        private void __InitComponentRuntime()
        {
            global::Xamarin.Forms.Xaml.Extensions.LoadFromXaml<DepositBalancesPage>(this, typeof(DepositBalancesPage));
            // Each string key must match an x:Name in the page's XAML. Renaming an element in the
            // markup without changing the key here breaks that field's assignment.
            depositBalancesPage = this.FindByName<global::GalroNex.Pantheon.Common.Pages.BaseContentPage<global::GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments.DepositBalances.DepositBalancesPageViewModel>>("depositBalancesPage");
            CollectionView = this.FindByName<global::GalroNex.Pantheon.Common.Components.CustomCollectionView>("CollectionView");
            infoContainer = this.FindByName<global::Xamarin.Forms.Grid>("infoContainer");
            iconFrame = this.FindByName<global::Xamarin.Forms.Frame>("iconFrame");
            titleLabel = this.FindByName<global::Xamarin.Forms.Label>("titleLabel");
        }
        
        /// <summary>
        /// The tuple keeps "no view model" apart from a genuine false value. A null view model
        /// returns default, which is (false, false). A view model whose AccountHasDepositBalances
        /// is false returns (false, true).
        /// </summary>
        private static (bool Property, bool Validity) GetAccountHasDepositBalances1(global::GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments.DepositBalances.DepositBalancesPageViewModel viewModel)
        {
            var source = viewModel;
            if (viewModel!= null) 
            {
                return (source.AccountHasDepositBalances, true);
            }
            return default;
        }
        
        /// <summary>
        /// With a null view model the assignment is skipped silently rather than throwing.
        /// </summary>
        private static void SetAccountHasDepositBalances1(global::GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments.DepositBalances.DepositBalancesPageViewModel viewModel, bool value)
        {
            var source = viewModel;
            if (viewModel!= null) 
            {
                source.AccountHasDepositBalances = value;
            }
        }
        
        /// <summary>
        /// Returns the argument as object, including null, with no property access.
        /// </summary>
        private static object GetAccountHasDepositBalancesPart1(global::GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments.DepositBalances.DepositBalancesPageViewModel viewModel)
        {
            return viewModel;
        }
        
        /// <summary>
        /// For this reference-typed property, a null view model gives (null, false). A view model
        /// whose DepositBalanceCountries is itself null gives (null, true), so callers should check
        /// Validity rather than the collection.
        /// </summary>
        private static (global::System.Collections.ObjectModel.ObservableCollection<global::GalroNex.Pantheon.Models.Models.Accounts.BillingAndPayments.DepositBalances.DepositBalanceCountry> Property, bool Validity) GetDepositBalanceCountries1(global::GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments.DepositBalances.DepositBalancesPageViewModel viewModel)
        {
            var source = viewModel;
            if (viewModel!= null) 
            {
                return (source.DepositBalanceCountries, true);
            }
            return default;
        }
        
        /// <summary>
        /// The incoming collection reference is stored as given, and only when the view model is
        /// non-null.
        /// </summary>
        private static void SetDepositBalanceCountries1(global::GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments.DepositBalances.DepositBalancesPageViewModel viewModel, global::System.Collections.ObjectModel.ObservableCollection<global::GalroNex.Pantheon.Models.Models.Accounts.BillingAndPayments.DepositBalances.DepositBalanceCountry> value)
        {
            var source = viewModel;
            if (viewModel!= null) 
            {
                source.DepositBalanceCountries = value;
            }
        }
        
        /// <summary>
        /// Same as the first Part method: hands back the view model itself as the owner of
        /// DepositBalanceCountries.
        /// </summary>
        private static object GetDepositBalanceCountriesPart1(global::GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments.DepositBalances.DepositBalancesPageViewModel viewModel)
        {
            return viewModel;
        }
        
        /// <summary>
        /// Reads the same DepositBalanceCountries property as the first getter, with identical null
        /// handling, so the two stay interchangeable in behaviour.
        /// </summary>
        private static (global::System.Collections.ObjectModel.ObservableCollection<global::GalroNex.Pantheon.Models.Models.Accounts.BillingAndPayments.DepositBalances.DepositBalanceCountry> Property, bool Validity) GetDepositBalanceCountries2(global::GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments.DepositBalances.DepositBalancesPageViewModel viewModel)
        {
            var source = viewModel;
            if (viewModel!= null) 
            {
                return (source.DepositBalanceCountries, true);
            }
            return default;
        }
        
        /// <summary>
        /// Identical write to the first DepositBalanceCountries setter, skipped when the view model
        /// is null.
        /// </summary>
        private static void SetDepositBalanceCountries2(global::GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments.DepositBalances.DepositBalancesPageViewModel viewModel, global::System.Collections.ObjectModel.ObservableCollection<global::GalroNex.Pantheon.Models.Models.Accounts.BillingAndPayments.DepositBalances.DepositBalanceCountry> value)
        {
            var source = viewModel;
            if (viewModel!= null) 
            {
                source.DepositBalanceCountries = value;
            }
        }
        
        /// <summary>
        /// Returns the view model unchanged, as the other Part methods do.
        /// </summary>
        private static object GetDepositBalanceCountriesPart2(global::GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments.DepositBalances.DepositBalancesPageViewModel viewModel)
        {
            return viewModel;
        }
        
        /// <summary>
        /// Repeats the AccountHasDepositBalances read. A null view model yields (false, false), and
        /// a loaded one yields (value, true).
        /// </summary>
        private static (bool Property, bool Validity) GetAccountHasDepositBalances2(global::GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments.DepositBalances.DepositBalancesPageViewModel viewModel)
        {
            var source = viewModel;
            if (viewModel!= null) 
            {
                return (source.AccountHasDepositBalances, true);
            }
            return default;
        }
        
        /// <summary>
        /// Writes AccountHasDepositBalances only on a non-null view model, with no other side
        /// effect here.
        /// </summary>
        private static void SetAccountHasDepositBalances2(global::GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments.DepositBalances.DepositBalancesPageViewModel viewModel, bool value)
        {
            var source = viewModel;
            if (viewModel!= null) 
            {
                source.AccountHasDepositBalances = value;
            }
        }
        
        /// <summary>
        /// Returns the view model as the owner of AccountHasDepositBalances, null included.
        /// </summary>
        private static object GetAccountHasDepositBalancesPart2(global::GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments.DepositBalances.DepositBalancesPageViewModel viewModel)
        {
            return viewModel;
        }
        
        /// <summary>
        /// Read-only accessor with no matching setter in this class. A null view model gives (null,
        /// false), while a null NoDepositBalancesText on a live view model gives (null, true).
        /// </summary>
        private static (string Property, bool Validity) GetNoDepositBalancesText(global::GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments.DepositBalances.DepositBalancesPageViewModel viewModel)
        {
            var source = viewModel;
            if (viewModel!= null) 
            {
                return (source.NoDepositBalancesText, true);
            }
            return default;
        }
        
        /// <summary>
        /// Returns the view model unchanged as the object owning NoDepositBalancesText.
        /// </summary>
        private static object GetNoDepositBalancesTextPart(global::GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments.DepositBalances.DepositBalancesPageViewModel viewModel)
        {
            return viewModel;
        }
    }
}
