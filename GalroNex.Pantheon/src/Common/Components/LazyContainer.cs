/*
 * Defers building a view until the container is visible and has a template. OnPropertyChanged
 * triggers LoadViewAsync, which inflates the template into Content and marks the container loaded
 * so later changes do nothing. All work runs synchronously and the returned task is already
 * complete.
 */
using System.Threading.Tasks;

using Xamarin.Forms;
using Xamarin.CommunityToolkit.UI.Views;

namespace GalroNex.Pantheon.Common.Components
{
    public sealed class LazyContainer : BaseLazyView
    {
        #region Bindable Properties

        public static readonly BindableProperty ViewTemplateProperty = BindableProperty.Create(
            nameof(ViewTemplate),
            typeof(DataTemplate),
            typeof(LazyContainer));

        public DataTemplate ViewTemplate
        {
            get => (DataTemplate)GetValue(ViewTemplateProperty);
            set => SetValue(ViewTemplateProperty, value);
        }

        #endregion

        #region Overridden Methods

        public override ValueTask LoadViewAsync()
        {
            // Without a template IsLoaded stays false, so a later ViewTemplate assignment can
            // retry.
            if (ViewTemplate == null)
                return new ValueTask(Task.FromResult(false));

            // Template content that is not a View is also treated as not loaded.
            var view = ViewTemplate.CreateContent() as View;
            if (view != null)
            {
                view.BindingContext = BindingContext;
                Content = view;

                // Once IsLoaded is set, OnPropertyChanged never inflates the template again.
                SetIsLoaded(true);
                return new ValueTask(Task.FromResult(true));
            }

            return new ValueTask(Task.FromResult(false));
        }

        protected override void OnPropertyChanged(string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);

            // ensure view is not loaded and we're visible
            if (!IsLoaded && IsVisible)
            {
                // Only these two properties can make loading possible, so other changes skip it.
                if (propertyName == IsVisibleProperty.PropertyName ||
                    propertyName == ViewTemplateProperty.PropertyName)
                {
                    LoadViewAsync();
                }
            }
        }
        #endregion
    }
}
