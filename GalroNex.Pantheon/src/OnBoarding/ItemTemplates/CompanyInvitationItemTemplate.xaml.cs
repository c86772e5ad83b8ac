/*
 * Shows one company invitation in a Frame laid out by XAML. It exposes the company, access level,
 * inviter email, date text, status, and accept and reject commands as bindable properties, so an
 * item template can bind each invitation to them. Every property reads and writes through GetValue
 * and SetValue, so values set by bindings and by code share one store.
 */
using System.Diagnostics.CodeAnalysis;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using GalroNex.Pantheon.Models.Models.Invitation;

namespace GalroNex.Pantheon.OnBoarding.ItemTemplates
{
    public sealed partial class CompanyInvitationItemTemplate : Frame
    {
        public CompanyInvitationItemTemplate()
        {
            // Loads the XAML layout, which must happen before any named element is used.
            InitializeComponent();
        }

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

        /// <summary>
        /// Holds the date as ready-made text, and no parsing or formatting happens here.
        /// </summary>
        public string Datetime
        {
            get => (string)GetValue(DatetimeProperty);
            set => SetValue(DatetimeProperty, value);
        }

        /// <summary>
        /// The getter casts the stored value, so it must be an AsyncCommand&lt;object&gt; or null.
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

    }
}
