using System.Windows.Input;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Common.Effects
{
    /// <summary>
    /// Runs TapCommand with TapCommandParameter when the element is tapped; both are attached properties.
    /// </summary>
    public class TapEffect : RoutingEffect
    {
        public static readonly BindableProperty TapCommandProperty =
            BindableProperty.CreateAttached("TapCommand", typeof(ICommand), typeof(TapEffect), null);

        public static readonly BindableProperty TapCommandParameterProperty =
            BindableProperty.CreateAttached("TapCommandParameter", typeof(object), typeof(TapEffect), null);

        public TapEffect()
            : base("GalroNex.TapEffect")
        {
        }

        public static ICommand GetTapCommand(BindableObject view) => (ICommand)view.GetValue(TapCommandProperty);

        public static void SetTapCommand(BindableObject view, ICommand value) => view.SetValue(TapCommandProperty, value);

        public static object GetTapCommandParameter(BindableObject view) => view.GetValue(TapCommandParameterProperty);

        public static void SetTapCommandParameter(BindableObject view, object value) => view.SetValue(TapCommandParameterProperty, value);
    }
}
