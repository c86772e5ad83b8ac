/*
 * Declares a card view that exposes a bindable Details string which bindings can read and update.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Team.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PersonalCardView : BaseMemberCardView
    {
        /// <summary>
        /// Details defaults to null and binds two-way unless a binding overrides the mode, so
        /// values set through the view flow back to the source.
        /// </summary>
        public static readonly BindableProperty DetailsProperty = BindableProperty.Create(
            propertyName: nameof(Details),
            returnType: typeof(string),
            declaringType: typeof(PersonalCardView),
            defaultValue: null,
            defaultBindingMode: BindingMode.TwoWay);

        public PersonalCardView()
        {
            // Builds the compiled XAML layout; named elements stay unset until this runs.
            InitializeComponent();
        }

        /// <summary>
        /// Gets or sets the Details.
        /// </summary>
        /// <value>The Details.</value>
        public string Details
        {
            get { return (string)GetValue(DetailsProperty); }
            set { SetValue(DetailsProperty, value); }
        }
    }
}
