/*
 * Registers the bindable properties through which an invitation item, itself a Frame, gets its
 * display text, status and accept and reject commands from data binding. Each field is static and
 * read-only, so every instance shares one registration while holding its own value.
 */
using GalroNex.Pantheon.Models.Models.Invitation;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.OnBoarding.ItemTemplates
{
    public sealed partial class CompanyInvitationItemTemplate : Frame
    {
        /// <summary>
        /// Company, AccessLevel and InviterContactEmail default to an empty string, so an unbound
        /// item shows blank text rather than null.
        /// </summary>
        public static readonly BindableProperty CompanyProperty =
            BindableProperty.Create(
                nameof(Company),
                typeof(string),
                typeof(CompanyInvitationItemTemplate),
                string.Empty);

        public static readonly BindableProperty AccessLevelProperty =
            BindableProperty.Create(
                nameof(AccessLevel),
                typeof(string),
                typeof(CompanyInvitationItemTemplate),
                string.Empty);

        public static readonly BindableProperty InviterContactEmailProperty =
            BindableProperty.Create(
                nameof(InviterContactEmail),
                typeof(string),
                typeof(CompanyInvitationItemTemplate),
                string.Empty);

        /// <summary>
        /// No default value is given, so Datetime starts as null, unlike the three string
        /// properties above.
        /// </summary>
        public static readonly BindableProperty DatetimeProperty =
            BindableProperty.Create(
                nameof(Datetime),
                typeof(string),
                typeof(CompanyInvitationItemTemplate));

        /// <summary>
        /// Both command properties accept only values assignable to AsyncCommand&lt;object&gt; and
        /// stay null until bound.
        /// </summary>
        public static readonly BindableProperty RejectCommandProperty =
            BindableProperty.Create(
                nameof(RejectCommand),
                typeof(AsyncCommand<object>),
                typeof(CompanyInvitationItemTemplate));

        public static readonly BindableProperty AcceptCommandProperty =
            BindableProperty.Create(
                nameof(AcceptCommand),
                typeof(AsyncCommand<object>),
                typeof(CompanyInvitationItemTemplate));

        /// <summary>
        /// Starts at default(InvitationStatus) until a binding supplies a status.
        /// </summary>
        public static readonly BindableProperty InvitationStatusProperty =
            BindableProperty.Create(
                nameof(InvitationStatus),
                typeof(InvitationStatus),
                typeof(CompanyInvitationItemTemplate),
                default(InvitationStatus));
    }
}
