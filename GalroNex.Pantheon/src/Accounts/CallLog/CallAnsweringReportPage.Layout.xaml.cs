using GalroNex.Pantheon.Common.Components;
using GalroNex.Pantheon.Common.MarkupExtensions;
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.ViewModels.Accounts.CallLog;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Accounts.CallLog
{
    using Application = Xamarin.Forms.Application;

    /// <summary>
    /// Call logs page.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CallAnsweringReportPage : BaseContentPage<CallAnsweringReportPageViewModel>
    {
        #region Methods

        /// <summary>
        /// The component initialize.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new ResourceDictionary();

            var callLogsCollectionView = new CustomCollectionView();
            var refreshView = new RefreshView();

            var nameScope = NameScope.GetNameScope(this) ?? new NameScope();
            NameScope.SetNameScope(this, nameScope);
            nameScope.RegisterName("root", this);
            if (StyleId == null)
            {
                StyleId = "root";
            }

            nameScope.RegisterName("collectionView", callLogsCollectionView);
            if (callLogsCollectionView.StyleId == null)
            {
                callLogsCollectionView.StyleId = "collectionView";
            }

            root = this;
            collectionView = callLogsCollectionView;
            Resources = resources;

            var bookingTertiaryContentButton = new Style(typeof(Button))
            {
                BasedOn = (Style)Application.Current.Resources["TertiaryContentButton"]
            };
            bookingTertiaryContentButton.Setters.Add(new Setter { Property = View.MarginProperty, Value = new Thickness(0.0, 5.0, 0.0, 0.0) });
            bookingTertiaryContentButton.Setters.Add(new Setter { Property = View.HorizontalOptionsProperty, Value = LayoutOptions.Start });
            bookingTertiaryContentButton.Setters.Add(new Setter { Property = VisualElement.HeightRequestProperty, Value = 20.0 });
            resources.Add("BookingTertiaryContentButton", bookingTertiaryContentButton);

            var premiumCallLogItemTemplate = new DataTemplate();
            var premiumTemplateLoader = new PremiumCallLogItemTemplateLoader
            {
                parentValues = new object[] { premiumCallLogItemTemplate, resources, this },
                root = this
            };
            ((IDataTemplate)premiumCallLogItemTemplate).LoadTemplate = premiumTemplateLoader.LoadDataTemplate;
            resources.Add("PremiumCallLogItemTemplate", premiumCallLogItemTemplate);

            var standardCallLogItemTemplate = new DataTemplate();
            var standardTemplateLoader = new StandardCallLogItemTemplateLoader
            {
                parentValues = new object[] { standardCallLogItemTemplate, resources, this },
                root = this
            };
            ((IDataTemplate)standardCallLogItemTemplate).LoadTemplate = standardTemplateLoader.LoadDataTemplate;
            resources.Add("StandardCallLogItemTemplate", standardCallLogItemTemplate);

            var titleExtension = new StaticTranslateExtension
            {
                IsUppercase = true,
                Key = "ACCOUNT.CALL_LOG.CALL_ANSWERING_REPORT_PAGE.CALL_ANSWERING_REPORT"
            };
            Title = (string)((IMarkupExtension)titleExtension).ProvideValue(null);
            AutomationId = "CallAnsweringReportPage";
            BackgroundColor = (Color)Application.Current.Resources["PageBackgroundColor"];
            Resources = resources;

            refreshView.SetValue(Grid.RowProperty, 2);
            refreshView.SetBinding(RefreshView.CommandProperty, nameof(CallAnsweringReportPageViewModel.RefreshCommand));
            refreshView.SetBinding(RefreshView.IsRefreshingProperty, nameof(CallAnsweringReportPageViewModel.IsRefreshing), BindingMode.TwoWay);
            refreshView.RefreshColor = (Color)Application.Current.Resources["PrimaryColor"];

            callLogsCollectionView.AutomationId = "CallLogsCollectionView";
            callLogsCollectionView.BackgroundColor = (Color)Application.Current.Resources["PageBackgroundColor"];
            callLogsCollectionView.SetBinding(StructuredItemsView.HeaderProperty, ".");
            callLogsCollectionView.ItemTemplate = standardCallLogItemTemplate;
            callLogsCollectionView.SetBinding(ItemsView.ItemsSourceProperty, nameof(CallAnsweringReportPageViewModel.Items), BindingMode.TwoWay);
            callLogsCollectionView.SetBinding(CustomCollectionView.IsScrollingEnabledProperty, nameof(CallAnsweringReportPageViewModel.IsCollectionViewScrollingEnabled), BindingMode.TwoWay);
            callLogsCollectionView.RemainingItemsThreshold = 1;
            callLogsCollectionView.SetBinding(ItemsView.RemainingItemsThresholdReachedCommandProperty, nameof(CallAnsweringReportPageViewModel.LoadMoreCommand));

            var premiumTrigger = new DataTrigger(typeof(CustomCollectionView))
            {
                Binding = new Binding(nameof(CallAnsweringReportPageViewModel.IsPremiumServiceConfigurationType)),
                Value = "True"
            };
            premiumTrigger.Setters.Add(new Setter { Property = ItemsView.ItemTemplateProperty, Value = premiumCallLogItemTemplate });
            callLogsCollectionView.Triggers.Add(premiumTrigger);

            var headerTemplate = new DataTemplate();
            var headerTemplateLoader = new CallLogHeaderTemplateLoader
            {
                parentValues = new object[] { headerTemplate, callLogsCollectionView, refreshView, this },
                root = this
            };
            ((IDataTemplate)headerTemplate).LoadTemplate = headerTemplateLoader.LoadDataTemplate;
            callLogsCollectionView.HeaderTemplate = headerTemplate;

            var noResultsLabel = new Label
            {
                Margin = new Thickness(16.0, 0.0),
                AutomationId = "NoResultsLabel",
                HorizontalTextAlignment = TextAlignment.Center,
                Style = (Style)Application.Current.Resources["SubtitleLabel"]
            };
            noResultsLabel.SetBinding(Label.TextProperty, nameof(CallAnsweringReportPageViewModel.NoResultsText));
            noResultsLabel.VerticalTextAlignment = TextAlignment.Center;
            callLogsCollectionView.EmptyView = noResultsLabel;

            refreshView.Content = callLogsCollectionView;
            Content = refreshView;
        }

        #endregion Methods
    }
}
