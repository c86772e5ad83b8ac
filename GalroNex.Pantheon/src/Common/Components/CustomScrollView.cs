/*
 * Adds a CanScroll flag to ScrollView, true by default. Setting it raises PropertyChanged even
 * when the value does not change.
 */
#region using

using Xamarin.Forms;

#endregion

namespace GalroNex.Pantheon.Common.Components
{
    public sealed class CustomScrollView : ScrollView
    {
        bool _canScroll = true;

        public bool CanScroll
        {
            get => _canScroll;
            set
            {
                _canScroll = value;

                OnPropertyChanged (nameof (CanScroll));
            }
        }
    }
}
