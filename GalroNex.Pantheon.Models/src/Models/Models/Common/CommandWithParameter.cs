/*
 * Pairs a command with a parameter for it, and both raise change notifications when set.
 */
using System.Windows.Input;
using Xamarin.CommunityToolkit.ObjectModel;

namespace GalroNex.Pantheon.Models.Models.Common
{
    public sealed class CommandWithParameter : ObservableObject
    {
        private ICommand _command;
        private object _commandParameter;

        public ICommand Command
        {
            get { return _command; }
            // SetProperty raises PropertyChanged only when the new value differs from the stored
            // one.
            set { SetProperty(ref _command, value); }
        }

        public object CommandParameter
        {
            get { return _commandParameter; }
            set { SetProperty(ref _commandParameter, value); }
        }
    }
}
