using System.Windows.Input;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.QuickAccess.ItemTemplates
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MembershipViewExpiredItemTemplate : Grid
    {
        public static readonly BindableProperty PeekAreaPaddingProperty = BindableProperty.Create(nameof(PeekAreaPadding), typeof(int), typeof(MembershipViewExpiredItemTemplate));
        public static readonly BindableProperty ViewExpiredMembershipsCommandProperty = BindableProperty.Create(nameof(ViewExpiredMembershipsCommand), typeof(ICommand), typeof(MembershipViewExpiredItemTemplate));

        public MembershipViewExpiredItemTemplate()
        {
            InitializeComponent();
        }

        public int PeekAreaPadding { get => (int)GetValue(PeekAreaPaddingProperty); set => SetValue(PeekAreaPaddingProperty, value); }

        public ICommand ViewExpiredMembershipsCommand { get => (ICommand)GetValue(ViewExpiredMembershipsCommandProperty); set => SetValue(ViewExpiredMembershipsCommandProperty, value); }
    }
}
