/*
 * An expandable layout item template that builds its content in the constructor and exposes a
 * bindable boolean for the select-all checked state.
 */
using GalroNex.Pantheon.Common.Components;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Team.ItemTemplates
{
    public partial class MultipleCompaniesTemplate : ExpandableLayout
    {
        public MultipleCompaniesTemplate()
        {
            InitializeComponent();
        }

        public bool IsSelectAllChecked
        {
            get { return (bool)GetValue(IsSelectAllCheckedProperty); }
            set { SetValue(IsSelectAllCheckedProperty, value); }
        }

        /// <summary>
        /// Defaults to false; OneWay mode means values set on the template itself are not pushed
        /// back to a bound source.
        /// </summary>
        public static BindableProperty IsSelectAllCheckedProperty = BindableProperty.Create(
            nameof(IsSelectAllChecked),
            typeof(bool),
            typeof(MultipleCompaniesTemplate),
            default(bool),
            BindingMode.OneWay);
    }
}
