/*
 * A Xamarin.Forms Grid that stands for one entry in an account-switching list and exposes its data
 * as bindable properties. Each CLR property only wraps GetValue and SetValue on its static
 * BindableProperty, so bindings and direct assignments share one stored value.
 */
using System.Windows.Input;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Accounts.Components
{
	public partial class SwitchAccountItem : Grid
	{
		/// <summary>
		/// Command and CommandParameter are only stored here; this class never executes the command
		/// itself.
		/// </summary>
		public static readonly BindableProperty CommandProperty = BindableProperty.Create("Command", typeof(ICommand), typeof(SwitchAccountItem), null, BindingMode.OneWay, null, null, null, null, null);
		public static readonly BindableProperty CommandParameterProperty = BindableProperty.Create("CommandParameter", typeof(object), typeof(SwitchAccountItem), null, BindingMode.OneWay, null, null, null, null, null);
		/// <summary>
		/// The string properties default to null and flow one way, from the binding source into the
		/// control.
		/// </summary>
		public static readonly BindableProperty NameProperty = BindableProperty.Create("Name", typeof(string), typeof(SwitchAccountItem), null, BindingMode.OneWay, null, null, null, null, null);
		public static readonly BindableProperty LocationProperty = BindableProperty.Create("Location", typeof(string), typeof(SwitchAccountItem), null, BindingMode.OneWay, null, null, null, null, null);
		public static readonly BindableProperty TypeProperty = BindableProperty.Create("Type", typeof(string), typeof(SwitchAccountItem), null, BindingMode.OneWay, null, null, null, null, null);
		public static readonly BindableProperty AccountNoProperty = BindableProperty.Create("AccountNo", typeof(string), typeof(SwitchAccountItem), null, BindingMode.OneWay, null, null, null, null, null);
		/// <summary>
		/// IsSelected is the only two-way property, so a value set on the control is written back
		/// to the bound source; it starts as false.
		/// </summary>
		public static readonly BindableProperty IsSelectedProperty = BindableProperty.Create("IsSelected", typeof(bool), typeof(SwitchAccountItem), false, BindingMode.TwoWay, null, null, null, null, null);

		public SwitchAccountItem()
		{
			// Loads the XAML-defined layout; child elements do not exist until this call has run.
			InitializeComponent();
		}

		public ICommand Command
		{
			get { return (ICommand)(base.GetValue(CommandProperty)); }
			set { base.SetValue(CommandProperty, value); }
		}

		public object CommandParameter
		{
			get { return base.GetValue(CommandParameterProperty); }
			set { base.SetValue(CommandParameterProperty, value); }
		}

		public string Name
		{
			get { return (string)(base.GetValue(NameProperty)); }
			set { base.SetValue(NameProperty, value); }
		}

		public string Location
		{
			get { return (string)(base.GetValue(LocationProperty)); }
			set { base.SetValue(LocationProperty, value); }
		}

		public string Type
		{
			get { return (string)(base.GetValue(TypeProperty)); }
			set { base.SetValue(TypeProperty, value); }
		}

		public string AccountNo
		{
			get { return (string)(base.GetValue(AccountNoProperty)); }
			set { base.SetValue(AccountNoProperty, value); }
		}

		public bool IsSelected
		{
			// The unboxing cast always finds a bool, because the default is false rather than
			// null.
			get { return (bool)(base.GetValue(IsSelectedProperty)); }
			set { base.SetValue(IsSelectedProperty, value); }
		}
	}
}
