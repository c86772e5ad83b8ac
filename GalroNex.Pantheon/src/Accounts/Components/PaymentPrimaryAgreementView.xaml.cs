/*
 * Grid-based view, with its XAML compiled at build time, that exposes two bindable bool flags for
 * XAML bindings; both start as false.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
namespace GalroNex.Pantheon.Accounts.Components
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class PaymentPrimaryAgreementView : Grid
	{
		/// <summary>
		/// Two-way by default, so a binding that gives no mode also writes changes made in the view
		/// back to its source.
		/// </summary>
		public static readonly BindableProperty IsPrimaryProperty = BindableProperty.Create("IsPrimary", typeof(bool), typeof(PaymentPrimaryAgreementView), default(bool), BindingMode.TwoWay);

		/// <summary>
		/// One-way by default, so values flow only from the source into the view.
		/// </summary>
		public static readonly BindableProperty CanChangeIsPrimaryProperty = BindableProperty.Create("CanChangeIsPrimary", typeof(bool), typeof(PaymentPrimaryAgreementView), default(bool), BindingMode.OneWay);

		public PaymentPrimaryAgreementView()
		{
			InitializeComponent();
		}
		public bool IsPrimary {
			get { return (bool)GetValue(IsPrimaryProperty); }
			set { SetValue(IsPrimaryProperty, value);  }
		}
		public bool CanChangeIsPrimary{
			get { return (bool)GetValue(CanChangeIsPrimaryProperty); }
			set { SetValue(CanChangeIsPrimaryProperty, value); }
		
		}
	}
}
