// PolicyParagraphsView: the paragraphs of one policy section, bullets where the paragraph asks for one, links running the policy command, used by its caller (GroupedListsView).
using System.Collections.Generic;
using System.Windows.Input;
using GalroNex.Pantheon.Models.Models.Policies;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Policies.Components
{
    /// <summary>
    /// A tapped link runs PolicyCommand with the paragraph's Parameter1.
    /// </summary>
    public partial class PolicyParagraphsView : ContentView
    {
        public static readonly BindableProperty ParagraphsProperty =
            BindableProperty.Create(nameof(Paragraphs), typeof(IEnumerable<PolicyParagraph>), typeof(PolicyParagraphsView), null);

        public static readonly BindableProperty PolicyCommandProperty =
            BindableProperty.Create(nameof(PolicyCommand), typeof(ICommand), typeof(PolicyParagraphsView), null);

        public PolicyParagraphsView()
        {
            InitializeComponent();
        }

        public IEnumerable<PolicyParagraph> Paragraphs
        {
            get => (IEnumerable<PolicyParagraph>)GetValue(ParagraphsProperty);
            set => SetValue(ParagraphsProperty, value);
        }

        public ICommand PolicyCommand
        {
            get => (ICommand)GetValue(PolicyCommandProperty);
            set => SetValue(PolicyCommandProperty, value);
        }
    }
}
