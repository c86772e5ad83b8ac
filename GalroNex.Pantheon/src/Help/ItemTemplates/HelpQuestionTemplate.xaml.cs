/*
 * Sizes the expandable children of a help question row to fit its longest sub-question title. When
 * the binding context becomes a question with sub-options, that title is measured through a view
 * position service resolved at construction. The result is published through ChildHeight, which
 * stays at least 60.
 */
using System.Linq;
using System.Windows.Input;
using DryIoc;
using GalroNex.Pantheon.Common.Components;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Models.Models.Help;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Help.ItemTemplates
{
    using Application = Xamarin.Forms.Application;

    [XamlCompilation(XamlCompilationOptions.Compile)]
    public sealed partial class HelpQuestionTemplate : ExpandableLayout
    {
        private const double MinChildHeight = 60;

        private IViewPositionService _viewPositionService;

        private double _childHeight = MinChildHeight;

        public HelpQuestionTemplate()
        {
            InitializeComponent();

            // The scope ends with the using block, but the resolved service is kept in the field
            // for later measurements.
            using (var scope = GalroNex.Pantheon.Core.Abstractions.Application.AppContainer.Instance.OpenScope())
            {
                _viewPositionService = scope.Resolve<IViewPositionService>();
            }
        }

        public static readonly BindableProperty OpenOptionCommandProperty =
            BindableProperty.Create(nameof(OpenOptionCommand),
                typeof(ICommand), typeof(HelpQuestionTemplate),
                null, BindingMode.OneWay);

        public ICommand OpenOptionCommand
        {
            get => (ICommand)GetValue(OpenOptionCommandProperty);
            set => SetValue(OpenOptionCommandProperty, value);
        }

        public double ChildHeight
        {
            get => _childHeight;

            set
            {
                // Values at or below the minimum are dropped, but change notification still fires,
                // so a measured 40 leaves bindings reading 60.
                if (value > MinChildHeight)
                {
                    _childHeight = value;
                }

                OnPropertyChanged();
            }
        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();

            if (BindingContext is Question question && question.HasSubOptions)
            {
                // Falls back to 16 when the resource is missing or is not a double.
                double textSize = Application.Current.Resources.TryGetValue("Heading3FontSize", out object textSizeObject) && textSizeObject is double ? (double)textSizeObject : 16;
                Application.Current.Resources.TryGetValue("Headine2RegularFont", out object fontFamilyObject);
                // Takes the title with the most characters; null titles sort last, and no
                // sub-questions means measuring an empty string.
                var longestName = question.SubQuestions.OrderByDescending(s => s.Title?.Length).FirstOrDefault()?.Title ?? string.Empty;
                // Text is measured as wrapping within the page width less 62.
                var maxWidth = Application.Current.MainPage.Width - 62;
                ChildHeight = _viewPositionService.GetTextSize(longestName, textSize, 0, maxWidth, fontFamilyObject?.ToString()).Height;
            }
        }
    }
}
