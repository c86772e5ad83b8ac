// PaymentItemTemplate: one saved payment method (card or bank) with its status pills and edit/remove/set-as-default actions, used by its callers (ManagePaymentMethodsView, PersonalPaymentMethodsPage).
using System;
using System.Windows.Input;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Accounts.ItemTemplates
{
    public partial class PaymentItemTemplate : ContentView
    {
        public static readonly BindableProperty TitleProperty =
            BindableProperty.Create(nameof(Title), typeof(string), typeof(PaymentItemTemplate), null);

        public static readonly BindableProperty BankNameProperty =
            BindableProperty.Create(nameof(BankName), typeof(string), typeof(PaymentItemTemplate), null);

        public static readonly BindableProperty CardHolderNameProperty =
            BindableProperty.Create(nameof(CardHolderName), typeof(string), typeof(PaymentItemTemplate), null);

        public static readonly BindableProperty ImageSourceProperty =
            BindableProperty.Create(nameof(ImageSource), typeof(string), typeof(PaymentItemTemplate), null);

        public static readonly BindableProperty CanEditProperty =
            BindableProperty.Create(nameof(CanEdit), typeof(bool), typeof(PaymentItemTemplate), false);

        public static readonly BindableProperty EditButtonTextProperty =
            BindableProperty.Create(nameof(EditButtonText), typeof(string), typeof(PaymentItemTemplate), null);

        public static readonly BindableProperty EditCommandProperty =
            BindableProperty.Create(nameof(EditCommand), typeof(ICommand), typeof(PaymentItemTemplate), null);

        public static readonly BindableProperty ExpiredDateProperty =
            BindableProperty.Create(nameof(ExpiredDate), typeof(DateTime?), typeof(PaymentItemTemplate), null,
                propertyChanged: (bindable, oldValue, newValue) => ((PaymentItemTemplate)bindable).UpdateExpiry());

        public static readonly BindableProperty ExpiredTextProperty =
            BindableProperty.Create(nameof(ExpiredText), typeof(string), typeof(PaymentItemTemplate), null,
                propertyChanged: (bindable, oldValue, newValue) => ((PaymentItemTemplate)bindable).UpdateExpiry());

        public static readonly BindableProperty ExpiredPillTextProperty =
            BindableProperty.Create(nameof(ExpiredPillText), typeof(string), typeof(PaymentItemTemplate), null);

        public static readonly BindableProperty IsExpiredProperty =
            BindableProperty.Create(nameof(IsExpired), typeof(bool), typeof(PaymentItemTemplate), false);

        public static readonly BindableProperty IsPendingProperty =
            BindableProperty.Create(nameof(IsPending), typeof(bool), typeof(PaymentItemTemplate), false);

        public static readonly BindableProperty PendingPillTextProperty =
            BindableProperty.Create(nameof(PendingPillText), typeof(string), typeof(PaymentItemTemplate), null);

        public static readonly BindableProperty DefaultPaymentHeaderTextProperty =
            BindableProperty.Create(nameof(DefaultPaymentHeaderText), typeof(string), typeof(PaymentItemTemplate), null);

        public static readonly BindableProperty DefaultPaymentTextProperty =
            BindableProperty.Create(nameof(DefaultPaymentText), typeof(string), typeof(PaymentItemTemplate), null);

        public static readonly BindableProperty IsRemoveButtonVisibleProperty =
            BindableProperty.Create(nameof(IsRemoveButtonVisible), typeof(bool), typeof(PaymentItemTemplate), false);

        public static readonly BindableProperty RemoveButtonTextProperty =
            BindableProperty.Create(nameof(RemoveButtonText), typeof(string), typeof(PaymentItemTemplate), null);

        public static readonly BindableProperty RemoveCommandProperty =
            BindableProperty.Create(nameof(RemoveCommand), typeof(ICommand), typeof(PaymentItemTemplate), null);

        public static readonly BindableProperty RemoveCommandParameterProperty =
            BindableProperty.Create(nameof(RemoveCommandParameter), typeof(object), typeof(PaymentItemTemplate), null);

        public static readonly BindableProperty IsPersonalPaymentProperty =
            BindableProperty.Create(nameof(IsPersonalPayment), typeof(bool), typeof(PaymentItemTemplate), false,
                propertyChanged: (bindable, oldValue, newValue) => ((PaymentItemTemplate)bindable).UpdateSetAsDefault());

        public static readonly BindableProperty IsPrimaryProperty =
            BindableProperty.Create(nameof(IsPrimary), typeof(bool), typeof(PaymentItemTemplate), false,
                propertyChanged: (bindable, oldValue, newValue) => ((PaymentItemTemplate)bindable).UpdateSetAsDefault());

        public static readonly BindableProperty SetAsDefaultButtonTextProperty =
            BindableProperty.Create(nameof(SetAsDefaultButtonText), typeof(string), typeof(PaymentItemTemplate), null);

        public static readonly BindableProperty SetAsDefaultCommandProperty =
            BindableProperty.Create(nameof(SetAsDefaultCommand), typeof(ICommand), typeof(PaymentItemTemplate), null);

        public PaymentItemTemplate()
        {
            InitializeComponent();
        }

        public string Title
        {
            get => (string)GetValue(TitleProperty);
            set => SetValue(TitleProperty, value);
        }

        public string BankName
        {
            get => (string)GetValue(BankNameProperty);
            set => SetValue(BankNameProperty, value);
        }

        public string CardHolderName
        {
            get => (string)GetValue(CardHolderNameProperty);
            set => SetValue(CardHolderNameProperty, value);
        }

        public string ImageSource
        {
            get => (string)GetValue(ImageSourceProperty);
            set => SetValue(ImageSourceProperty, value);
        }

        public bool CanEdit
        {
            get => (bool)GetValue(CanEditProperty);
            set => SetValue(CanEditProperty, value);
        }

        public string EditButtonText
        {
            get => (string)GetValue(EditButtonTextProperty);
            set => SetValue(EditButtonTextProperty, value);
        }

        public ICommand EditCommand
        {
            get => (ICommand)GetValue(EditCommandProperty);
            set => SetValue(EditCommandProperty, value);
        }

        public DateTime? ExpiredDate
        {
            get => (DateTime?)GetValue(ExpiredDateProperty);
            set => SetValue(ExpiredDateProperty, value);
        }

        public string ExpiredText
        {
            get => (string)GetValue(ExpiredTextProperty);
            set => SetValue(ExpiredTextProperty, value);
        }

        public string ExpiredPillText
        {
            get => (string)GetValue(ExpiredPillTextProperty);
            set => SetValue(ExpiredPillTextProperty, value);
        }

        public bool IsExpired
        {
            get => (bool)GetValue(IsExpiredProperty);
            set => SetValue(IsExpiredProperty, value);
        }

        public bool IsPending
        {
            get => (bool)GetValue(IsPendingProperty);
            set => SetValue(IsPendingProperty, value);
        }

        public string PendingPillText
        {
            get => (string)GetValue(PendingPillTextProperty);
            set => SetValue(PendingPillTextProperty, value);
        }

        public string DefaultPaymentHeaderText
        {
            get => (string)GetValue(DefaultPaymentHeaderTextProperty);
            set => SetValue(DefaultPaymentHeaderTextProperty, value);
        }

        public string DefaultPaymentText
        {
            get => (string)GetValue(DefaultPaymentTextProperty);
            set => SetValue(DefaultPaymentTextProperty, value);
        }

        public bool IsRemoveButtonVisible
        {
            get => (bool)GetValue(IsRemoveButtonVisibleProperty);
            set => SetValue(IsRemoveButtonVisibleProperty, value);
        }

        public string RemoveButtonText
        {
            get => (string)GetValue(RemoveButtonTextProperty);
            set => SetValue(RemoveButtonTextProperty, value);
        }

        public ICommand RemoveCommand
        {
            get => (ICommand)GetValue(RemoveCommandProperty);
            set => SetValue(RemoveCommandProperty, value);
        }

        public object RemoveCommandParameter
        {
            get => GetValue(RemoveCommandParameterProperty);
            set => SetValue(RemoveCommandParameterProperty, value);
        }

        public bool IsPersonalPayment
        {
            get => (bool)GetValue(IsPersonalPaymentProperty);
            set => SetValue(IsPersonalPaymentProperty, value);
        }

        public bool IsPrimary
        {
            get => (bool)GetValue(IsPrimaryProperty);
            set => SetValue(IsPrimaryProperty, value);
        }

        public string SetAsDefaultButtonText
        {
            get => (string)GetValue(SetAsDefaultButtonTextProperty);
            set => SetValue(SetAsDefaultButtonTextProperty, value);
        }

        public ICommand SetAsDefaultCommand
        {
            get => (ICommand)GetValue(SetAsDefaultCommandProperty);
            set => SetValue(SetAsDefaultCommandProperty, value);
        }

        /// <summary>
        /// "Expires 09/27": the expiry text followed by the month and year; hidden without a date.
        /// </summary>
        private void UpdateExpiry()
        {
            expiryLabel.IsVisible = ExpiredDate.HasValue;
            expiryLabel.Text = ExpiredDate.HasValue ? $"{ExpiredText} {ExpiredDate.Value:MM/yy}".Trim() : null;
        }

        /// <summary>
        /// Only a personal payment method that is not the default yet can be made the default.
        /// </summary>
        private void UpdateSetAsDefault()
        {
            setAsDefaultButton.IsVisible = IsPersonalPayment && !IsPrimary;
        }
    }
}
