/*
 * A radio button drawn with RadioButtonTemplate that runs a bound command each time its checked
 * state changes.
 */
#region using

using System.Windows.Input;
using Xamarin.Forms;
using GalroNex.Pantheon.Common.ControlTemplates;
using GalroNex.Pantheon.Core.Common.Extensions;

#endregion

namespace GalroNex.Pantheon.Common.Components
{
    public sealed class CustomRadioButton : RadioButton
    {
        public static readonly BindableProperty CommandProperty =
            BindableProperty.Create (
                nameof (Command),
                typeof (ICommand),
                typeof (CustomRadioButton),
                null,
                BindingMode.OneWay
            );

        public static readonly BindableProperty CommandParameterProperty =
            BindableProperty.Create (
                nameof (CommandParameter),
                typeof (object),
                typeof (CustomButton),
                null,
                BindingMode.OneWay
            );

        public CustomRadioButton ()
        {
            ControlTemplate = new ControlTemplate (typeof (RadioButtonTemplate));
        }

        /// <summary>
        /// The handler is attached when the button gets a parent and detached when the parent is
        /// cleared. This ties command execution to the control being in a visual tree.
        /// </summary>
        protected override void OnParentSet ()
        {
            base.OnParentSet ();

            if (Parent != null)
            {
                CheckedChanged += CustomRadioButton_CheckedChanged;
            }
            else
            {
                CheckedChanged -= CustomRadioButton_CheckedChanged;
            }
        }

        /// <summary>
        /// This fires on both checking and unchecking, so the command runs for every change with
        /// the same CommandParameter. The sender and event arguments are ignored.
        /// </summary>
        void CustomRadioButton_CheckedChanged (object sender, CheckedChangedEventArgs e)
        {
            Command.SafeExecute (CommandParameter, true);
        }

        public ICommand Command
        {
            get => (ICommand) GetValue (CommandProperty);
            set => SetValue (CommandProperty, value);
        }

        public object CommandParameter
        {
            get => GetValue (CommandParameterProperty);
            set => SetValue (CommandParameterProperty, value);
        }
    }
}
