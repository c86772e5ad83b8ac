/*
 * Shows one company invitation in a Frame, exposing its text fields, status and accept/reject
 * commands as bindable values read and written through GetValue and SetValue, so a page or view
 * model can fill them by data binding.
 */
using GalroNex.Pantheon.Core.Domain.Models.Invitation;
using GalroNex.Pantheon.Core.Common.Utils;

using Xamarin.Forms;


namespace GalroNex.Pantheon.Common.Components
{
    public partial class CompanyInvitationView : Frame
	{
		public CompanyInvitationView()
		{
			// Builds the content declared in the paired XAML.
			InitializeComponent();
		}

		#region --- Public properties ---

		public string Company
		{
			get => (string)GetValue(CompanyProperty);
			set => SetValue(CompanyProperty, value);
		}

		public string AccessLevel
		{
			get => (string)GetValue(AccessLevelProperty);
			set => SetValue(AccessLevelProperty, value);
		}

		public string InviterContactEmail
		{
			get => (string)GetValue(InviterContactEmailProperty);
			set => SetValue(InviterContactEmailProperty, value);
		}

		public string Datetime
		{
			get => (string)GetValue(DatetimeProperty);
			set => SetValue(DatetimeProperty, value);

		}
		/// <summary>
		/// The getter casts to AsyncCommand&lt;object&gt;, so a bound command of any other type
		/// fails on read.
		/// </summary>
		public AsyncCommand<object> RejectCommand
		{
			get => (AsyncCommand<object>)GetValue(RejectCommandProperty);
			set => SetValue(RejectCommandProperty, value);
		}

		public AsyncCommand<object> AcceptCommand
		{
			get => (AsyncCommand<object>)GetValue(AcceptCommandProperty);
			set => SetValue(AcceptCommandProperty, value);
		}

		public InvitationStatus InvitationStatus
		{
			get => (InvitationStatus)GetValue(InvitationStatusProperty);
			set => SetValue(InvitationStatusProperty, value);
		}

		#endregion
    }
}
