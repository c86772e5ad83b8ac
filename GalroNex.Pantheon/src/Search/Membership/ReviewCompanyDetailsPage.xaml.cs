/*
 * Code-behind for a page that gives a column of labels one shared width. The first time the stack
 * of grid rows gets a size with children, it takes the first label of each row and finds the
 * widest. It caps that width by measuring the label text with a service resolved from the app
 * container when the page is built. It then sets every label's WidthRequest to the result.
 */
using System;
using System.Linq;
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.ViewModels.Search.Membership;
using Application = Xamarin.Forms.Application;
using AppContainer = GalroNex.Pantheon.Core.Abstractions.Application.AppContainer;
using Grid = Xamarin.Forms.Grid;
using Label = Xamarin.Forms.Label;
using StackLayout = Xamarin.Forms.StackLayout;
using View = Xamarin.Forms.View;
using Xamarin.Forms.Xaml;
using DryIoc;

namespace GalroNex.Pantheon.Search.Membership
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ReviewCompanyDetailsPage : BaseContentPage<ReviewCompanyDetailsPageViewModel>
    {

        #region Fields

        private readonly IViewPositionService _viewPositionService;
        /// <summary>
        /// Set on the first handled size change, so the widths are fixed once and later resizes are
        /// ignored.
        /// </summary>
        private bool _isLayoutUpdated;

        #endregion
		
        #region Constructors
        public ReviewCompanyDetailsPage()
        {
            InitializeComponent();

            using (var scope = AppContainer.Instance.OpenScope())
            {
                _viewPositionService = scope.Resolve<IViewPositionService>();
            }
        }

        #endregion

        #region Event Handlers
        private void StackLayout_SizeChanged(object sender, EventArgs e)
        {
            var gridStackLayout = sender as StackLayout;

            if (gridStackLayout != null && gridStackLayout.Children.Count > 0 && !_isLayoutUpdated)
            {
                _isLayoutUpdated = true;
                // Each child must be a Grid whose first child is a Label. The query is deferred,
                // so Max and both loops re-run it over the same children.
                var labels = gridStackLayout.Children.Select(c =>
                    (c as Grid).Children.First() as Label);
                var maxWidth = labels.Max(l => l.Width);
                //At most about 45% of the layout width is allocated for label text
                var maxAllowedWidth = gridStackLayout.Width / 2.2;

                if (maxWidth > maxAllowedWidth)
                {
                    var maxLabelWidth = 0.0;

                    foreach (var label in labels)
                    {
                        // Example: a layout width of 440 gives a cap of 200. If the widest label
                        // is 250, each text is measured at size 16 within 200, less 20, and the
                        // largest result becomes the shared width.
                        var labelWidth = _viewPositionService.GetTextSize(label.Text, 16, 0, maxAllowedWidth, "Lato-Regular").Width - 20;

                        if (labelWidth > maxLabelWidth)
                        {
                            maxLabelWidth = labelWidth;
                        }
                    }

                    maxWidth = maxLabelWidth;
                }

                foreach (var label in labels)
                {
                    label.WidthRequest = maxWidth;
                }
            }
        }

        #endregion
    }
}
