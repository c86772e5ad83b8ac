/*
 * A Grid-based list item template exposes a centre's name, description, workspace and service
 * lists, their counts, expansion flags and four commands as bindable properties. Each CLR property
 * below only forwards to GetValue or SetValue on its BindableProperty, so values set in code and
 * values set through bindings share one store. Most property-changed callbacks push the new value
 * onward to the bindable object when it is a CentreSummary. The four command properties have no
 * callbacks and only store what is bound.
 */
using System.Collections.Generic;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.CommunityToolkit.UI.Views;
using Xamarin.Forms;
using GalroNex.Pantheon.Models.Models.Accounts.ServiceCharge;
using GalroNex.Pantheon.Models.Models.Accounts.ProductsAndServices;

namespace GalroNex.Pantheon.Accounts.ProductsAndServices.ItemTemplates
{
    public sealed partial class ProductsAndServicesItemTemplate : Grid
    {
        #region Bindable Fields

        /// <summary>
        /// Registered with the declaring type ProductsAndServicesItemTemplate and a null default,
        /// so an unbound item shows no name until a binding or setter supplies one.
        /// </summary>
        public static readonly BindableProperty CentreNameProperty = BindableProperty.Create
            (
                nameof(CentreName),
                typeof(string),
                typeof(ProductsAndServicesItemTemplate),
                defaultValue: default(string),
                BindingMode.Default,
                propertyChanged: (bindable, oldValue, newValue) =>
                {
                    // The callback receives the object whose value changed; it copies the new
                    // value only when that object is a CentreSummary, and otherwise does nothing.
                    // The "as string" cast yields null for a non-string value instead of throwing.
                    if (bindable is CentreSummary view)
                        view.CentreName = newValue as string;
                }
            );

        public static readonly BindableProperty CentreDescriptionProperty = BindableProperty.Create
            (
                nameof(CentreDescription),
                typeof(string),
                typeof(ProductsAndServicesItemTemplate),
                defaultValue: default(string),
                BindingMode.Default,
                propertyChanged: (bindable, oldValue, newValue) =>
                {
                    if (bindable is CentreSummary view)
                        view.CentreDescription = newValue as string;
                }
            );

        /// <summary>
        /// The field name begins with a lowercase letter while the registered property name comes
        /// from nameof(IsWorkspacesExpanded), so bindings resolve through the property name, not
        /// the field name.
        /// </summary>
        public static readonly BindableProperty isWorkspacesExpandedProperty = BindableProperty.Create
            (
                nameof(IsWorkspacesExpanded),
                typeof(bool),
                typeof(ProductsAndServicesItemTemplate),
                defaultValue: default(bool),
                BindingMode.Default,
                propertyChanged: (bindable, oldValue, newValue) =>
                {
                    // The unboxing cast is safe because the property is registered as bool with a
                    // default of false, so newValue is never null here.
                    if (bindable is CentreSummary view)
                        view.IsWorkspacesExpanded = (bool)newValue;
                }
            );

        /// <summary>
        /// Defaults to 0, so an unbound item reports zero workspaces even when Workspaces is later
        /// given items; the count and the list are stored independently.
        /// </summary>
        public static readonly BindableProperty WorkspaceCountProperty = BindableProperty.Create
            (
                nameof(WorkspaceCount),
                typeof(int),
                typeof(ProductsAndServicesItemTemplate),
                defaultValue: default(int),
                BindingMode.Default,
                propertyChanged: (bindable, oldValue, newValue) =>
                {
                    if (bindable is CentreSummary view)
                        view.WorkspaceCount = (int)newValue;
                }
            );

        /// <summary>
        /// The default is null, not an empty list, so any code reading Workspaces must allow for
        /// null until a list is bound.
        /// </summary>
        public static readonly BindableProperty WorkspacesProperty = BindableProperty.Create
            (
                nameof(Workspaces),
                typeof(List<CategoryItem>),
                typeof(ProductsAndServicesItemTemplate),
                defaultValue: default(List<CategoryItem>),
                BindingMode.Default,
                propertyChanged: (bindable, oldValue, newValue) =>
                {
                    // Only a new List instance raises this callback; adding items to the same list
                    // does not change the stored reference, so no change is reported.
                    if (bindable is CentreSummary view)
                        view.Workspaces = newValue as List<CategoryItem>;
                }
            );

        public static readonly BindableProperty CanShowServicesProperty = BindableProperty.Create
            (
                nameof(CanShowServices),
                typeof(bool),
                typeof(ProductsAndServicesItemTemplate),
                defaultValue: default(bool),
                BindingMode.Default,
                propertyChanged: (bindable, oldValue, newValue) =>
                {
                    if (bindable is ProductsAndServicesItemTemplate view)
                        view.CanShowServices = (bool)newValue;
                }
            );

        /// <summary>
        /// The value is stored as ShowServices on this template but forwarded to IsServicesExpanded
        /// on a CentreSummary, so the two names describe the same flag.
        /// </summary>
        public static readonly BindableProperty ShowServicesProperty = BindableProperty.Create
            (
                nameof(ShowServices),
                typeof(bool),
                typeof(ProductsAndServicesItemTemplate),
                defaultValue: default(bool),
                BindingMode.Default,
                propertyChanged: (bindable, oldValue, newValue) =>
                {
                    // Same unboxing rule as the workspace flag: registered as bool, so newValue is
                    // always a boxed bool.
                    if (bindable is CentreSummary view)
                        view.IsServicesExpanded = (bool)newValue;
                }
            );

        /// <summary>
        /// Like WorkspaceCount, this is kept apart from the Services list; for example binding
        /// three services with ServiceCount left unbound still reports 0.
        /// </summary>
        public static readonly BindableProperty ServiceCountProperty = BindableProperty.Create
            (
                nameof(ServiceCount),
                typeof(int),
                typeof(ProductsAndServicesItemTemplate),
                defaultValue: default(int),
                BindingMode.Default,
                propertyChanged: (bindable, oldValue, newValue) =>
                {
                    if (bindable is CentreSummary view)
                        view.ServiceCount = (int)newValue;
                }
            );

        /// <summary>
        /// Null by default; the "as" cast turns a value of any other type into null rather than an
        /// exception.
        /// </summary>
        public static readonly BindableProperty ServicesProperty = BindableProperty.Create
            (
                nameof(Services),
                typeof(List<CategoryItem>),
                typeof(ProductsAndServicesItemTemplate),
                defaultValue: default(List<CategoryItem>),
                BindingMode.Default,
                propertyChanged: (bindable, oldValue, newValue) =>
                {
                    if (bindable is CentreSummary view)
                        view.Services = newValue as List<CategoryItem>;
                }
            );

        /// <summary>
        /// Command properties have no change callback, so setting one only stores it for whatever
        /// element binds to it. Its parameter is typed as a string.
        /// </summary>
        public static readonly BindableProperty CommandWorkspaceClickProperty = BindableProperty.Create
            (
                nameof(CommandWorkspaceClick),
                typeof(Command<string>),
                typeof(ProductsAndServicesItemTemplate),
                defaultValue: default(Command<string>),
                BindingMode.Default
            );

        public static readonly BindableProperty CommandServiceClickProperty = BindableProperty.Create
            (
                nameof(CommandServiceClick),
                typeof(Command<string>),
                typeof(ProductsAndServicesItemTemplate),
                defaultValue: default(Command<string>),
                BindingMode.Default
            );

        /// <summary>
        /// A parameterless Command, unlike the click commands, which take a string argument.
        /// </summary>
        public static readonly BindableProperty CommandShowWorkspacesProperty = BindableProperty.Create
            (
                nameof(CommandShowWorkspaces),
                typeof(Command),
                typeof(ProductsAndServicesItemTemplate),
                defaultValue: default(Command),
                BindingMode.Default
            );

        public static readonly BindableProperty CommandShowServicesProperty = BindableProperty.Create
            (
                nameof(CommandShowServices),
                typeof(Command),
                typeof(ProductsAndServicesItemTemplate),
                defaultValue: default(Command),
                BindingMode.Default
            );

        #endregion

        #region Properties

        /// <summary>
        /// Each accessor reads and writes the BindableProperty store, so a value set here raises
        /// the same change callback that a binding would.
        /// </summary>
        public string CentreName
        {
            get => (string)GetValue(CentreNameProperty);
            set => SetValue(CentreNameProperty, value);
        }

        public string CentreDescription
        {
            get => (string)GetValue(CentreDescriptionProperty);
            set => SetValue(CentreDescriptionProperty, value);
        }

        /// <summary>
        /// Reads and writes isWorkspacesExpandedProperty; the getter's cast to bool cannot fail
        /// because the stored value defaults to false.
        /// </summary>
        public bool IsWorkspacesExpanded
        {
            get => (bool)GetValue(isWorkspacesExpandedProperty);
            set => SetValue(isWorkspacesExpandedProperty, value);
        }

        public int WorkspaceCount
        {
            get => (int)GetValue(WorkspaceCountProperty);
            set => SetValue(WorkspaceCountProperty, value);
        }

        /// <summary>
        /// Returns the stored reference itself, so changes made to the returned list are not
        /// reported as a property change.
        /// </summary>
        public List<CategoryItem> Workspaces
        {
            get => (List<CategoryItem>)GetValue(WorkspacesProperty);
            set => SetValue(WorkspacesProperty, value);
        }

        public bool CanShowServices
        {
            get => (bool)GetValue(CanShowServicesProperty);
            set => SetValue(CanShowServicesProperty, value);
        }

        public bool ShowServices
        {
            get => (bool)GetValue(ShowServicesProperty);
            set => SetValue(ShowServicesProperty, value);
        }

        public int ServiceCount
        {
            get => (int)GetValue(ServiceCountProperty);
            set => SetValue(ServiceCountProperty, value);
        }

        public List<CategoryItem> Services
        {
            get => (List<CategoryItem>)GetValue(ServicesProperty);
            set => SetValue(ServicesProperty, value);
        }

        /// <summary>
        /// Returns null until a command is bound or assigned; callers need to check for null before
        /// calling Execute.
        /// </summary>
        public Command<string> CommandWorkspaceClick
        {
            get => (Command<string>)GetValue(CommandWorkspaceClickProperty);
            set => SetValue(CommandWorkspaceClickProperty, value);
        }

        public Command<string> CommandServiceClick
        {
            get => (Command<string>)GetValue(CommandServiceClickProperty);
            set => SetValue(CommandServiceClickProperty, value);
        }

        public Command CommandShowWorkspaces
        {
            get => (Command)GetValue(CommandShowWorkspacesProperty);
            set => SetValue(CommandShowWorkspacesProperty, value);
        }

        public Command CommandShowServices
        {
            get => (Command)GetValue(CommandShowServicesProperty);
            set => SetValue(CommandShowServicesProperty, value);
        }

        #endregion

        /// <summary>
        /// InitializeComponent loads the layout declared in XAML for this class and must run before
        /// any named child element is used.
        /// </summary>
        public ProductsAndServicesItemTemplate()
        {
            InitializeComponent();
        }
    }
}
