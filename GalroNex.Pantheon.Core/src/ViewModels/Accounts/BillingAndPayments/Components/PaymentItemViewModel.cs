/*
 * Turns a payment method into a bindable list entry: a saved card, a direct debit, or a wallet
 * option such as Apple Pay, Google Pay or PayPal. The constructor that takes an IPaymentItem
 * switches on the item's runtime type, sending cards to HandlePaymentCard and direct debits to
 * HandleDirectDebit, and each of these copies model fields and builds a masked Title. The
 * constructor that takes a PaymentMethodType only sets the type and a translated title. On the
 * card path a UI feature flag, read from the app container, decides whether the personal pill
 * shows and how much of the card number goes into the title.
 */
using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Windows.Input;
using DryIoc;
using GalroNex.Pantheon.Core.Abstractions;
using GalroNex.Pantheon.Core.Abstractions.Application;
using GalroNex.Pantheon.Core.Abstractions.Base;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.Common.Extensions;
using GalroNex.Pantheon.Models.Models.Accounts.BillingAndPayments;
using GalroNex.Pantheon.Models.Models.Accounts.BillingAndPayments.DirectDebit;

namespace GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments.Components
{
    public sealed class PaymentItemViewModel : BasePaymentItemViewModel
    {
        /// <summary>
        /// Supplies the translated text for the wallet titles, DefaultPaymentTextHeader and
        /// ExpiredText; every constructor stores it before doing anything else.
        /// </summary>
        readonly ITranslator translator;

        #region fields

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        string id;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        PaymentMethodType paymentType;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        string title;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        string cardHolderName;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        string cardNumber;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        string cardImageSource;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        string defaultPaymentsText;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        string bankName;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        bool isPending;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        bool isPersonal;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        bool showPersonalPill;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        bool isCompanyCard;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        bool isDefault;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        bool canEdit;

        bool isPrimary;

        DateTime? dateCreated;

        DateTime? expiredDate;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ICommand removeCommand;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ICommand editCommand;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ICommand setAsDefaultCommand;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        CardBillingAddressInfo billingAddressInfo;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        PaymentProviderType? paymentProvider;

        #endregion

        #region constructors

        /// <summary>
        /// Leaves every field at its default, so the caller has to assign whatever properties it
        /// needs afterwards.
        /// </summary>
        public PaymentItemViewModel(ITranslator translator)
        {
            this.translator = translator;
        }

        /// <summary>
        /// DateCreated is copied for any item type, but an IPaymentItem that is neither a
        /// PaymentCard nor a DirectDebitModel matches no case and gets nothing else.
        /// </summary>
        public PaymentItemViewModel(IPaymentItem paymentItem, ITranslator translator)
        {
            this.translator = translator;
            DateCreated = paymentItem.CreateDate;
            switch (paymentItem)
            {
                case PaymentCard card:
                    HandlePaymentCard(card);
                    break;

                case DirectDebitModel debit:
                    HandleDirectDebit(debit);
                    // Direct debits take their primary flag from IsSelected on the item, whereas
                    // cards take it from the card model inside HandlePaymentCard.
                    IsPrimary = paymentItem.IsSelected;
                    break;
            }
        }

        /// <summary>
        /// Wallet entries carry only a type and a translated title; any other type, such as
        /// PaymentCard or Bacs, leaves Title null.
        /// </summary>
        public PaymentItemViewModel(PaymentMethodType type, ITranslator translator)
        {
            this.translator = translator;
            PaymentType = type;
            switch (type)
            {
                case PaymentMethodType.Apple:
                    Title = this.translator[TranslationKeys.ApplePay];
                    break;

                case PaymentMethodType.Google:
                    Title = this.translator[TranslationKeys.GooglePay];
                    break;

                case PaymentMethodType.PayPal:
                    Title = this.translator[TranslationKeys.PayPal];
                    break;
            }
        }

        #endregion

        #region properties

        public string Id
        {
            get => id;
            set => id = value;
        }

        public PaymentMethodType PaymentType
        {
            get => paymentType;
            set => paymentType = value;
        }

        public string CardHolderName
        {
            get => cardHolderName;
            set => cardHolderName = value;
        }

        public string CardImageSource
        {
            get => cardImageSource;
            set => cardImageSource = value;
        }

        public string DefaultPaymentsText
        {
            get => defaultPaymentsText;
            set => defaultPaymentsText = value;
        }

        public string BankName
        {
            get => bankName;
            set => bankName = value;
        }

        public bool IsPending
        {
            get => isPending;
            set => isPending = value;
        }

        public bool IsPersonal
        {
            get => isPersonal;
            set => isPersonal = value;
        }

        public bool ShowPersonalPill
        {
            get => showPersonalPill;
            // The setter is private because only HandlePaymentCard derives this value, from
            // IsPersonal and the feature flag.
            private set => showPersonalPill = value;
        }

        public bool IsCompanyCard
        {
            get => isCompanyCard;
            set => isCompanyCard = value;
        }

        public bool IsDefault
        {
            get => isDefault;
            set => isDefault = value;
        }

        public bool CanEdit
        {
            get => canEdit;
            set => canEdit = value;
        }

        public DateTime? DateCreated
        {
            get => dateCreated;
            set => dateCreated = value;
        }

        public ICommand RemoveCommand
        {
            get => removeCommand;
            set => removeCommand = value;
        }

        public ICommand EditCommand
        {
            get => editCommand;
            set => editCommand = value;
        }

        public ICommand SetAsDefaultCommand
        {
            get => setAsDefaultCommand;
            set => setAsDefaultCommand = value;
        }

        /// <summary>
        /// Empty unless IsPrimary is true; since it has no backing field, the IsPrimary setter
        /// raises a change for this name.
        /// </summary>
        public string DefaultPaymentTextHeader => IsPrimary ? translator[TranslationKeys.DefaultPayment] : string.Empty;

        public CardBillingAddressInfo BillingAddressInfo
        {
            get => billingAddressInfo;
            set => billingAddressInfo = value;
        }

        public PaymentProviderType? PaymentProvider
        {
            get => paymentProvider;
            set => paymentProvider = value;
        }

        public DateTime? ExpiredDate
        {
            get { return expiredDate; }
            set { SetProperty(ref expiredDate, value); }
        }

        /// <summary>
        /// Bacs is the type HandleDirectDebit assigns, so every direct debit entry reports false
        /// here, while card and wallet entries report true.
        /// </summary>
        public bool CanDelete => PaymentType != PaymentMethodType.Bacs;

        public bool IsPrimary
        {
            get { return isPrimary; }
            set
            {
                // SetProperty returns true only when the value actually changes, so the dependent
                // header notification fires only then.
                if (SetProperty(ref isPrimary, value))
                {
                    OnPropertyChanged(nameof(DefaultPaymentTextHeader));
                }
            }
        }

        public string Title
        {
            get { return title; }
            set { SetProperty(ref title, value); }
        }

        public string CardNumber
        {
            get { return cardNumber; }
            set { SetProperty(ref cardNumber, value); }
        }

        public string ExpiredText => translator[TranslationKeys.Expired];

        #endregion

        #region private methods

        /// <summary>
        /// Fills the entry from a direct debit model and masks the account identifier in Title,
        /// keeping only its last four characters.
        /// </summary>
        void HandleDirectDebit(DirectDebitModel model)
        {
            const DirectDebitCategory iban = DirectDebitCategory.UkDc;
            Id = model.Id;
            PaymentType = PaymentMethodType.Bacs;
            CardHolderName = model.BankAccountName;
            BankName = model.BankName;
            IsPending = model.IsPending;
            CardImageSource = TranslationKeys.BankImageUrl;
            switch (model.DirectDebitCategory)
            {
                // UK debits show the tail of the IBAN: one ending in 1234 gives the fixed mask
                // followed by 1234. Math.Max keeps the Substring start at zero for values shorter
                // than four characters, so a value of 12 is shown whole, and a null IBAN gives an
                // empty title.
                case iban:
                    Title = model.Iban == null
                        ? string.Empty
                        : string.Format(CultureInfo.CurrentCulture, "•••• •••• •••• {0}", model.Iban.Substring(Math.Max(0, model.Iban.Length - 4)));
                    break;
                // A missing category and the categories listed here mask the bank account number
                // in the same way; any category not listed leaves Title unset.
                case null:
                case DirectDebitCategory.CanPad:
                case DirectDebitCategory.Eft:
                case DirectDebitCategory.Checque:
                case DirectDebitCategory.HandsIn:
                    Title = model.BankAccountNumber == null
                        ? string.Empty
                        : string.Format(CultureInfo.CurrentCulture, "•••• •••• •••• {0}", model.BankAccountNumber.Substring(Math.Max(0, model.BankAccountNumber.Length - 4)));
                    break;
            }
        }

        /// <summary>
        /// The feature flag starts as true and stays true if opening the scope, resolving the
        /// service or reading its configuration throws, because every exception is swallowed; it
        /// also stays true when no configuration is returned.
        /// </summary>
        void HandlePaymentCard(PaymentCard model)
        {
            var showPersonalPaymentCardIsEnabled = true;

            try
            {
                // The resolver scope exists only for this lookup and is disposed as soon as the
                // flag has been read.
                using (var resolverScope = AppContainer.Instance.OpenScope())
                {
                    var uiConfigurationRemoteService = resolverScope.Resolve<IUiConfigurationRemoteService>();

                    if (uiConfigurationRemoteService?.UiConfiguration != null)
                    {
                        showPersonalPaymentCardIsEnabled = uiConfigurationRemoteService.UiConfiguration.IsPersonalPaymentCardsEnabled;
                    }
                }
            }
            catch
            {
                // ignored
            }

            Id = model.Id;
            CanEdit = model.CanEdit;
            IsCompanyCard = model.IsCompanyCard;
            IsDefault = model.IsDefault;
            PaymentType = PaymentMethodType.PaymentCard;
            CardHolderName = model.CardHolder;
            // This has to be set before HandleCardTitle runs, because the title is built from
            // CardNumber.
            CardNumber = model.CardNumberLast4;
            IsExpired = model.IsExpired;
            ExpiredDate = model.CardExpire;
            IsPrimary = model.IsPrimary;
            // A card counts as personal when it is neither a company card nor single use. The pill
            // also needs the flag, so a personal card with the flag off has IsPersonal true but
            // ShowPersonalPill false.
            IsPersonal = !model.IsCompanyCard && !model.IsSingleUse;
            ShowPersonalPill = IsPersonal && showPersonalPaymentCardIsEnabled;
            CardImageSource = string.Format(TranslationKeys.CardImageUrl, model.CardTypeId);
            Title = HandleCardTitle(showPersonalPaymentCardIsEnabled);
            BillingAddressInfo = model.BillingAddress;
            PaymentProvider = model.PaymentProviderId.ConvertToPaymentProviderType();
        }

        /// <summary>
        /// Returns an empty title when CardNumber is null. With the flag on, the whole CardNumber
        /// goes into CardNumberFormat; with it off, only the last four characters do, so 00001234
        /// becomes 1234 and shorter values are kept whole.
        /// </summary>
        string HandleCardTitle(bool showPersonalPaymentCardIsEnabled)
        {
            var title = string.Empty;
            if (CardNumber != null)
            {
                title = string.Format(
                    CultureInfo.CurrentCulture,
                    TranslationKeys.CardNumberFormat,
                    showPersonalPaymentCardIsEnabled
                        ? CardNumber
                        : CardNumber.Substring(Math.Max(0, CardNumber.Length - 4)));
            }

            return title;
        }

        #endregion
    }
}
