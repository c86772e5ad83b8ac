// AddPaymentItemTemplate: a tappable "add payment method" row (leading icon, text, chevron), used by its caller (AddPaymentMethodPage).
using System.Windows.Input;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Accounts.ItemTemplates
{
    public partial class AddPaymentItemTemplate : ContentView
    {
        public static readonly BindableProperty TextProperty =
            BindableProperty.Create(nameof(Text), typeof(string), typeof(AddPaymentItemTemplate), null);

        public static readonly BindableProperty CommandProperty =
            BindableProperty.Create(nameof(Command), typeof(ICommand), typeof(AddPaymentItemTemplate), null);

        public static readonly BindableProperty IsUpperBorderVisibleProperty =
            BindableProperty.Create(nameof(IsUpperBorderVisible), typeof(bool), typeof(AddPaymentItemTemplate), true);

        /// <summary>
        /// The icon shown before the text; it is placed in the row's first column.
        /// </summary>
        public static readonly BindableProperty LeadingContentProperty =
            BindableProperty.Create(nameof(LeadingContent), typeof(View), typeof(AddPaymentItemTemplate), null,
                propertyChanged: (bindable, oldValue, newValue) => ((AddPaymentItemTemplate)bindable).leadingContentHost.Content = (View)newValue);

        public AddPaymentItemTemplate()
        {
            InitializeComponent();
        }

        public string Text
        {
            get => (string)GetValue(TextProperty);
            set => SetValue(TextProperty, value);
        }

        public ICommand Command
        {
            get => (ICommand)GetValue(CommandProperty);
            set => SetValue(CommandProperty, value);
        }

        public bool IsUpperBorderVisible
        {
            get => (bool)GetValue(IsUpperBorderVisibleProperty);
            set => SetValue(IsUpperBorderVisibleProperty, value);
        }

        public View LeadingContent
        {
            get => (View)GetValue(LeadingContentProperty);
            set => SetValue(LeadingContentProperty, value);
        }
    }
}
