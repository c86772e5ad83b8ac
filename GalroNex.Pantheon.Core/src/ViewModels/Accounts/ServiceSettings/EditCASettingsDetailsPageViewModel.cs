/*
 * A view model for editing a CCA configuration's short description, website and one field that
 * holds either the greeting or the company name, depending on the plan. Forward navigation hands
 * it a CcaConfiguration, whose values are copied into three validatable fields on the main thread.
 * Each field change re-checks whether the update command may run. Updating sends an edited clone
 * to the remote service. On success it sets hasUpdated, navigates back and shows a toast, which
 * skips the leave prompt and tells the parent page to refresh.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Threading;
using System.Threading.Tasks;
using GalroNex.Pantheon.Core.Abstractions.Application;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Extensions;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Core.Common.ViewModels;
using GalroNex.Pantheon.Core.Common.ViewModels.Popups;
using GalroNex.Pantheon.Core.Constants;
using GalroNex.Pantheon.Core.Extensions.Extensions;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Models.Models.ServiceSettings;
using GalroNex.Pantheon.Models.Validation;
using Xamarin.CommunityToolkit.ObjectModel;

namespace GalroNex.Pantheon.Core.ViewModels.Accounts.ServiceSettings
{
    public sealed class EditCASettingsDetailsPageViewModel : BaseViewModel
    {
        #region Private Members

        private readonly IServiceSettingsRemoteService serviceSettingsRemoteService;
        /// <summary>
        /// Set only in OnNavigatedToAsync. While it is null, CanUpdate is false and the
        /// plan-dependent limits fall back to the premium values.
        /// </summary>
        private CcaConfiguration ccaConfiguration;
        /// <summary>
        /// Set after a successful save, so that CanNavigateFromAsync lets the page go without a
        /// prompt and OnNavigatedFromAsync asks the parent to refresh.
        /// </summary>
        private bool hasUpdated;
        private string specialInstructions;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly IAsyncCommand updateCommand;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly Validatable<string> description = new Validatable<string>();

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly Validatable<string> website = new Validatable<string>();

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly Validatable<string> greetingCompanyName = new Validatable<string>();
        #endregion

        #region Constructors
        public EditCASettingsDetailsPageViewModel(IBaseService baseService, IServiceSettingsRemoteService serviceSettingsRemoteService) : base(baseService)
        {
            this.serviceSettingsRemoteService = serviceSettingsRemoteService;
            // Only the greeting/company field gets a rule, so CanUpdate checks only its validity;
            // description and website accept any value.
            this.GreetingCompanyName.AddRule(new RequiredValidationRule<string>
            {
                ValidationMessage = this.Translator[StringConstants.CaSettingRequiredMessage]
            });

            // We could create a single EventHandler but this code is easier to understand
            this.Description.ValueChanged += this.OnValueChanged;
            this.Website.ValueChanged += this.OnValueChanged;
            this.GreetingCompanyName.ValueChanged += this.OnValueChanged;

            // CanUpdate is re-queried whenever OnValueChanged raises RaiseCanExecuteChanged after
            // a field edit.
            this.updateCommand = new CustomAsyncCommand(this.UpdateAsync, this.CanUpdate);
        }
        #endregion

        #region Public Properties

        public IAsyncCommand UpdateCommand => this.updateCommand;
        public Validatable<string> Description => this.description;
        public Validatable<string> Website => this.website;     
        public Validatable<string> GreetingCompanyName =>  this.greetingCompanyName;

        /// <summary>
        /// Builds the preview label as the translated greeting, a colon, a space and the translated
        /// customer salutation.
        /// </summary>
        public string GreetingsPreview => $"{this.Translator[LabelConstants.Greetings]}{StringConstants.Colon}{StringConstants.Space}{this.Translator[LabelConstants.DearCustomer]}";
        public string SpecialInstructions
        {
            get => this.specialInstructions;
            set => this.SetProperty(ref this.specialInstructions, value);
        }

        public bool IsPremiumPlan => this.ccaConfiguration?.IsPremiumServicePlan ?? false;
        /// <summary>
        /// Example: a non-premium plan allows 60 greeting and 250 description characters. A premium
        /// plan, or no configuration yet, allows 500 for both.
        /// </summary>
        public int GreetingsTextLimit => (this.ccaConfiguration == null || this.ccaConfiguration.IsPremiumServicePlan) ? 500 : 60;
        public int DescriptionTextLimit => (this.ccaConfiguration == null || this.ccaConfiguration.IsPremiumServicePlan) ? 500 : 250;
        public int SpecialInstructionsTextLimit => 1139;
        public string SpecialInstructionsMaxText
        {
            get
            {
                // Fills the quantity placeholder of the translated character-limit label with
                // 1139. The result is then wrapped with the translated optional label as "(limit
                // text / optional text)".
                var instructionsTextLimit = this.Translator[LabelConstants.CharactersLimit].Interpolate(new Dictionary<string, string>
                {
                    [Keys.QuantityData] = this.SpecialInstructionsTextLimit.ToString()
                });

                return string.Format(CultureInfo.CurrentCulture, "({0} / {1})", instructionsTextLimit, Translator[StringConstants.Optional]);
            }
        }

        /// <summary>
        /// Uses DescriptionTextLimit, so it shows 500 or 250 depending on the plan.
        /// </summary>
        public string PremiumGreetingPreviewText => this.Translator[LabelConstants.CharactersLimit].Interpolate(
                new Dictionary<string, string>
                {
                    [Keys.QuantityData] = this.DescriptionTextLimit.ToString()
                });
                
        public string PremiumGreetingTextTooltip => this.IsPremiumPlan ? this.Translator[LabelConstants.ShownInBothCcAppAndWebsite] : this.Translator[LabelConstants.ShownInCcAppOnly];
        #endregion

        #region Public Methods

        public override async Task OnNavigatedToAsync(INavigationParameters navigationParameters, CancellationToken cancellationToken)
        {
            await base.OnNavigatedToAsync(navigationParameters, cancellationToken);
           
            // Coming back from another page, or a website-refresh request, keeps the user's
            // current edits instead of reloading them from the configuration.
            if (navigationParameters.NavigationMode == NavigationMode.Back || navigationParameters.ContainsKey(Keys.RefreshWebSite))
            {
                return;
            }

            // Fields are filled only when a non-null configuration arrives; otherwise they stay as
            // they are and the update command stays disabled.
            if (navigationParameters.TryGetValue(Keys.ConciergeConfig, out CcaConfiguration ccaConfiguration) && ccaConfiguration != null)
            {
                this.ccaConfiguration = ccaConfiguration;
                await this.PopulateFieldsAsync();
            }
        }

        public override async Task<bool> CanNavigateFromAsync(INavigationParameters navigationParameters)
        {
            // After a successful save the page may always be left, with no confirmation.
            if (this.hasUpdated)
            {
                return true;
            }

            // Only back navigation with unsaved differences shows the leave popup, whose bool
            // result decides whether navigation continues.
            if (navigationParameters?.NavigationMode == NavigationMode.Back && this.HasChanges())
            {
                var popupParameters = new NavigationParameters
                {
                    [Keys.QuestionData] = this.Translator[LabelConstants.LeaveConfirmationMessage]
                };

                var isLeaveKindNeeded = await this.PopupService.ShowPopupWithResult<LeaveConfirmationPopupPageViewModel, bool>(popupParameters);

                return isLeaveKindNeeded;
            }
            
            return await base.CanNavigateFromAsync(navigationParameters);
        }

        public override Task OnNavigatedFromAsync(INavigationParameters navigationParameters)
        {
            // Passes the refresh flag back only when this page saved, so the parent reloads only
            // then.
            if (navigationParameters.NavigationMode == NavigationMode.Back && this.hasUpdated)
            {
                navigationParameters.Add(Keys.RefreshParentPage, true);
            }

            return base.OnNavigatedFromAsync(navigationParameters);
        }

        public override void Destroy()
        {
            base.Destroy();
            
            // Removes the three handlers added in the constructor.
            this.Description.ValueChanged -= this.OnValueChanged;
            this.GreetingCompanyName.ValueChanged -= this.OnValueChanged;
            this.Website.ValueChanged -= this.OnValueChanged;
        }
        #endregion

        #region Private Methods
        private async Task PopulateFieldsAsync()
        {
            // The field values raise change events, so they are set through the main-thread
            // dispatcher.
            await DeviceExtensions.InvokeOnMainThreadAsync(this.PopulateFields);
        }

        private bool CanUpdate()
        {
            // The checks short-circuit in order, so HasChanges is reached only once a
            // configuration exists and the page is not busy.
            return !this.IsBusy
                && this.ccaConfiguration != null
                && this.HasChanges()
                && this.GreetingCompanyName.IsValid;
        }

        private bool HasChanges()
        {
            string currentGreetingCompanyName;
            // Premium plans edit Greeting and other plans edit CompanyName. The comparison uses
            // the same property that PopulateFields loaded into the field.
            if (this.IsPremiumPlan)
            {
                currentGreetingCompanyName = this.ccaConfiguration.Greeting;
            }
            else
            {
                currentGreetingCompanyName = this.ccaConfiguration.CompanyName;
            }

            return this.Description.Value != this.ccaConfiguration.ShortDescription
                || this.Website.Value != this.ccaConfiguration.Website
                || this.GreetingCompanyName.Value != currentGreetingCompanyName;
        }

        private void OnValueChanged(object sender, EventArgs e)
        {
            // Any edit to the three fields makes the command re-evaluate CanUpdate.
            this.UpdateCommand.RaiseCanExecuteChanged();
        }

        private async Task UpdateAsync()
        {
            this.ShowLoader();

            // The object returned by Clone is edited and sent. The stored ccaConfiguration stays
            // the baseline that HasChanges compares against.
            var ccaConfiguration = this.ccaConfiguration.Clone();
            ccaConfiguration.Website = this.Website.Value;
            ccaConfiguration.ShortDescription = this.Description.Value;
            
            if (this.IsPremiumPlan)
            {
                ccaConfiguration.Greeting = this.GreetingCompanyName.Value;
            }
            else
            {
                ccaConfiguration.CompanyName = this.GreetingCompanyName.Value;                
                // On non-premium plans the greeting is not typed by the user. It is generated from
                // the translated salutation template, with the company name filling its
                // placeholder.
                ccaConfiguration.Greeting = this.Translator[LabelConstants.DearCustomer].Interpolate(new Dictionary<string, string>
                {
                    [Keys.CompanyName] = this.GreetingCompanyName.Value
                });
            }

            // The call runs through ProcessRequest, and only the IsSuccessful flag of its response
            // decides what follows.
            var response = await this.ProcessRequest(() => this.serviceSettingsRemoteService.UpdateCcaConfiguration(ccaConfiguration), null, true);
            
            if (response.IsSuccessful)
            {
                // Set before navigating back, so the guard and the refresh flag already see it
                // during that navigation.
                this.hasUpdated = true;
                await this.NavigationService.NavigateBackAsync();
                this.ToastService.Success(null, this.Translator[StringConstants.ConfigPageUpdateMessage]);
            }

            // The loader is hidden whatever the outcome. After a failure the user stays on the
            // page with their edits intact.
            this.HideLoader();
        }

        private void PopulateFields()
        {
            // The plan decides which property feeds this field, matching HasChanges and
            // UpdateAsync.
            this.GreetingCompanyName.Value = this.IsPremiumPlan ? this.ccaConfiguration.Greeting : this.ccaConfiguration.CompanyName;
            this.Description.Value = this.ccaConfiguration.ShortDescription;
            this.Website.Value = this.ccaConfiguration.Website;
            // An empty or null stored value is replaced by a translated default text.
            this.SpecialInstructions = !this.ccaConfiguration.SpecialInstructions.IsNullOrEmpty() ? this.ccaConfiguration.SpecialInstructions : this.Translator[StringConstants.SpecialInstructions];
            // These computed properties depend on ccaConfiguration, which raises no notification
            // of its own, so each is announced explicitly after it is set.
            this.OnPropertyChanged(nameof(this.IsPremiumPlan));
            this.OnPropertyChanged(nameof(this.DescriptionTextLimit));
            this.OnPropertyChanged(nameof(this.GreetingsTextLimit));
            this.OnPropertyChanged(nameof(this.PremiumGreetingPreviewText));
            this.OnPropertyChanged(nameof(this.PremiumGreetingTextTooltip));
            this.OnPropertyChanged(nameof(this.SpecialInstructionsMaxText));
        }
        #endregion
    }
}
