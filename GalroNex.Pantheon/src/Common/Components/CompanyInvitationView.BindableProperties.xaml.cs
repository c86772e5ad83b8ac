/*
 * Builds the invitation card's constructor and registers its bindable properties; the constructor
 * picks a light or dark resource dictionary from a local setting, and the properties carry
 * company, access level, inviter email, time, status and the accept and reject commands from a
 * binding source into the view.
 */
using GalroNex.Pantheon.Common.Styles;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Core.Domain.Models.Invitation;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Common.Components
{
    public partial class CompanyInvitationView
    {
        public CompanyInvitationView()
        {
            InitializeComponent();
            // The setting is compared as the exact string "True", so "true", "TRUE" or an unset
            // value all select the light theme.
            if (LocalSettingsManager.Instance.DarkMode == "True")
            {
                // Assigning Resources after InitializeComponent replaces the whole dictionary
                // rather than merging into it.
                Resources = new DarkControlTheme();
            }
            else
            {
                Resources = new ControlTheme();
            }
        }

        public static readonly BindableProperty CompanyProperty =
            BindableProperty.Create(nameof(Company), typeof(string),typeof(CompanyInvitationView),defaultValue: string.Empty,defaultBindingMode:BindingMode.OneWay);

        public static readonly BindableProperty AccessLevelProperty =
            BindableProperty.Create(nameof(AccessLevel), typeof(string), typeof(CompanyInvitationView),defaultValue: string.Empty, defaultBindingMode:BindingMode.OneWay);
        
        
        public static readonly BindableProperty InviterContactEmailProperty =
            BindableProperty.Create(nameof(InviterContactEmail), typeof(string), typeof(CompanyInvitationView),defaultValue: string.Empty,defaultBindingMode:BindingMode.OneWay);
        
        /// <summary>
        /// Unlike the other text properties, this one defaults to null rather than an empty string.
        /// </summary>
        public static readonly BindableProperty DatetimeProperty =
            BindableProperty.Create(nameof(Datetime), typeof(string), typeof(CompanyInvitationView),defaultValue:null,defaultBindingMode:BindingMode.OneWay);
        
        //Buttons
        public static readonly BindableProperty RejectCommandProperty =
            BindableProperty.Create(nameof(RejectCommand), typeof(AsyncCommand<object>),
                typeof(CompanyInvitationView), defaultValue: null, defaultBindingMode: BindingMode.OneWay);

        /// <summary>
        /// Like the reject command, this defaults to null, so the view has no action bound until
        /// the source supplies one.
        /// </summary>
        public static readonly BindableProperty AcceptCommandProperty =
            BindableProperty.Create(nameof(AcceptCommand), typeof(AsyncCommand<object>),
                typeof(CompanyInvitationView), defaultValue: null, defaultBindingMode: BindingMode.OneWay);

        /// <summary>
        /// Until a binding sets it, a new view reports Pending.
        /// </summary>
        public static readonly BindableProperty InvitationStatusProperty =
            BindableProperty.Create(nameof(InvitationStatus),typeof(InvitationStatus),typeof(CompanyInvitationView),InvitationStatus.Pending,defaultBindingMode: BindingMode.OneWay);
    }
}
