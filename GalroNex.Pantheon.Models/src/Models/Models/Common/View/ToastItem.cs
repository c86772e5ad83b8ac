/*
 * Toast notification model holding text, link, command and auto-dismiss settings. Only IsVisible
 * goes through SetProperty, so it is the one value whose changes reach bound views.
 */
using System;
using System.Windows.Input;
using Xamarin.CommunityToolkit.ObjectModel;

namespace GalroNex.Pantheon.Models.Models.Common.View
{
    public sealed class ToastItem : ObservableObject
    {
        private bool _isVisible = false;

        /// <summary>
        /// Unlike IsVisible, these settings are plain auto-properties and raise no change
        /// notification when reassigned later.
        /// </summary>
        public ToastType Type { get; set; }
        public string Title { get; set; }
        public string Message { get; set; }
        public string LinkableMessage { get; set; }
        public string Link { get; set; }
        /// <summary>
        /// Commands are supplied by whoever creates the toast, and none is invoked inside this
        /// class.
        /// </summary>
        public ICommand LinkCommand { get; set; }
        public ICommand CloseCommand { get; set; }
        public ICommand UserCloseCommand { get; set; }
        public ICommand DismissAutomaticallyCommand { get; set; }
        public string LinkPatternStart { get; set; }
        public string LinkPatternEnd { get; set; }
        public bool ShouldDismissAutomatically { get; set; }
        public bool ShowCloseIcon { get; set; }
        public int AutoDismissInterval { get; set; }
        public bool IsVisible
        {
            get { return _isVisible; }
            set => SetProperty(ref _isVisible, value);
        }
    }
}
