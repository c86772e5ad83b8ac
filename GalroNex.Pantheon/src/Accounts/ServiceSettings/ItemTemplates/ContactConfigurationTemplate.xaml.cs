/*
 * Displays one contact configuration as a StackLayout and exposes an edit command, a remove
 * command and a removal flag as bindable properties for the page to set. When the binding context
 * changes, the handler titles the contactName element. If removal is allowed, that title is the
 * translated priority text with the bound item's priority filled in. Otherwise it is the plain
 * translated contact-name text.
 */
using GalroNex.Pantheon.Common.Converters;
using GalroNex.Pantheon.Core.Common.Extensions;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Models.Models.Common.PersonalName;
using GalroNex.Pantheon.Models.Models.ServiceSettings;
using System;
using System.Collections.Generic;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Accounts.ServiceSettings.ItemTemplates
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ContactConfigurationTemplate : StackLayout
    {
        public static readonly BindableProperty EditContactCommandProperty = BindableProperty.Create(nameof(EditContactCommand), typeof(System.Windows.Input.ICommand), typeof(ContactConfigurationTemplate), defaultBindingMode: BindingMode.TwoWay);
        public static readonly BindableProperty RemoveContactCommandProperty = BindableProperty.Create(nameof(RemoveContactCommand), typeof(System.Windows.Input.ICommand), typeof(ContactConfigurationTemplate), defaultBindingMode: BindingMode.TwoWay);
        /// <summary>
        /// The handler reads this flag only when it runs, and the property has no change callback.
        /// Changing it on its own leaves the current title until the binding context changes again.
        /// </summary>
        public static readonly BindableProperty CanRemoveContactProperty = BindableProperty.Create(nameof(CanRemoveContact), typeof(bool), typeof(ContactConfigurationTemplate), defaultBindingMode: BindingMode.TwoWay);

        public ContactConfigurationTemplate()
        {
            InitializeComponent();
        }

        public System.Windows.Input.ICommand EditContactCommand
        {
            get => (System.Windows.Input.ICommand)GetValue(EditContactCommandProperty);
            set => SetValue(EditContactCommandProperty, value);
        }

        public System.Windows.Input.ICommand RemoveContactCommand
        {
            get => (System.Windows.Input.ICommand)GetValue(RemoveContactCommandProperty);
            set => SetValue(RemoveContactCommandProperty, value);
        }

        public bool CanRemoveContact
        {
            get => (bool)GetValue(CanRemoveContactProperty);
            set => SetValue(CanRemoveContactProperty, value);
        }

        private void ContactConfigurationTemplate_BindingContextChanged(object sender, EventArgs e)
        {
            if (CanRemoveContact)
            {
                var priority = Translator.Instance["ACCOUNT.SERVICE_SETTINGS.CALL_ANSWERING_SETTINGS_PAGE.CONTACT_NAME_PRIORITY"];

                // Fills the ConsumerInput_Priority placeholder with the bound item's Priority; for
                // example, a Priority of 2 supplies "2". If the context is not a
                // CcaContactConfiguration, the value passed is null.
                priority = priority.Interpolate(new Dictionary<string, string> { { "ConsumerInput_Priority", (BindingContext as CcaContactConfiguration)?.Priority.ToString() } });

                contactName.Title = priority;
            }
            else
                contactName.Title = Translator.Instance["ACCOUNT.SERVICE_SETTINGS.CALL_ANSWERING_SETTINGS_PAGE.CONTACT_NAME"];
        }

    }
}
