/*
 * Base for screens where the user ticks agreement checkboxes before continuing. Two boolean states
 * are flipped by parameterless commands, and each flip calls RaiseCanExecuteChanged on the
 * subclass's NextCommand so that its enabled state can follow the boxes. Two async commands open
 * the privacy policy and terms popups through PopupService, and the terms popup also receives the
 * subclass's CentreNumber and ProductType. NextCommand, CentreNumber and ProductType are read only
 * inside command bodies, so a subclass may set them up after this constructor has run.
 */
using System;
using System.Windows.Input;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Core.Consts;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Core.ViewModels.Policies;
using GalroNex.Pantheon.Models.Models.Common;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Core.Common.ViewModels
{
    public abstract class BaseAgreementsViewModel : BaseViewModel
    {
        /// <summary>
        /// All three backing fields start false, so both boxes start unchecked and the additional
        /// agreements start hidden until something sets them.
        /// </summary>
        private bool monthlyInvociesPaymentsChecked;
        private bool policiesChecked;
        private bool additionalAgreementsVisible;

        protected BaseAgreementsViewModel(
            IBaseService baseService,
            IKeyboardService keyboardService = null)
            : base(baseService, keyboardService)
        {
            // The command flips the stored flag instead of taking a value from the view. The bound
            // control must therefore invoke it exactly once per user change, or the stored state
            // stops matching what is shown.
            IsMonthlyInvociesPaymentsChangedCommand =
                new Command(
                    () =>
                {
                    IsMonthlyInvociesPaymentsChecked = !IsMonthlyInvociesPaymentsChecked;
                    // NextCommand is dereferenced here with no null check, so the subclass must
                    // have it in place before either toggle can run.
                    NextCommand.RaiseCanExecuteChanged();
                });

            ArePoliciesCheckedChangedCommand =
                new Command(
                    () =>
                {
                    ArePoliciesChecked = !ArePoliciesChecked;
                    NextCommand.RaiseCanExecuteChanged();
                });

            TermsConditionsHouseRulesCommand =
                new CustomAsyncCommand
                (
                    ExecuteTermsConditionsHouseRulesCommand,
                    allowsMultipleExecutions: false
                );

            PrivacyPolicyCommand =
                new CustomAsyncCommand
                (
                    ExecutePrivacyPolicyCommand,
                    allowsMultipleExecutions: false
                );
        }

        public abstract IAsyncCommand NextCommand { get; }

        protected abstract int CentreNumber { get; }

        protected abstract ProductType ProductType { get; }

        public ICommand IsMonthlyInvociesPaymentsChangedCommand { get; }

        public ICommand ArePoliciesCheckedChangedCommand { get; }

        public IAsyncCommand TermsConditionsHouseRulesCommand { get; }

        public IAsyncCommand PrivacyPolicyCommand { get; }

        /// <summary>
        /// Nothing in this class assigns this property; a subclass or a binding decides when it
        /// becomes true.
        /// </summary>
        public bool ShowAdditionalAgreements
        {
            get
            {
                return additionalAgreementsVisible;
            }

            set
            {
                SetProperty(ref additionalAgreementsVisible, value);
            }
        }

        public bool IsMonthlyInvociesPaymentsChecked
        {
            get
            {
                return monthlyInvociesPaymentsChecked;
            }

            set
            {
                SetProperty(ref monthlyInvociesPaymentsChecked, value);
            }
        }

        public bool ArePoliciesChecked
        {
            get
            {
                return policiesChecked;
            }

            set
            {
                SetProperty(ref policiesChecked, value);
            }
        }

        /// <summary>
        /// Passes false under HasQuestionmarkIcon, whose stored string is "HasQuestionIcon", so the
        /// popup must read the entry through that constant.
        /// </summary>
        private async System.Threading.Tasks.Task ExecutePrivacyPolicyCommand()
        {
            var navigationParameters = new NavigationParameters()
            {
                { NavigationKeys.HasQuestionmarkIcon, false },
            };

            await PopupService.ShowPopup<PrivacyPolicyPopupPageViewModel>(navigationParameters);
        }

        /// <summary>
        /// CentreNumber and ProductType are read when the command runs, not at construction, so the
        /// popup receives the subclass's values at the moment of the tap.
        /// </summary>
        private async System.Threading.Tasks.Task ExecuteTermsConditionsHouseRulesCommand()
        {
            var navigationParameters = new NavigationParameters()
            {
                [NavigationKeys.CentreNumber] = CentreNumber,
                [NavigationKeys.ProductType] = ProductType,
            };

            await PopupService.ShowPopup<TermsConditionsHouseRulesPopupPageViewModel>(navigationParameters);
        }
    }
}
