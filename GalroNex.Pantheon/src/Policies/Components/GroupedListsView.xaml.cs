/*
 * A scrolling view whose layout comes from compiled XAML and which exposes three bindable
 * properties: policy details, policy paragraphs and a command. Bindings or direct assignments
 * store these values in the bindable-property system.
 */
using System.Collections.Generic;
using GalroNex.Pantheon.Models.Models.Policies;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Policies.Components
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public sealed partial class GroupedListsView : ScrollView
	{

		/// <summary>
		/// The empty default list is created once, when the property is registered, so every
		/// instance that has no value set shares that same object.
		/// </summary>
		public static readonly BindableProperty PolicyDetailsProperty =
			BindableProperty.Create("PolicyDetails", typeof(IEnumerable<PolicyDetails>),
				typeof(GroupedListsView), new List<PolicyDetails>(), BindingMode.OneWay);

		public static readonly BindableProperty ParagraphsProperty =
		BindableProperty.Create("Paragraphs", typeof(IEnumerable<PolicyParagraph>),
			typeof(GroupedListsView), new List<PolicyParagraph>(), BindingMode.OneWay);

		/// <summary>
		/// One-way mode means bound values flow only from the source into this view.
		/// </summary>
		public static readonly BindableProperty PolicyCommandProperty =
			BindableProperty.Create("PolicyCommand", typeof(System.Windows.Input.ICommand), typeof(GroupedListsView), default(System.Windows.Input.ICommand), BindingMode.OneWay);

		


		public GroupedListsView()
		{
			// Builds the child elements declared in the XAML, which must exist before any of them
			// are used.
			InitializeComponent();
		}

		/// <summary>
		/// Goes through GetValue and SetValue so that bindings and code assignments use the same
		/// stored value and raise the same change notification.
		/// </summary>
		public IEnumerable<PolicyDetails> PolicyDetails
		{
			get => (IEnumerable<PolicyDetails>)GetValue(PolicyDetailsProperty);
			set => SetValue(PolicyDetailsProperty, value);
		}

		public IEnumerable<PolicyParagraph> Paragraphs
		{
			get => (IEnumerable<PolicyParagraph>)GetValue(ParagraphsProperty);
			set => SetValue(ParagraphsProperty, value);
		}

		public System.Windows.Input.ICommand PolicyCommand
		{
			get => (System.Windows.Input.ICommand)GetValue(PolicyCommandProperty);
			set => SetValue(PolicyCommandProperty, value);
		}

	}
}
