using GalroNex.Pantheon.Core.Abstractions.Base;
using GalroNex.Pantheon.Core.Abstractions.Application;
using GalroNex.Pantheon.Models.Models.Common;
using GalroNex.Pantheon.Models.Validation;
using GalroNex.Pantheon.Models.Validation.Abstractions;
using Xamarin.CommunityToolkit.ObjectModel;
using DryIoc;

namespace GalroNex.Pantheon.Core.ViewModels.Accounts.Utils
{
    public class NewAddressComponentHelper : ObservableObject
    {
        private Validatable<string> billingAddressLine1;

        private string billingAddressLine2;
        private string billingAddressLine3;

        private Validatable<string> city;

        private Validatable<string> postCode;

        private State county;

        /// <summary>
        /// These snapshot fields are filled by SetupInitialData and stay null until then.
        /// </summary>
        private string originalBillingAddressLine1;
        private string originalBillingAddressLine2;
        private string originalBillingAddressLine3;
        private string originalCity;
        private State originalCounty;
        private string originalPostCode;
        private IAsyncCommand updateCommand;

        public ITranslator Translator
        {
            get
            {
                // Each read opens a resolver scope on the application container, resolves
                // ITranslator, and disposes the scope when the block exits.
                using (var resolverContext = ResolverContext.OpenScope(AppContainer.Instance))
                {
                    return resolverContext.Resolve<ITranslator>();
                }
            }
        }

        public Validatable<string> BillingAddressLine1
        {
            get => this.billingAddressLine1;
            set => this.SetProperty(ref this.billingAddressLine1, value);
        }

        public string BillingAddressLine2
        {
            get => this.billingAddressLine2;
            set => this.SetProperty(ref this.billingAddressLine2, value);
        }

        public string BillingAddressLine3
        {
            get => this.billingAddressLine3;
            set => this.SetProperty(ref this.billingAddressLine3, value);
        }

        public Validatable<string> City
        {
            get => this.city;
            set => this.SetProperty(ref this.city, value);
        }

        public Validatable<string> Postcode
        {
            get => this.postCode;
            set => this.SetProperty(ref this.postCode, value);
        }

        public State County
        {
            get => this.county;
            set
            {
                this.SetProperty(ref this.county, value);
                // updateCommand is null until InitializeNewAddressFields runs, so County must not
                // be set before that call.
                this.updateCommand.RaiseCanExecuteChanged();
            }
        }

        public void InitializeNewAddressFields(IAsyncCommand updateCommand)
        {
            this.BillingAddressLine1 = new Validatable<string>();
            // Each required rule carries a translated validation message.
            this.BillingAddressLine1.AddRule(new RequiredValidationRule<string>
            {
                ValidationMessage = this.Translator[TranslationConstants.MyAccountPageEAddressL1]
            });

            this.City = new Validatable<string>();
            this.City.AddRule(new RequiredValidationRule<string>
            {
                ValidationMessage = this.Translator[TranslationConstants.MyAccountPageECityorTown]
            });

            // Stored here so that later County changes can raise CanExecuteChanged on it.
            this.updateCommand = updateCommand;

            this.Postcode = new Validatable<string>();
            this.Postcode.AddRule(new RequiredValidationRule<string>
            {
                ValidationMessage = this.Translator[TranslationConstants.MyAccountPageEPostcode]
            });
        }

        public void SetUpAllNewAddressFields(
            string billingAddressLine1 = null,
            string billingAddressLine2 = null,
            string billingAddressLine3 = null,
            string city = null,
            string postCode = null)
        {
            // BillingAddressLine1, City and Postcode must already exist, so
            // InitializeNewAddressFields has to run first. Omitted arguments clear their fields to
            // null, and County is not set here.
            this.BillingAddressLine1.Value = billingAddressLine1;
            this.BillingAddressLine2 = billingAddressLine2;
            this.BillingAddressLine3 = billingAddressLine3;
            this.City.Value = city;
            this.Postcode.Value = postCode;
        }

        /// <summary>
        /// Each of these is true when the field differs from its snapshot, not when it passes
        /// validation. Before SetupInitialData the snapshot is null, so any non-null value counts
        /// as changed.
        /// </summary>
        public bool ValidateBillingAddressLine1 => this.BillingAddressLine1.Value != this.originalBillingAddressLine1;

        public bool ValidateBillingAddressLine2 => this.BillingAddressLine2 != this.originalBillingAddressLine2;

        public bool ValidateBillingAddressLine3 => this.BillingAddressLine3 != this.originalBillingAddressLine3;

        public bool ValidateCity => this.City.Value != this.originalCity;

        public bool ValidatePostcode => this.Postcode.Value != this.originalPostCode;

        public bool ValidateCounty => this.County != this.originalCounty;

        /// <summary>
        /// Call this after the fields are loaded, so that later edits are compared against those
        /// loaded values.
        /// </summary>
        public void SetupInitialData()
        {
            this.originalBillingAddressLine1 = this.BillingAddressLine1.Value;
            this.originalBillingAddressLine2 = this.BillingAddressLine2;
            this.originalBillingAddressLine3 = this.BillingAddressLine3;
            this.originalCity = this.City.Value;
            this.originalCounty = this.County;
            this.originalPostCode = this.Postcode.Value;
        }
    }
}
