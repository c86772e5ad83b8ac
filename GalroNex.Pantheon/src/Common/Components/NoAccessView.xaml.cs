/*
 * Detects when the icon, title and description overflow the scroll area of this Xamarin.Forms
 * grid. On each size change it compares their total height with the scroll view's height, and on
 * overflow it colours the actions area and shows the gradient.
 */
using System;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Common.Components
{
    using Application = Xamarin.Forms.Application;

    [XamlCompilation(XamlCompilationOptions.Compile)]
    public sealed partial class NoAccessView : Grid
    {
        public NoAccessView()
        {
            InitializeComponent();
        }

        private void OnGridSizeChanged(object sender, EventArgs e)
        {
            // Adds each element's top margin and height, plus two row spacings for the gaps
            // between three stacked rows.
            var heighOfElements = iconFrame.Margin.Top +
                                  iconFrame.Height +
                                  titleLabel.Margin.Top +
                                  titleLabel.Height +
                                  descriptionLabel.Margin.Top +
                                  descriptionLabel.Height +
                                  (infoContainer.RowSpacing * 2);

            var canvasHeight = scrollView.Height;
            // Equal heights count as fitting.
            if (heighOfElements > canvasHeight)
            {
                actionsLayout.BackgroundColor = (Color)Application.Current.Resources["LightTextColor"];
                gradientView.IsVisible = true;
            }
        }
    }
}
