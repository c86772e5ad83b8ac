/*
 * Pairs a selected country with a validatable number text and re-raises the number's change
 * notifications as PhoneNumberChanged. The handler is attached in the constructor to the Number
 * instance held at that moment, and it is detached in the finalizer. IsValid reads the number's
 * own validity.
 */
using System.ComponentModel;
using GalroNex.Pantheon.Models.Validation;
using Xamarin.CommunityToolkit.ObjectModel;

namespace GalroNex.Pantheon.Models.Models.Common
{
    public sealed class PhoneNumberEntry: ObservableObject
    {
        public PhoneNumberEntry()
        {
            Number.PropertyChanged += OnNumberChanged;
        }

        ~PhoneNumberEntry()
        {
            Number.PropertyChanged -= OnNumberChanged;
        }

        private void OnNumberChanged(object o, PropertyChangedEventArgs e)
        {
            // Listeners receive the number's original event args, with this entry as the sender.
            // When the text becomes empty or whitespace, ValidNumber is then reset to null.
            PhoneNumberChanged?.Invoke(this, e);
            if (string.IsNullOrWhiteSpace(Number.Value))
            {
                ValidNumber = null;
            }
        }

        public event PropertyChangedEventHandler PhoneNumberChanged;

        private Country _country;
        public Country Country
        {
            get
            { 
                return _country; 
            }
            set 
            { 
                SetProperty(ref _country, value); 
            }
        }

        private Validatable<string> _number = new Validatable<string>();
        public Validatable<string> Number
        {
            get 
            { 
                return _number; 
            }
            set 
            { 
                SetProperty(ref _number, value); 
            }
        }

        /// <summary>
        /// This class never assigns a number here. It only clears this value to null when the
        /// number text goes blank.
        /// </summary>
        public string ValidNumber { get; set; }

        public bool IsValid => Number.IsValid;
    }
}
