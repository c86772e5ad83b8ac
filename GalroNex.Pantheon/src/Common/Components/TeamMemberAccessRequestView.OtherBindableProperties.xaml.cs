/*
 * Declares the bindable properties of a Grid-based view for one account access request, plus a
 * handler that passes that request to a bound command. The constructor loads the XAML layout. The
 * static fields register the request, three display strings, two status flags and five async
 * commands with Xamarin.Forms, all two-way by default. The handler reads the AnimationEndCommand
 * and AccessRequest values as bound at call time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using GalroNex.Pantheon.Core.Common.Converters;
using GalroNex.Pantheon.Core.Common.Events;
using GalroNex.Pantheon.Core.Common.Extensions;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Core.Domain.Models.Accounts;

namespace GalroNex.Pantheon.Common.Components
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TeamMemberAccessRequestView : Grid
    {
        public TeamMemberAccessRequestView()
        {
            // Builds the layout from the matching XAML, which the XamlCompilation attribute
            // compiles at build time; named elements from the XAML are null until this runs.
            InitializeComponent();
        }

        #region Bindable Properties

        /// <summary>
        /// Defaults to null, so bindings that read through it get nothing until a request is
        /// supplied. This same value is what gets passed to AnimationEndCommand.
        /// </summary>
        public static readonly BindableProperty AccessRequestProperty = BindableProperty.Create(
            propertyName: "AccessRequest",
            returnType: typeof(AccountAccessRequest),
            declaringType: typeof(TeamMemberAccessRequestView),
            defaultValue: null,
            defaultBindingMode: BindingMode.TwoWay);

        /// <summary>
        /// Title and Email default to an empty string rather than null, so bindings read blank text
        /// before data arrives.
        /// </summary>
        public static readonly BindableProperty TitleProperty = BindableProperty.Create(
            propertyName: "Title",
            returnType: typeof(string),
            declaringType: typeof(TeamMemberAccessRequestView),
            defaultValue: string.Empty,
            defaultBindingMode: BindingMode.TwoWay);

        public static readonly BindableProperty EmailProperty = BindableProperty.Create(
            propertyName: "Email",
            returnType: typeof(string),
            declaringType: typeof(TeamMemberAccessRequestView),
            defaultValue: string.Empty,
            defaultBindingMode: BindingMode.TwoWay);

        /// <summary>
        /// Typed as a string rather than a date, and unlike Title and Email it defaults to null.
        /// </summary>
        public static readonly BindableProperty DatetimeProperty = BindableProperty.Create(
            propertyName: "Datetime",
            returnType: typeof(string),
            declaringType: typeof(TeamMemberAccessRequestView),
            defaultValue: null,
            defaultBindingMode: BindingMode.TwoWay);

        /// <summary>
        /// The command properties default to null, so an unbound command does nothing when it is
        /// invoked through a null-conditional call like the one in hox.
        /// </summary>
        public static readonly BindableProperty EditAdminPermissionsCommandProperty = BindableProperty.Create(
            propertyName: "EditAdminPermissionsCommand",
            returnType: typeof(AsyncCommand<object>),
            declaringType: typeof(TeamMemberAccessRequestView),
            defaultValue: null,
            defaultBindingMode: BindingMode.TwoWay);

        public static readonly BindableProperty RejectCommandProperty = BindableProperty.Create(
            propertyName: "RejectCommand",
            returnType: typeof(AsyncCommand<object>),
            declaringType: typeof(TeamMemberAccessRequestView),
            defaultValue: null,
            defaultBindingMode: BindingMode.TwoWay);

        public static readonly BindableProperty AcceptCommandProperty = BindableProperty.Create(
            propertyName: "AcceptCommand",
            returnType: typeof(AsyncCommand<object>),
            declaringType: typeof(TeamMemberAccessRequestView),
            defaultValue: null,
            defaultBindingMode: BindingMode.TwoWay);

        public static readonly BindableProperty CloseCommandProperty = BindableProperty.Create(
            propertyName: "CloseCommand",
            returnType: typeof(AsyncCommand<object>),
            declaringType: typeof(TeamMemberAccessRequestView),
            defaultValue: null,
            defaultBindingMode: BindingMode.TwoWay);

        /// <summary>
        /// IsAccepted and IsRejected are separate flags, both false by default, and nothing here
        /// stops both from being true.
        /// </summary>
        public static readonly BindableProperty IsAcceptedProperty = BindableProperty.Create(
            propertyName: "IsAccepted",
            returnType: typeof(bool),
            declaringType: typeof(TeamMemberAccessRequestView),
            defaultValue: false,
            defaultBindingMode: BindingMode.TwoWay);

        public static readonly BindableProperty IsRejectedProperty = BindableProperty.Create(
            propertyName: "IsRejected",
            returnType: typeof(bool),
            declaringType: typeof(TeamMemberAccessRequestView),
            defaultValue: false,
            defaultBindingMode: BindingMode.TwoWay);

        public static readonly BindableProperty AnimationEndCommandProperty = BindableProperty.Create(
            propertyName: "AnimationEndCommand",
            returnType: typeof(AsyncCommand<object>),
            declaringType: typeof(TeamMemberAccessRequestView),
            defaultValue: null,
            defaultBindingMode: BindingMode.TwoWay);

        #endregion
        
        void hox(double v, bool isa)
        {
            // If AnimationEndCommand is null, the null-conditional skips the whole chain,
            // including FireAndForgetSafeAsync. Otherwise the task from ExecuteAsync goes to that
            // extension and is not awaited, so hox returns right away.
            AnimationEndCommand?.ExecuteAsync(AccessRequest).FireAndForgetSafeAsync();
        }
    }
}
