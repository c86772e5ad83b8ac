/*
 * A stack layout that loads its markup when constructed and exposes one bindable creditor name
 * string.
 */
using GalroNex.Pantheon.Common.Behaviors;
using Xamarin.Forms.Xaml;
using ResourceLoader = Xamarin.Forms.Internals.ResourceLoader;

namespace GalroNex.Pantheon.Accounts.BillingAndPayments.DirectDebit {
    public sealed partial class SepaReviewDetailView : global::Xamarin.Forms.StackLayout {
        /// <summary>
        /// Defaults to null, and values flow only from the binding source into this view, never
        /// back.
        /// </summary>
        public static readonly global::Xamarin.Forms.BindableProperty CreditorNameProperty = global::Xamarin.Forms.BindableProperty.Create("CreditorName", typeof(string), typeof(SepaReviewDetailView), default(string), global::Xamarin.Forms.BindingMode.OneWay);

        public SepaReviewDetailView() {
            InitializeComponent();
        }

        /// <summary>
        /// Reads and writes go through the bindable property so that bindings and styles can supply
        /// the value.
        /// </summary>
        public string CreditorName {
            get => (string)GetValue(CreditorNameProperty);
            set => SetValue(CreditorNameProperty, value);
        }
    }
}
