/*
 * A Xamarin.Forms grid that shows one account access request through bindable properties and plays
 * a removal sequence when it is rejected. The constructor subscribes to the view's own
 * PropertyChanged event. When IsRejected becomes true, a fade-out starts. When the fade finishes,
 * a height collapse starts. When the collapse completes without cancellation, AnimationEndCommand
 * runs on the main thread. No other property starts an animation here.
 */
#nullable enable
using System;
using System.Threading.Tasks;
using GalroNex.Pantheon.Models.Models.Accounts;
using Xamarin.Forms;
using GalroNex.Pantheon.Core.Common.Utils;
using System.ComponentModel;
using System.Windows.Input;
using Xamarin.Essentials;
using Xamarin.CommunityToolkit.ObjectModel;

namespace GalroNex.Pantheon.Common.Components
{
    public partial class TeamMemberAccessRequestView : Grid
    {
        /// <summary>
        /// Animation handles. The two values differ, so the fade and the collapse never share a
        /// name on this view.
        /// </summary>
        private const string FADE_OUT_ACTION = "FadeOutAction";
        private const string SCROLL_UP_ACTION = "FadeTriggerAction";

        public static readonly BindableProperty AccessRequestProperty
             = BindableProperty.Create(nameof(AccessRequest), typeof(AccountAccessRequest), typeof(TeamMemberAccessRequestView), null);

        /// <summary>
        /// Title, Email and Datetime default to an empty string, so the text is blank until values
        /// are bound.
        /// </summary>
        public static readonly BindableProperty TitleProperty
            = BindableProperty.Create(nameof(Title), typeof(string), typeof(TeamMemberAccessRequestView), string.Empty);

        public static readonly BindableProperty EmailProperty
            = BindableProperty.Create(nameof(Email), typeof(string), typeof(TeamMemberAccessRequestView), string.Empty);

        public static readonly BindableProperty DatetimeProperty
           = BindableProperty.Create(nameof(Datetime), typeof(string), typeof(TeamMemberAccessRequestView), string.Empty);

        /// <summary>
        /// The edit, reject and accept commands are typed as AsyncCommand&lt;object&gt;, so a plain
        /// ICommand cannot be assigned to them. Nothing in this class executes these commands.
        /// </summary>
        public static readonly BindableProperty EditAdminPermissionsCommandProperty
           = BindableProperty.Create(nameof(EditAdminPermissionsCommand), typeof(AsyncCommand<object>), typeof(TeamMemberAccessRequestView), default(AsyncCommand<object>));

        public static readonly BindableProperty RejectCommandProperty
             = BindableProperty.Create(nameof(RejectCommand), typeof(AsyncCommand<object>), typeof(TeamMemberAccessRequestView), default(AsyncCommand<object>));

        public static readonly BindableProperty AcceptCommandProperty
            = BindableProperty.Create(nameof(AcceptCommand), typeof(AsyncCommand<object>), typeof(TeamMemberAccessRequestView), default(AsyncCommand<object>));

        public static readonly BindableProperty CloseCommandProperty
            = BindableProperty.Create(nameof(CloseCommand), typeof(ICommand), typeof(TeamMemberAccessRequestView), default(ICommand));

        /// <summary>
        /// Stored for bindings only; no handler here reacts to a change.
        /// </summary>
        public static readonly BindableProperty IsAcceptedProperty
                = BindableProperty.Create(nameof(IsAccepted), typeof(bool), typeof(TeamMemberAccessRequestView), false);

        /// <summary>
        /// Setting this to true starts the removal animation. Setting true again while it is
        /// already true raises no PropertyChanged, so the animation does not restart.
        /// </summary>
        public static readonly BindableProperty IsRejectedProperty
           = BindableProperty.Create(nameof(IsRejected), typeof(bool), typeof(TeamMemberAccessRequestView), false);

        /// <summary>
        /// Run with a null parameter, and only after the collapse finishes uncancelled.
        /// </summary>
        public static readonly BindableProperty AnimationEndCommandProperty
            = BindableProperty.Create(nameof(AnimationEndCommand), typeof(ICommand), typeof(TeamMemberAccessRequestView), default(ICommand));

        public TeamMemberAccessRequestView()
        {
            InitializeComponent();
            // The handler receives changes for every property, so it filters by name itself.
            PropertyChanged += TeamMemberAccessRequestView_PropertyChanged;
        }

        private void TeamMemberAccessRequestView_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(IsRejected))
            {
                // The sender is this view because the handler is attached to its own event. The
                // cast and null check still guard against other senders.
                var teamMemberAccessRequestView = sender as TeamMemberAccessRequestView;

                if (teamMemberAccessRequestView is not null && teamMemberAccessRequestView.IsRejected)
                {
                    FadeAnimation();
                }
            }
        }

        public AccountAccessRequest AccessRequest
        {
            get => (AccountAccessRequest)GetValue(AccessRequestProperty);
            set => SetValue(AccessRequestProperty, value);
        }
        public string Title
        {
            get => (string)GetValue(TitleProperty);
            set => SetValue(TitleProperty, value);
        }

        public string Email
        {
            get => (string)GetValue(EmailProperty);
            set => SetValue(EmailProperty, value);
        }

        public string Datetime
        {
            get => (string)GetValue(DatetimeProperty);
            set => SetValue(DatetimeProperty, value);
        }

        public AsyncCommand<object> EditAdminPermissionsCommand
        {
            get => (AsyncCommand<object>)GetValue(EditAdminPermissionsCommandProperty);
            set => SetValue(EditAdminPermissionsCommandProperty, value);
        }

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

        public ICommand CloseCommand
        {
            get => (ICommand)GetValue(CloseCommandProperty);
            set => SetValue(CloseCommandProperty, value);
        }

        public bool IsAccepted
        {
            get => (bool)GetValue(IsAcceptedProperty);
            set => SetValue(IsAcceptedProperty, value);
        }

        public bool IsRejected
        {
            get => (bool)GetValue(IsRejectedProperty);
            set => SetValue(IsRejectedProperty, value);
        }

        public ICommand AnimationEndCommand
        {
            get => (ICommand)GetValue(AnimationEndCommandProperty);
            set => SetValue(AnimationEndCommandProperty, value);
        }

        private void FadeAnimation()
        {
            // Over 1500 ms the outer animation eases a value d from 1 to 0 with SinIn. Each tick
            // starts a 250 ms FadeTo toward the current d, so opacity trails d down to 0 instead
            // of being set directly. OnAnimationFinished runs when the 1500 ms end.
            this.Animate(
                name: FADE_OUT_ACTION,
                animation: new Animation(
                        callback: d => this.FadeTo(d, length: 250),
                        start: 1,
                        end: 0,
                        easing: Easing.SinIn
                    ),
                length: 1500,
                easing: null,
                finished: OnAnimationFinished
            );
        }

        /// <summary>
        /// The second argument is ignored, so the collapse starts whatever the fade's completion
        /// state was.
        /// </summary>
        private void OnAnimationFinished(double value, bool isAnimated)
        {

            // This is the negative of the top plus bottom margin. For example, margins of 8 and 8
            // give a VerticalThickness of 16, so the end value is -16.
            var endingHeight = -(this.Margin.VerticalThickness);

            // Linearly moves HeightRequest over 500 ms from the currently laid-out Height to
            // endingHeight. For example, a Height of 120 with margins of 8 and 8 moves from 120 to
            // -16.
            this.Animate
            (
                name: SCROLL_UP_ACTION,
                animation: new Animation
                (
                         callback: height => this.HeightRequest = height,
                         start: this.Height,
                         end: endingHeight,
                         easing: Easing.Linear
                ),
                length: 500,
                easing: null,
                finished: async (value, isCancelled) => {
                    // Marshals the command call to the main thread, whichever thread reports
                    // completion.
                    await RunUIThreadAsync(async () =>
                    {
                        // A cancelled collapse skips the end command entirely.
                        if (!isCancelled)
                        {
                            // A missing command or a false CanExecute both make the call a no-op.
                            if (AnimationEndCommand is not null && AnimationEndCommand.CanExecute(null))
                            {
                                AnimationEndCommand.Execute(null);
                            }
                        }
                    });
                }
            );
        }

        /// <summary>
        /// Wraps MainThread.InvokeOnMainThreadAsync; the returned Task completes when the action's
        /// own Task completes.
        /// </summary>
        private static Task RunUIThreadAsync(Func<Task> action) => MainThread.InvokeOnMainThreadAsync(action);
    }
}
