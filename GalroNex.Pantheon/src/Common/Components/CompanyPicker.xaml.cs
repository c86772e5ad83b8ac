/*
 * A Grid-based control that exposes a command, a text, a formatted account number and a chevron
 * type as bindable properties, so pages can set them from XAML, bindings or styles. The values
 * live in the Xamarin.Forms property store rather than in fields, and the layout built from the
 * compiled XAML is created when the control is constructed.
 */
using System.Windows.Input;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Common.Components
{
  [XamlCompilation(XamlCompilationOptions.Compile)]
  public sealed partial class CompanyPicker : Grid
  {
    #region Attributes
    /// <summary>
    /// No default value is given, so Command stays null until it is set or bound.
    /// </summary>
    public static readonly BindableProperty CommandProperty = BindableProperty.Create(nameof(Command), 
      typeof(ICommand), typeof(CompanyPicker));

    /// <summary>
    /// The default is the enum's default value, its zero member.
    /// </summary>
    public static readonly BindableProperty ChevronTypeProperty =
      BindableProperty.Create(nameof(ChevronType), typeof(Models.Models.Common.ChevronType), typeof(CompanyPicker),
        default(Models.Models.Common.ChevronType));

    public static readonly BindableProperty TextProperty =
      BindableProperty.Create(nameof(Text), typeof(string), typeof(CompanyPicker));

    public static readonly BindableProperty AccountNumberFormattedProperty =
      BindableProperty.Create(nameof(AccountNumberFormatted), typeof(string), typeof(CompanyPicker));
    #endregion
    
    public CompanyPicker ()
    {
      // Builds the child elements from the compiled XAML.
      InitializeComponent();
    }

    #region Properties
    public ICommand Command
    {
      // Bindings write through SetValue on the bindable property, not through this setter, so
      // logic added to these accessors would not run on binding updates.
      get => (ICommand)GetValue(CommandProperty);
      set => SetValue(CommandProperty, value);
    }
    
    public string Text
    {
      get => (string)GetValue(TextProperty);
      set => SetValue(TextProperty, value);
    }
    
    public string AccountNumberFormatted
    {
      get => (string)GetValue(AccountNumberFormattedProperty);
      set => SetValue(AccountNumberFormattedProperty, value);
    }
    
    public Models.Models.Common.ChevronType ChevronType
    {
      get => (Models.Models.Common.ChevronType)GetValue(ChevronTypeProperty);
      set => SetValue(ChevronTypeProperty, value);
    }
    #endregion
  }
}
