/*
 * Builds the invite-attendees booking page in code: a scrolling form with contact search, wrapping
 * lists of selected attendees and typed emails, an email entry, subject and comments fields and a
 * submit button, all bound to the view model. Two page-level commands handle the email entry:
 * refocusing after a valid completion and validating when focus is lost.
 */
namespace GalroNex.Pantheon.Search.Booking
{
    using Application = Xamarin.Forms.Application;

    using GalroNex.Pantheon.Common.Components;
    using GalroNex.Pantheon.Common.Components.ItemTemplates;
    using GalroNex.Pantheon.Common.Converters;
    using GalroNex.Pantheon.Common.Effects;
    using GalroNex.Pantheon.Common.MarkupExtensions;
    using GalroNex.Pantheon.Common.Pages;
    using GalroNex.Pantheon.Core.Common.Helpers.Direction;
    using GalroNex.Pantheon.Core.Common.Helpers;
    using GalroNex.Pantheon.Core.ViewModels.Booking;
    using Xamarin.Forms;
    using Xamarin.Forms.Xaml;
    using SearchWithSuggestionsView = GalroNex.Pantheon.Common.Components.SearchWithSuggestions.SearchWithSuggestions;

    public sealed partial class InviteAttendeesPage : BaseContentPage<InviteAttendeesViewModel>
    {
        private InviteAttendeesPage inviteAttendeePageContainer;
        private SearchWithSuggestionsView searchWithSuggestions;
        /// <summary>
        /// Assigned only in InitializeComponent, so both email command handlers depend on the
        /// constructor having built the layout first.
        /// </summary>
        private TextField EmailTextField;

        public System.Windows.Input.ICommand EmailCompletedCommand { get; }
        public System.Windows.Input.ICommand EmailUnfocusedCommand { get; }

        public InviteAttendeesPage()
        {
            // Commands are created before InitializeComponent so the bindings to them find
            // non-null values.
            EmailCompletedCommand = new GalroNex.Pantheon.Core.Common.Utils.CustomAsyncCommand(ExecuteEmailCompletedCommand);
            EmailUnfocusedCommand = new Xamarin.Forms.Command<bool>(ExecuteEmailUnfocusedCommand);
            InitializeComponent();
        }

        private async System.Threading.Tasks.Task ExecuteEmailCompletedCommand()
        {
            if (EmailTextField.IsValid)
            {
                // Without a short pause, focusing right after Completed may not stick while the
                // entry is still finishing its own completion and unfocus.
                await System.Threading.Tasks.Task.Delay(50);
                EmailTextField.Focus();
            }
        }

        private void ExecuteEmailUnfocusedCommand(bool isFocused)
        {
            // The focus-change command passes true on focus gain and false on loss, so validation
            // runs only when the entry loses focus.
            if (!isFocused)
            {
                ViewModel.ValidateEmail(EmailTextField.Text);
            }
        }

        private void InitializeComponent()
        {
            inviteAttendeePageContainer = this;
            Xamarin.Forms.Internals.NameScope.SetNameScope(this, new Xamarin.Forms.Internals.NameScope());
            Xamarin.Forms.Internals.NameScope.GetNameScope(this).RegisterName("inviteAttendeePageContainer", this);

            var listNotNullOrEmptyConverter = new Xamarin.CommunityToolkit.Converters.ListIsNotNullOrEmptyConverter();
            var contactItemTemplate = CreateContactSuggestionTemplate();
            var resources = new ResourceDictionary
            {
                { "ListNotNullOrEmptyConverter", listNotNullOrEmptyConverter },
                { "PersonalNameConverter", new PersonalNameConverter() },
                { "ContactItemTemplate", contactItemTemplate }
            };

            Title = Translate(new StaticTranslateExtension { IsUppercase = true, Key = "BOOKING.INVITE_ATTENDEES_PAGE.INVITE_ATTENDEES" });
            BackgroundColor = StaticResource<Color>("PageBackgroundColor");
            Resources = resources;

            var scrollView = new ScrollView();
            scrollView.Effects.Add(new DisableBounceEffect());

            var mainLayout = new StackLayout { Spacing = 0 };

            var introLabel = new Label
            {
                Margin = new Thickness(0),
                Padding = new Thickness(16, 30),
                BackgroundColor = StaticResource<Color>("LightBackgroundColor"),
                Style = StaticResource<Style>("TextGray"),
                Text = Translate(new StaticTranslateExtension { IsUppercase = false, Key = "BOOKING.INVITE_ATTENDEES_PAGE.WE_WILL_EMAIL_ATTENDEES" })
            };
            mainLayout.Children.Add(introLabel);
            mainLayout.Children.Add(new HorizontalSeparator());

            var searchLayout = new StackLayout { Margin = new Thickness(15, 10), Spacing = 0 };
            searchWithSuggestions = new SearchWithSuggestionsView();
            searchWithSuggestions.AutomationId = "SearchWithSuggestionsInviteAttendeesPageId";
            searchWithSuggestions.ItemDataTemplate = contactItemTemplate;
            searchWithSuggestions.Placeholder = Translate(new StaticTranslateExtension { Key = "SEARCH_FILTER_COMPONENT.SEARCH_TITLE" });
            searchWithSuggestions.PlaceholderColor = StaticResource<Color>("EntryPlaceholderColor");
            searchWithSuggestions.SetBinding(SearchWithSuggestionsView.SearchCommandProperty, new Binding("SearchCommand"));
            searchWithSuggestions.SetValue(SearchWithSuggestionsView.ShouldModifyViewOnSearchSelectedProperty, false);
            searchWithSuggestions.SetBinding(SearchWithSuggestionsView.SuggestionsProperty, new Binding("Attendees"));
            searchWithSuggestions.SetBinding(SearchWithSuggestionsView.TextProperty, new Binding("SearchText"));
            searchLayout.Children.Add(searchWithSuggestions);
            mainLayout.Children.Add(searchLayout);
            mainLayout.Children.Add(new HorizontalSeparator());

            var selectedAttendeesLayout = new FlexLayout
            {
                Padding = new Thickness(11, 8),
                BackgroundColor = StaticResource<Color>("LightBackgroundColor")
            };
            selectedAttendeesLayout.SetBinding(BindableLayout.ItemsSourceProperty, new Binding("SelectedAttendees"));
            selectedAttendeesLayout.Direction = GetFlexDirection(FlowDirectionType.Row);
            selectedAttendeesLayout.JustifyContent = FlexJustify.Start;
            selectedAttendeesLayout.Wrap = FlexWrap.Wrap;
            BindableLayout.SetItemTemplate(selectedAttendeesLayout, CreateAttendeePillTemplate());
            var selectedAttendeesPaddingTrigger = new DataTrigger(typeof(FlexLayout))
            {
                Binding = new Binding("SelectedAttendees.Count"),
                Value = "0"
            };
            selectedAttendeesPaddingTrigger.Setters.Add(new Setter { Property = Xamarin.Forms.Layout.PaddingProperty, Value = new Thickness(0) });
            selectedAttendeesLayout.Triggers.Add(selectedAttendeesPaddingTrigger);
            mainLayout.Children.Add(selectedAttendeesLayout);

            var selectedAttendeesSeparator = new HorizontalSeparator();
            var selectedAttendeesSeparatorTrigger = new DataTrigger(typeof(HorizontalSeparator))
            {
                Binding = new Binding("SelectedAttendees.Count"),
                Value = "0"
            };
            selectedAttendeesSeparatorTrigger.Setters.Add(new Setter { Property = VisualElement.IsVisibleProperty, Value = false });
            selectedAttendeesSeparator.Triggers.Add(selectedAttendeesSeparatorTrigger);
            mainLayout.Children.Add(selectedAttendeesSeparator);

            var selectedAttendeesFilledSeparator = new HorizontalSeparatorFilled();
            selectedAttendeesFilledSeparator.SetValue(HorizontalSeparatorFilled.IsUpperBorderVisibleProperty, false);
            selectedAttendeesFilledSeparator.SetBinding(VisualElement.IsVisibleProperty, new Binding("SelectedAttendees", converter: listNotNullOrEmptyConverter) { FallbackValue = "False" });
            mainLayout.Children.Add(selectedAttendeesFilledSeparator);

            var outsideAttendeesHeader = new HeaderLabel
            {
                AutomationId = "CompanyInfoLabel",
                BackgroundColor = Color.White
            };
            outsideAttendeesHeader.Text = Translate(new StaticTranslateExtension { Key = "BOOKING.INVITE_ATTENDEES_PAGE.ATTENDEES_OUTSIDE_MY_TEAM" });
            mainLayout.Children.Add(outsideAttendeesHeader);

            EmailTextField = new TextField();
            EmailTextField.AutomationId = "EmailTextField";
            EmailTextField.BackgroundColor = StaticResource<Color>("LightBackgroundColor");
            EmailTextField.SetBinding(BaseTextField.ErrorsProperty, new Binding("Email.Errors"));
            EmailTextField.SetValue(BaseTextField.IsBottomBorderVisibleProperty, false);
            EmailTextField.SetBinding(BaseTextField.IsDirtyProperty, new Binding("Email.IsDirty"));
            EmailTextField.SetBinding(BaseTextField.IsValidProperty, new Binding("Email.IsValid"));
            EmailTextField.SetValue(BaseTextField.IsValidationEnabledProperty, true);
            EmailTextField.SetValue(TextField.KeyboardProperty, Keyboard.Email);
            EmailTextField.SetValue(TextField.MaxLengthProperty, 128);
            EmailTextField.SetBinding(BaseTextField.OnCompleteCommandProperty, new Binding("EmailCompletedCommand", source: new RelativeBindingSource(RelativeBindingSourceMode.FindAncestor, typeof(InviteAttendeesPage))));
            EmailTextField.SetBinding(TextField.OnFocusChangedCommandProperty, new Binding("EmailUnfocusedCommand", source: new RelativeBindingSource(RelativeBindingSourceMode.FindAncestor, typeof(InviteAttendeesPage))));
            EmailTextField.Placeholder = Translate(new StaticTranslateExtension { Key = "BOOKING.INVITE_ATTENDEES_PAGE.ATTENDEES_OUTSIDE_MY_TEAM_PLACEHOLDER" });
            EmailTextField.SetValue(TextField.ReturnTypeProperty, ReturnType.Done);
            EmailTextField.SetBinding(BaseTextField.TextProperty, new Binding("Email.Value"));
            mainLayout.Children.Add(EmailTextField);

            var emailsSeparator = new HorizontalSeparator();
            var emailsSeparatorTrigger = new DataTrigger(typeof(HorizontalSeparator))
            {
                Binding = new Binding("Emails.Count"),
                Value = "0"
            };
            emailsSeparatorTrigger.Setters.Add(new Setter { Property = VisualElement.IsVisibleProperty, Value = false });
            emailsSeparator.Triggers.Add(emailsSeparatorTrigger);
            mainLayout.Children.Add(emailsSeparator);

            var emailsLayout = new FlexLayout
            {
                Padding = new Thickness(11, 8),
                BackgroundColor = StaticResource<Color>("LightBackgroundColor")
            };
            emailsLayout.SetBinding(BindableLayout.ItemsSourceProperty, new Binding("Emails"));
            emailsLayout.Direction = GetFlexDirection(FlowDirectionType.Row);
            emailsLayout.JustifyContent = FlexJustify.Start;
            emailsLayout.Wrap = FlexWrap.Wrap;
            BindableLayout.SetItemTemplate(emailsLayout, new DataTemplate(LoadDataTemplate));
            var emailsPaddingTrigger = new DataTrigger(typeof(FlexLayout))
            {
                Binding = new Binding("Emails.Count"),
                Value = "0"
            };
            emailsPaddingTrigger.Setters.Add(new Setter { Property = Xamarin.Forms.Layout.PaddingProperty, Value = new Thickness(0) });
            emailsLayout.Triggers.Add(emailsPaddingTrigger);
            mainLayout.Children.Add(emailsLayout);
            mainLayout.Children.Add(new HorizontalSeparatorFilled());

            var changeLanguageItem = new NavigationItemTemplate
            {
                AutomationId = "ChangeLanguageButton",
                BackgroundColor = StaticResource<Color>("LightBackgroundColor")
            };
            changeLanguageItem.SetBinding(NavigationItemTemplate.CommandProperty, new Binding("ChangeLanguagePreferencesCommand"));
            changeLanguageItem.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsChangeLanguagePreferencesVisible"));
            changeLanguageItem.Text = Translate(new StaticTranslateExtension { IsUppercase = false, Key = "BOOKING.INVITE_ATTENDEES_PAGE.CHANGE_LANGUAGE_PREFERENCES" });
            mainLayout.Children.Add(changeLanguageItem);

            var changeLanguageSeparator = new HorizontalSeparatorFilled();
            changeLanguageSeparator.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsChangeLanguagePreferencesVisible"));
            mainLayout.Children.Add(changeLanguageSeparator);

            var subjectHeader = new HeaderLabel
            {
                AutomationId = "CompanyInfoLabel",
                BackgroundColor = StaticResource<Color>("LightBackgroundColor")
            };
            subjectHeader.Text = Translate(new StaticTranslateExtension { Key = "BOOKING.INVITE_ATTENDEES_PAGE.SUBJECT" });
            mainLayout.Children.Add(subjectHeader);
            mainLayout.Children.Add(new HorizontalSeparator());

            var subjectTextField = new MultilineTextField
            {
                AutomationId = "SubjectTextField",
                BackgroundColor = Color.White
            };
            subjectTextField.SetValue(MultilineTextField.EditorHeightProperty, 80f);
            subjectTextField.SetBinding(BaseTextField.ErrorsProperty, new Binding("Subject.Errors"));
            subjectTextField.HeightRequest = 100;
            subjectTextField.SetBinding(BaseTextField.IsDirtyProperty, new Binding("Subject.IsDirty"));
            subjectTextField.SetBinding(BaseTextField.IsValidProperty, new Binding("Subject.IsValid"));
            subjectTextField.SetValue(BaseTextField.IsValidationEnabledProperty, true);
            subjectTextField.SetBinding(BaseTextField.TextProperty, new Binding("Subject.Value"));
            mainLayout.Children.Add(subjectTextField);
            mainLayout.Children.Add(new HorizontalSeparatorFilled());

            var commentsTextField = new MultilineTextField();
            commentsTextField.Title = Translate(new StaticTranslateExtension { Key = "BOOKING.INVITE_ATTENDEES_PAGE.ADDITIONAL_COMMENTS" });
            commentsTextField.AutomationId = "AdditionalCommentsTextField";
            commentsTextField.BackgroundColor = Color.White;
            commentsTextField.BorderColor = StaticResource<Color>("BorderColor");
            commentsTextField.Placeholder = Translate(new StaticTranslateExtension { Key = "BOOKING.INVITE_ATTENDEES_PAGE.ADD_ANY_COMMENTS" });
            commentsTextField.SetBinding(BaseTextField.TextProperty, new Binding("Comments"));
            mainLayout.Children.Add(commentsTextField);
            mainLayout.Children.Add(new HorizontalSeparator());

            var submitButton = new Button
            {
                Margin = new Thickness(16, 20, 16, 30),
                CornerRadius = 0,
                FontSize = 14,
                HeightRequest = 65,
                Style = StaticResource<Style>("PrimaryButton"),
                Text = Translate(new StaticTranslateExtension { IsUppercase = true, Key = "BOOKING.INVITE_ATTENDEES_PAGE.CONFIRM_AND_SEND_INVITES" })
            };
            submitButton.SetBinding(Button.CommandProperty, new Binding("SubmitCommand"));
            submitButton.SetDynamicResource(Button.FontFamilyProperty, "LatoRegular");

            var submitFrame = new Frame
            {
                Margin = new Thickness(0, 10, 0, 0),
                Padding = new Thickness(0),
                BackgroundColor = Color.White,
                BorderColor = StaticResource<Color>("BorderColor"),
                CornerRadius = 0f,
                HasShadow = false,
                Content = submitButton
            };
            mainLayout.Children.Add(submitFrame);

            scrollView.Content = mainLayout;
            Content = scrollView;
        }

        private static string Translate(StaticTranslateExtension extension)
        {
            // The extension is invoked directly outside XAML, so no service provider is supplied.
            return (string)((IMarkupExtension)extension).ProvideValue(null);
        }

        private static FlexDirection GetFlexDirection(FlowDirectionType key)
        {
            return (FlexDirection)((IMarkupExtension)new FlowDirectionExtension { Key = key }).ProvideValue(null);
        }

        private static T StaticResource<T>(string key)
        {
            // A key missing from the application resources, or a value of another type, throws
            // rather than yielding a default.
            return (T)Application.Current.Resources[key];
        }
    }
}
