using System.Windows.Input;
using GalroNex.Pantheon.Accounts.Components;
using GalroNex.Pantheon.Common.MarkupExtensions;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Accounts.ItemTemplates
{
    /// <summary>
    /// One company account row (ManageAccountsPage). ManageAccountItem builds the row and binds its
    /// labels, commands and triggers to these properties of the row itself.
    /// </summary>
    public sealed class ManageAccountItemTemplate : ManageAccountItem
    {
        public ManageAccountItemTemplate()
        {
            var unlinkButton = new Button
            {
                AutomationId = "UnlinkButton",
                HorizontalOptions = LayoutOptions.Start,
                Style = (Style)Resources["SwitchButton"],
                Text = (string)((IMarkupExtension)new StaticTranslateExtension { Key = "ACCOUNT.MANAGE_ACCOUNTS_PAGE.UNLINK" }).ProvideValue(null)
            };
            unlinkButton.SetBinding(Button.CommandProperty, new Binding(nameof(UnlinkCommand), source: this));
            unlinkButton.SetBinding(Button.CommandParameterProperty, new Binding("."));
            unlinkButton.SetBinding(IsVisibleProperty, new Binding(nameof(IsSwitchButtonVisible), source: this));
            ((StackLayout)Children[1]).Children.Add(unlinkButton); // under the switch button
        }

        public static readonly BindableProperty NameProperty =
            BindableProperty.Create(nameof(Name), typeof(string), typeof(ManageAccountItemTemplate));

        public static readonly BindableProperty AccountNoProperty =
            BindableProperty.Create(nameof(AccountNo), typeof(string), typeof(ManageAccountItemTemplate));

        public static readonly BindableProperty LocationProperty =
            BindableProperty.Create(nameof(Location), typeof(string), typeof(ManageAccountItemTemplate));

        public static readonly BindableProperty PrimaryContactProperty =
            BindableProperty.Create(nameof(PrimaryContact), typeof(string), typeof(ManageAccountItemTemplate));

        public static readonly BindableProperty TypeProperty =
            BindableProperty.Create(nameof(Type), typeof(string), typeof(ManageAccountItemTemplate));

        public static readonly BindableProperty CommandProperty =
            BindableProperty.Create(nameof(Command), typeof(ICommand), typeof(ManageAccountItemTemplate));

        public static readonly BindableProperty SwitchCommandProperty =
            BindableProperty.Create(nameof(SwitchCommand), typeof(ICommand), typeof(ManageAccountItemTemplate));

        public static readonly BindableProperty UnlinkCommandProperty =
            BindableProperty.Create(nameof(UnlinkCommand), typeof(ICommand), typeof(ManageAccountItemTemplate));

        public static readonly BindableProperty IsSwitchButtonVisibleProperty =
            BindableProperty.Create(nameof(IsSwitchButtonVisible), typeof(bool), typeof(ManageAccountItemTemplate), false);

        public static readonly BindableProperty IsBottomBorderVisibleProperty =
            BindableProperty.Create(nameof(IsBottomBorderVisible), typeof(bool), typeof(ManageAccountItemTemplate), true);

        public static readonly BindableProperty IsMissingInformationVisibleProperty =
            BindableProperty.Create(nameof(IsMissingInformationVisible), typeof(bool), typeof(ManageAccountItemTemplate), false);

        public string Name
        {
            get => (string)GetValue(NameProperty);
            set => SetValue(NameProperty, value);
        }

        public string AccountNo
        {
            get => (string)GetValue(AccountNoProperty);
            set => SetValue(AccountNoProperty, value);
        }

        public string Location
        {
            get => (string)GetValue(LocationProperty);
            set => SetValue(LocationProperty, value);
        }

        public string PrimaryContact
        {
            get => (string)GetValue(PrimaryContactProperty);
            set => SetValue(PrimaryContactProperty, value);
        }

        public string Type
        {
            get => (string)GetValue(TypeProperty);
            set => SetValue(TypeProperty, value);
        }

        public ICommand Command
        {
            get => (ICommand)GetValue(CommandProperty);
            set => SetValue(CommandProperty, value);
        }

        public ICommand SwitchCommand
        {
            get => (ICommand)GetValue(SwitchCommandProperty);
            set => SetValue(SwitchCommandProperty, value);
        }

        public ICommand UnlinkCommand
        {
            get => (ICommand)GetValue(UnlinkCommandProperty);
            set => SetValue(UnlinkCommandProperty, value);
        }

        public bool IsSwitchButtonVisible
        {
            get => (bool)GetValue(IsSwitchButtonVisibleProperty);
            set => SetValue(IsSwitchButtonVisibleProperty, value);
        }

        public bool IsBottomBorderVisible
        {
            get => (bool)GetValue(IsBottomBorderVisibleProperty);
            set => SetValue(IsBottomBorderVisibleProperty, value);
        }

        public bool IsMissingInformationVisible
        {
            get => (bool)GetValue(IsMissingInformationVisibleProperty);
            set => SetValue(IsMissingInformationVisibleProperty, value);
        }
    }
}
