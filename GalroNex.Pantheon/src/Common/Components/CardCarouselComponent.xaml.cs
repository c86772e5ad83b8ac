/*
 * A reusable Xamarin.Forms card carousel built on a Grid that exposes its settings as bindable
 * properties, so a page can bind a header, a manage command with its visibility, the item source,
 * item and empty-view templates, height, and the visibility and scrolling flags. The constructor
 * loads the generated layout through InitializeComponent. Each CLR property is a thin wrapper over
 * GetValue and SetValue on its matching static BindableProperty.
 */
using System.Collections.Generic;
using System.Windows.Input;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Common.Components
{
    public sealed partial class CardCarouselComponent : Grid
    {
        #region Bindable Properties.
        /// <summary>
        /// ManageCommand has no default and stays null until set; IsManageVisible defaults to
        /// false, so the manage action stays hidden unless a page turns it on.
        /// </summary>
        public static readonly BindableProperty ManageCommandProperty = BindableProperty.Create(nameof(ManageCommand), typeof(ICommand), typeof(CardCarouselComponent));
        public static readonly BindableProperty IsManageVisibleProperty = BindableProperty.Create(nameof(IsManageVisible), typeof(bool), typeof(CardCarouselComponent), defaultValue: false);
        public static readonly BindableProperty HeaderProperty = BindableProperty.Create(nameof(Header), typeof(string), typeof(CardCarouselComponent));
        public static readonly BindableProperty ItemSourceProperty = BindableProperty.Create(nameof(ItemSource), typeof(IEnumerable<object>), typeof(CardCarouselComponent));
        /// <summary>
        /// The default 0 is an int literal to match the declared int type.
        /// </summary>
        public static readonly BindableProperty CarouselHeightProperty = BindableProperty.Create(nameof(CarouselHeight), typeof(int), typeof(CardCarouselComponent), 0);
        public static readonly BindableProperty ItemTemplateProperty = BindableProperty.Create(nameof(ItemTemplate), typeof(DataTemplate), typeof(CardCarouselComponent));
        public static readonly BindableProperty EmptyViewTemplateProperty = BindableProperty.Create(nameof(EmptyViewTemplate), typeof(DataTemplate), typeof(CardCarouselComponent));
        /// <summary>
        /// Visibility and scrolling both default to true, so the carousel shows and scrolls unless
        /// a page turns them off.
        /// </summary>
        public static readonly BindableProperty IsCarouselVisibleProperty = BindableProperty.Create(nameof(IsCarouselVisible), typeof(bool), typeof(CardCarouselComponent), true);
        public static readonly BindableProperty IsScrollingEnabledProperty = BindableProperty.Create(nameof(IsScrollingEnabled), typeof(bool), typeof(CardCarouselComponent), true);
        #endregion Bindable Properties.

        public CardCarouselComponent()
        {
            // This call must run first so the generated layout exists before anything else touches
            // it.
            InitializeComponent();
        }

        /// <summary>
        /// Bindings set values through SetValue directly, so logic added to these setters would not
        /// run when a bound value changes.
        /// </summary>
        public ICommand ManageCommand
        {
            get => (ICommand)GetValue(ManageCommandProperty);
            set => SetValue(ManageCommandProperty, value);
        }

        public bool IsManageVisible
        {
            get => (bool)GetValue(IsManageVisibleProperty);
            set => SetValue(IsManageVisibleProperty, value);
        }

        public string Header
        {
            get => (string)GetValue(HeaderProperty);
            set => SetValue(HeaderProperty, value);
        }

        public IEnumerable<object> ItemSource
        {
            // This returns null until a source is set, since the property has no default.
            get => (IEnumerable<object>)GetValue(ItemSourceProperty);
            set => SetValue(ItemSourceProperty, value);
        }

        public int CarouselHeight
        {
            get => (int)GetValue(CarouselHeightProperty);
            set => SetValue(CarouselHeightProperty, value);
        }

        public DataTemplate ItemTemplate
        {
            get => (DataTemplate)GetValue(ItemTemplateProperty);
            set => SetValue(ItemTemplateProperty, value);
        }

        public DataTemplate EmptyViewTemplate
        {
            get => (DataTemplate)GetValue(EmptyViewTemplateProperty);
            set => SetValue(EmptyViewTemplateProperty, value);
        }

        public bool IsCarouselVisible
        {
            get => (bool)GetValue(IsCarouselVisibleProperty);
            set => SetValue(IsCarouselVisibleProperty, value);
        }

        public bool IsScrollingEnabled
        {
            get => (bool)GetValue(IsScrollingEnabledProperty);
            set => SetValue(IsScrollingEnabledProperty, value);
        }
    }
}
