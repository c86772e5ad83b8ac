/*
 * Declares the bindable properties of a Grid-based item template that shows a centre's name and
 * description, plus its workspace and service lists with their counts and their expanded and
 * visibility flags. Each property pairs a static BindableProperty with a CLR wrapper that reads
 * and writes through GetValue and SetValue, so XAML bindings and code setters share one stored
 * value. Every change callback assigns the new value back through its wrapper. CentreSummary
 * differs from the rest: its setter ignores the value given and stores a new summary built from
 * the other properties' current values.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using GalroNex.Pantheon.Models.Models.Accounts.ProductsAndServices;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Accounts.ProductsAndServices.ItemTemplates
{
    [XamlFilePath("Accounts/ProductsAndServices/ItemTemplates/ProductsAndServicesTemplate.xaml")]
    [SuppressMessage("ReSharper", "RedundantExtendsListEntry")]
    [SuppressMessage("ReSharper", "PartialTypeWithSinglePart")]
    public partial class ProductsAndServicesTemplate : Grid
    {
        #region Workspaces

        /// <summary>
        /// No default value is given, so the name is null until bound or set; the callback converts
        /// with as string, which yields null rather than throwing for a non-string.
        /// </summary>
        public static readonly BindableProperty CentreNameProperty =
            BindableProperty.Create(
                nameof(CentreName),
                typeof(string),
                typeof(ProductsAndServicesTemplate),
                propertyChanged: (bindable, oldValue, newValue) => (bindable as ProductsAndServicesTemplate).CentreName = newValue as string);

        /// <summary>
        /// Setting this from code goes through the same stored value as a binding, so it triggers
        /// the same change callback when the value changes.
        /// </summary>
        public string CentreName
        {
            get => (string) GetValue(CentreNameProperty);
            set => SetValue(CentreNameProperty, value);
        }

        public static readonly BindableProperty CentreDescriptionProperty =
            BindableProperty.Create(
                nameof(CentreDescription),
                typeof(string),
                typeof(ProductsAndServicesTemplate),
                propertyChanged: (bindable, oldValue, newValue) => (bindable as ProductsAndServicesTemplate).CentreDescription = newValue as string);

        public string CentreDescription
        {
            get => (string) GetValue(CentreDescriptionProperty);
            set => SetValue(CentreDescriptionProperty, value);
        }

        /// <summary>
        /// The callback unboxes newValue with a direct cast, which relies on the stored value being
        /// a bool as declared here.
        /// </summary>
        public static readonly BindableProperty IsWorkspacesExpandedProperty =
            BindableProperty.Create(
                nameof(IsWorkspacesExpanded),
                typeof(bool),
                typeof(ProductsAndServicesTemplate),
                propertyChanged: (bindable, oldValue, newValue) =>
                    (bindable as ProductsAndServicesTemplate).IsWorkspacesExpanded = (bool) newValue);

        public bool IsWorkspacesExpanded
        {
            get => (bool) GetValue(IsWorkspacesExpandedProperty);
            set => SetValue(IsWorkspacesExpandedProperty, value);
        }

        /// <summary>
        /// The count is stored on its own; nothing here ties it to Workspaces.Count, so whoever
        /// sets the two must keep them consistent.
        /// </summary>
        public static readonly BindableProperty WorkspaceCountProperty =
            BindableProperty.Create(
                nameof(WorkspaceCount),
                typeof(int),
                typeof(ProductsAndServicesTemplate),
                propertyChanged: (bindable, oldValue, newValue) =>
                    (bindable as ProductsAndServicesTemplate).WorkspaceCount = (int) newValue);

        public int WorkspaceCount
        {
            get => (int) GetValue(WorkspaceCountProperty);
            set => SetValue(WorkspaceCountProperty, value);
        }

        public static readonly BindableProperty CanShowWorkspacesProperty =
            BindableProperty.Create(
                nameof(CanShowWorkspaces),
                typeof(bool),
                typeof(ProductsAndServicesTemplate),
                propertyChanged: (bindable, oldValue, newValue) =>
                    (bindable as ProductsAndServicesTemplate).CanShowWorkspaces = (bool) newValue);

        public bool CanShowWorkspaces
        {
            get => (bool) GetValue(CanShowWorkspacesProperty);
            set => SetValue(CanShowWorkspacesProperty, value);
        }

        /// <summary>
        /// The callback casts without copying, so a null list stays null, and adding or removing
        /// items in the same list instance raises no property change because the stored reference
        /// is unchanged.
        /// </summary>
        public static readonly BindableProperty WorkspacesProperty =
            BindableProperty.Create(
                nameof(Workspaces),
                typeof(List<CategoryItem>),
                typeof(ProductsAndServicesTemplate),
                propertyChanged: (bindable, oldValue, newValue) =>
                    (bindable as ProductsAndServicesTemplate).Workspaces = (List<CategoryItem>) newValue);

        public List<CategoryItem> Workspaces
        {
            get => (List<CategoryItem>) GetValue(WorkspacesProperty);
            set => SetValue(WorkspacesProperty, value);
        }

        #endregion Workspaces

        #region Services

        /// <summary>
        /// The services properties repeat the workspace pattern: an expanded flag, a visibility
        /// flag, a count and a list, each with its own stored value.
        /// </summary>
        public static readonly BindableProperty IsServicesExpandedProperty =
            BindableProperty.Create(
                nameof(IsServicesExpanded),
                typeof(bool),
                typeof(ProductsAndServicesTemplate),
                propertyChanged: (bindable, oldValue, newValue) =>
                    (bindable as ProductsAndServicesTemplate).IsServicesExpanded = (bool) newValue);

        public bool IsServicesExpanded
        {
            get => (bool) GetValue(IsServicesExpandedProperty);
            set => SetValue(IsServicesExpandedProperty, value);
        }

        public static readonly BindableProperty CanShowServicesProperty =
            BindableProperty.Create(
                nameof(CanShowServices),
                typeof(bool),
                typeof(ProductsAndServicesTemplate),
                propertyChanged: (bindable, oldValue, newValue) =>
                    (bindable as ProductsAndServicesTemplate).CanShowServices = (bool) newValue);

        public bool CanShowServices
        {
            get => (bool) GetValue(CanShowServicesProperty);
            set => SetValue(CanShowServicesProperty, value);
        }

        /// <summary>
        /// Like WorkspaceCount, this is independent of Services.Count.
        /// </summary>
        public static readonly BindableProperty ServiceCountProperty =
            BindableProperty.Create(
                nameof(ServiceCount),
                typeof(int),
                typeof(ProductsAndServicesTemplate),
                propertyChanged: (bindable, oldValue, newValue) =>
                    (bindable as ProductsAndServicesTemplate).ServiceCount = (int) newValue);

        public int ServiceCount
        {
            get => (int) GetValue(ServiceCountProperty);
            set => SetValue(ServiceCountProperty, value);
        }

        public static readonly BindableProperty ServicesProperty =
            BindableProperty.Create(
                nameof(Services),
                typeof(List<CategoryItem>),
                typeof(ProductsAndServicesTemplate),
                propertyChanged: (bindable, oldValue, newValue) =>
                    (bindable as ProductsAndServicesTemplate).Services = (List<CategoryItem>) newValue);

        public List<CategoryItem> Services
        {
            get => (List<CategoryItem>) GetValue(ServicesProperty);
            set => SetValue(ServicesProperty, value);
        }

        /// <summary>
        /// CanBuyServices is stored and read like the other flags.
        /// </summary>
        public static readonly BindableProperty CanBuyServicesProperty =
            BindableProperty.Create(
                nameof(CanBuyServices),
                typeof(bool),
                typeof(ProductsAndServicesTemplate),
                propertyChanged: (bindable, oldValue, newValue) =>
                    (bindable as ProductsAndServicesTemplate).CanBuyServices = (bool) newValue);

        public bool CanBuyServices
        {
            get => (bool) GetValue(CanBuyServicesProperty);
            set => SetValue(CanBuyServicesProperty, value);
        }

        /// <summary>
        /// Whatever object a binding supplies, the callback routes it into the setter below, which
        /// replaces it with a freshly built summary.
        /// </summary>
        public static readonly BindableProperty CentreSummaryProperty =
            BindableProperty.Create(
                nameof(CentreSummary),
                typeof(CentreSummary),
                typeof(ProductsAndServicesTemplate),
                propertyChanged: (bindable, oldValue, newValue) =>
                    (bindable as ProductsAndServicesTemplate).CentreSummary = (CentreSummary) newValue);

        public CentreSummary CentreSummary
        {
            get
            {
                // Returns the last summary stored by the setter, or null if none has been stored.
                return (CentreSummary) GetValue(CentreSummaryProperty);
            }
            // The setter never reads value; it snapshots the ten properties listed as they stand
            // when it runs, so those should be set first. For example, with CentreName "North" and
            // WorkspaceCount 3 already set, assigning any summary stores one whose CentreName is
            // "North" and WorkspaceCount is 3.
            set
            {
                // Workspaces and Services are List references, so the summary shares the
                // template's list instances rather than copies, and item changes made through
                // either are visible through both.
                SetValue(CentreSummaryProperty,
                    new CentreSummary
                    {
                        CentreName = CentreName,
                        CentreDescription = CentreDescription,
                        IsWorkspacesExpanded = IsWorkspacesExpanded,
                        CanShowWorkspaces = CanShowWorkspaces,
                        WorkspaceCount = WorkspaceCount,
                        Workspaces = Workspaces,
                        IsServicesExpanded = IsServicesExpanded,
                        CanShowServices = CanShowServices,
                        ServiceCount = ServiceCount,
                        Services = Services
                    });
            }
        }

        #endregion Services
    }
}
