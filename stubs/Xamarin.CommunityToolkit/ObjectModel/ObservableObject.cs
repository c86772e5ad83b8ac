// Stand-in for Xamarin.CommunityToolkit's ObservableObject (not served by any registry here): only the members this app calls.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Xamarin.CommunityToolkit.ObjectModel
{
    public abstract class ObservableObject : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        // The first parameter is named backingField (XCT says backingStore) because three callers pass it by that name.
        protected virtual bool SetProperty<T>(
            ref T backingField,
            T value,
            [CallerMemberName] string propertyName = "",
            Action onChanging = null,
            Action onChanged = null,
            Func<T, T, bool> validateValue = null)
        {
            if (EqualityComparer<T>.Default.Equals(backingField, value))
                return false;

            if (validateValue != null && !validateValue(backingField, value))
                return false;

            onChanging?.Invoke();
            backingField = value;
            onChanged?.Invoke();
            OnPropertyChanged(propertyName);
            return true;
        }

        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = "") =>
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
}
