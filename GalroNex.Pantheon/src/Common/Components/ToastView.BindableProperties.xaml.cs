/*
 * Registers the bindable properties of a Grid-based toast view that implements IToastContainer, so
 * that XAML and bindings can set its text, link and styling markers, commands, toast type,
 * auto-dismiss settings and layout values. Each field calls BindableProperty.Create with the
 * property's name, its value type, ToastView as owner and, where one is given, a default value.
 * Fields with no default start at the type's default, so string and command properties start as
 * null. Only CommandPropertyObject binds two-way by default; every other property uses OneWay, the
 * default mode of Create.
 */
using System.Windows.Input;
using GalroNex.Pantheon.Core.Abstractions.Base;
using GalroNex.Pantheon.Models.Models.Common.View;
using Xamarin.Forms;
namespace GalroNex.Pantheon.Common.Components;
public sealed partial class ToastView : Grid, IToastContainer
{
    #region Variables
    /// <summary>
    /// Every field below is keyed by nameof of its property, so renaming a property also renames
    /// the key that bindings use.
    /// </summary>
    public static readonly BindableProperty TitleProperty =
        BindableProperty.Create(nameof(Title), typeof(string), typeof(ToastView));
    public static readonly BindableProperty DescriptionProperty =
        BindableProperty.Create(nameof(Description), typeof(string), typeof(ToastView));
    /// <summary>
    /// The four pattern strings start as null like the message, so the view gets no markers unless
    /// a binding sets them.
    /// </summary>
    public static readonly BindableProperty LinkableMessageProperty =
        BindableProperty.Create(nameof(LinkableMessage), typeof(string), typeof(ToastView));
    public static readonly BindableProperty LinkCommandProperty =
        BindableProperty.Create(nameof(LinkCommand), typeof(ICommand), typeof(ToastView));
    public static readonly BindableProperty LinkCommandParameterProperty =
        BindableProperty.Create(nameof(LinkCommandParameter), typeof(string), typeof(ToastView));
    public static readonly BindableProperty LinkPatternStartProperty =
        BindableProperty.Create(nameof(LinkPatternStart), typeof(string), typeof(ToastView));
    public static readonly BindableProperty LinkPatternEndProperty =
        BindableProperty.Create(nameof(LinkPatternEnd), typeof(string), typeof(ToastView));
    public static readonly BindableProperty StylingPatternStartProperty =
        BindableProperty.Create(nameof(StylingPatternStart), typeof(string), typeof(ToastView));
    public static readonly BindableProperty StylingPatternEndProperty =
        BindableProperty.Create(nameof(StylingPatternEnd), typeof(string), typeof(ToastView));
    public static readonly BindableProperty CustomStyleProperty =
        BindableProperty.Create(nameof(CustomStyle), typeof(Style), typeof(ToastView));
    /// <summary>
    /// TwoWay mode sends changes made on the view back to the bound source, which no other property
    /// here does.
    /// </summary>
    public static readonly BindableProperty CommandPropertyObjectProperty =
        BindableProperty.Create(nameof(CommandPropertyObject), typeof(object), typeof(ToastView), default,
            BindingMode.TwoWay);
    /// <summary>
    /// A toast with no bound Type is shown as ToastType.Info.
    /// </summary>
    public static readonly BindableProperty TypeProperty =
        BindableProperty.Create(nameof(Type), typeof(ToastType), typeof(ToastView), ToastType.Info);
    /// <summary>
    /// Auto-dismiss is off by default, and the interval starts at 0.
    /// </summary>
    public static readonly BindableProperty ShouldDismissAutomaticallyProperty =
        BindableProperty.Create(nameof(ShouldDismissAutomatically), typeof(bool), typeof(ToastView), false);
    public static readonly BindableProperty AutoDismissIntervalProperty =
        BindableProperty.Create(nameof(AutoDismissInterval), typeof(int), typeof(ToastView), 0);
    /// <summary>
    /// CloseCommand, UserCloseCommand and DismissAutomaticallyCommand have no default, so each is
    /// null until it is bound.
    /// </summary>
    public static readonly BindableProperty CloseCommandProperty =
        BindableProperty.Create(nameof(CloseCommand), typeof(ICommand), typeof(ToastView));
    public static readonly BindableProperty UserCloseCommandProperty =
        BindableProperty.Create(nameof(UserCloseCommand), typeof(ICommand), typeof(ToastView));
    public static readonly BindableProperty DismissAutomaticallyCommandProperty =
        BindableProperty.Create(nameof(DismissAutomaticallyCommand), typeof(ICommand), typeof(ToastView));
    /// <summary>
    /// The close icon is shown unless a binding sets this to false.
    /// </summary>
    public static readonly BindableProperty ShowCloseIconProperty =
        BindableProperty.Create(nameof(ShowCloseIcon), typeof(bool), typeof(ToastView), true);
    /// <summary>
    /// The default is written 0d because Create rejects a default value whose type differs from the
    /// return type, and a plain 0 is an int, not a double.
    /// </summary>
    public static readonly BindableProperty MinimumHeightProperty =
        BindableProperty.Create(nameof(MinimumHeight), typeof(double), typeof(ToastView), 0d);
    public static readonly BindableProperty IsActiveProperty =
        BindableProperty.Create(nameof(IsActive), typeof(bool), typeof(ToastView), false);
    public static readonly BindableProperty IsTopBorderVisibleProperty =
        BindableProperty.Create(nameof(IsTopBorderVisible), typeof(bool), typeof(ToastView), true);
    public static readonly BindableProperty IsTopArrowVisibleProperty =
        BindableProperty.Create(nameof(IsTopArrowVisible), typeof(bool), typeof(ToastView), false);
    public static readonly BindableProperty CustomBackgroundColorProperty =
        BindableProperty.Create(nameof(CustomBackgroundColor), typeof(Color), typeof(ToastView), default(Color));
    public static readonly BindableProperty CustomIconProperty =
        BindableProperty.Create(nameof(CustomIcon), typeof(string), typeof(ToastView));
    /// <summary>
    /// The icon size is an int with a default of 22, unlike MinimumHeight, which is a double.
    /// </summary>
    public static readonly BindableProperty CustomIconSizeProperty =
        BindableProperty.Create(nameof(CustomIconSize), typeof(int), typeof(ToastView), 22);
    public static readonly BindableProperty CustomContentColorProperty =
        BindableProperty.Create(nameof(CustomContentColor), typeof(Color), typeof(ToastView), default(Color));
    public static readonly BindableProperty CustomTopOffsetProperty =
        BindableProperty.Create(nameof(CustomTopOffset), typeof(int), typeof(ToastView), 0);
    /// <summary>
    /// The close button's default placement is LayoutOptions.Start.
    /// </summary>
    public static readonly BindableProperty CustomCloseButtonPositionProperty =
        BindableProperty.Create(nameof(CustomCloseButtonPosition), typeof(LayoutOptions), typeof(ToastView),
            LayoutOptions.Start);
    /// <summary>
    /// The close button's default size is 11, stored as an int like CustomIconSize.
    /// </summary>
    public static readonly BindableProperty CustomCloseButtonSizeProperty =
        BindableProperty.Create(nameof(CustomCloseButtonSize), typeof(int), typeof(ToastView), 11);
    #endregion
    
}
