/*
 * A reusable layout exposes ten bindable properties (six strings, two booleans and two commands)
 * so that a page can feed it text, flags and actions through data binding. Every property stores
 * its value in the Xamarin.Forms bindable-property system rather than in a field, so bindings,
 * styles and direct assignment all read and write the same slot. No property registers a change
 * callback, so this class runs no logic of its own when a value changes. Only the confirmation
 * flag binds two-way; every other value flows from the binding source into the view.
 */
namespace GalroNex.Pantheon.Accounts.BillingAndPayments.DirectDebit {
    public sealed partial class BusinessInstructionView : global::Xamarin.Forms.StackLayout {

        /// <summary>
        /// InitializeComponent must run first in the constructor, because it builds the child
        /// elements that the properties below are bound to; touching those children before this
        /// call would find them missing.
        /// </summary>
        public BusinessInstructionView() {
            this.InitializeComponent();
        }
        
        /// <summary>
        /// The first argument to Create must match the CLR property name exactly, because XAML
        /// resolves InstructionDescription to InstructionDescriptionProperty by name. Renaming the
        /// property without changing this literal breaks bindings silently. Until something sets
        /// it, the value is null.
        /// </summary>
        public static readonly global::Xamarin.Forms.BindableProperty InstructionDescriptionProperty = global::Xamarin.Forms.BindableProperty.Create("InstructionDescription", typeof(string), typeof(BusinessInstructionView), default(string), global::Xamarin.Forms.BindingMode.OneWay, propertyChanged: default(global::Xamarin.Forms.BindableProperty.BindingPropertyChangedDelegate), defaultValueCreator: default(global::Xamarin.Forms.BindableProperty.CreateDefaultValueDelegate));
        
        /// <summary>
        /// The wrapper only forwards to GetValue and SetValue. Extra logic belongs in a
        /// propertyChanged callback, because bindings call SetValue directly and bypass this
        /// setter.
        /// </summary>
        public string InstructionDescription {
            get {
                return (string)GetValue(InstructionDescriptionProperty);
            }
            set {
                SetValue(InstructionDescriptionProperty, value);
            }
        }
        
        /// <summary>
        /// This follows the same one-way string pattern as InstructionDescriptionProperty. A
        /// source-side change reaches the view, but an edit made inside the view does not reach the
        /// source.
        /// </summary>
        public static readonly global::Xamarin.Forms.BindableProperty DownloadInstructionTextProperty = global::Xamarin.Forms.BindableProperty.Create("DownloadInstructionText", typeof(string), typeof(BusinessInstructionView), default(string), global::Xamarin.Forms.BindingMode.OneWay, propertyChanged: default(global::Xamarin.Forms.BindableProperty.BindingPropertyChangedDelegate), defaultValueCreator: default(global::Xamarin.Forms.BindableProperty.CreateDefaultValueDelegate));
        
        public string DownloadInstructionText {
            get {
                return (string)GetValue(DownloadInstructionTextProperty);
            }
            set {
                SetValue(DownloadInstructionTextProperty, value);
            }
        }
        
        /// <summary>
        /// This is another one-way string property with a null default. A page that never binds it
        /// leaves whatever displays it empty.
        /// </summary>
        public static readonly global::Xamarin.Forms.BindableProperty DownloadInstructionDescriptionProperty = global::Xamarin.Forms.BindableProperty.Create("DownloadInstructionDescription", typeof(string), typeof(BusinessInstructionView), default(string), global::Xamarin.Forms.BindingMode.OneWay, propertyChanged: default(global::Xamarin.Forms.BindableProperty.BindingPropertyChangedDelegate), defaultValueCreator: default(global::Xamarin.Forms.BindableProperty.CreateDefaultValueDelegate));
        
        public string DownloadInstructionDescription {
            get {
                return (string)GetValue(DownloadInstructionDescriptionProperty);
            }
            set {
                SetValue(DownloadInstructionDescriptionProperty, value);
            }
        }
        
        /// <summary>
        /// This is a one-way string property that follows the same naming contract between the
        /// literal and the wrapper.
        /// </summary>
        public static readonly global::Xamarin.Forms.BindableProperty FilePickerTextProperty = global::Xamarin.Forms.BindableProperty.Create("FilePickerText", typeof(string), typeof(BusinessInstructionView), default(string), global::Xamarin.Forms.BindingMode.OneWay, propertyChanged: default(global::Xamarin.Forms.BindableProperty.BindingPropertyChangedDelegate), defaultValueCreator: default(global::Xamarin.Forms.BindableProperty.CreateDefaultValueDelegate));
        
        public string FilePickerText {
            get {
                return (string)GetValue(FilePickerTextProperty);
            }
            set {
                SetValue(FilePickerTextProperty, value);
            }
        }
        
        /// <summary>
        /// This is a one-way string property. Nothing in this class links it to the picker command
        /// or the enabled flag, so any coordination between them must come from the bound source.
        /// </summary>
        public static readonly global::Xamarin.Forms.BindableProperty FilePickerSelectedTextProperty = global::Xamarin.Forms.BindableProperty.Create("FilePickerSelectedText", typeof(string), typeof(BusinessInstructionView), default(string), global::Xamarin.Forms.BindingMode.OneWay, propertyChanged: default(global::Xamarin.Forms.BindableProperty.BindingPropertyChangedDelegate), defaultValueCreator: default(global::Xamarin.Forms.BindableProperty.CreateDefaultValueDelegate));
        
        public string FilePickerSelectedText {
            get {
                return (string)GetValue(FilePickerSelectedTextProperty);
            }
            set {
                SetValue(FilePickerSelectedTextProperty, value);
            }
        }
        
        /// <summary>
        /// This is a one-way string property. The checkbox state it sits beside is held separately
        /// in IsInstructionConfirmationCheckedProperty.
        /// </summary>
        public static readonly global::Xamarin.Forms.BindableProperty InstructionConfirmationTextProperty = global::Xamarin.Forms.BindableProperty.Create("InstructionConfirmationText", typeof(string), typeof(BusinessInstructionView), default(string), global::Xamarin.Forms.BindingMode.OneWay, propertyChanged: default(global::Xamarin.Forms.BindableProperty.BindingPropertyChangedDelegate), defaultValueCreator: default(global::Xamarin.Forms.BindableProperty.CreateDefaultValueDelegate));
        
        public string InstructionConfirmationText {
            get {
                return (string)GetValue(InstructionConfirmationTextProperty);
            }
            set {
                SetValue(InstructionConfirmationTextProperty, value);
            }
        }
        
        /// <summary>
        /// The default is false rather than null, so the (bool) cast in the getter cannot fail on
        /// an unset value. The picker counts as disabled until a source sets true.
        /// </summary>
        public static readonly global::Xamarin.Forms.BindableProperty IsFilePickerEnabledProperty = global::Xamarin.Forms.BindableProperty.Create("IsFilePickerEnabled", typeof(bool), typeof(BusinessInstructionView), false, global::Xamarin.Forms.BindingMode.OneWay, propertyChanged: default(global::Xamarin.Forms.BindableProperty.BindingPropertyChangedDelegate), defaultValueCreator: default(global::Xamarin.Forms.BindableProperty.CreateDefaultValueDelegate));
        
        public bool IsFilePickerEnabled {
            get {
                return (bool)GetValue(IsFilePickerEnabledProperty);
            }
            set {
                SetValue(IsFilePickerEnabledProperty, value);
            }
        }
        
        /// <summary>
        /// This is the only two-way property, so when a user toggles the value inside the view, the
        /// change is written back to the bound source. For example, a view model property starting
        /// at false becomes true when the box is ticked. Changing this mode to OneWay would stop
        /// the source from ever seeing the user's choice.
        /// </summary>
        public static readonly global::Xamarin.Forms.BindableProperty IsInstructionConfirmationCheckedProperty = global::Xamarin.Forms.BindableProperty.Create("IsInstructionConfirmationChecked", typeof(bool), typeof(BusinessInstructionView), false, global::Xamarin.Forms.BindingMode.TwoWay, propertyChanged: default(global::Xamarin.Forms.BindableProperty.BindingPropertyChangedDelegate), defaultValueCreator: default(global::Xamarin.Forms.BindableProperty.CreateDefaultValueDelegate));
        
        public bool IsInstructionConfirmationChecked {
            get {
                return (bool)GetValue(IsInstructionConfirmationCheckedProperty);
            }
            set {
                SetValue(IsInstructionConfirmationCheckedProperty, value);
            }
        }
        
        /// <summary>
        /// The value is null until bound. This class never calls Execute or CanExecute itself, so
        /// it is up to whatever element consumes this command to handle a null value and to respect
        /// CanExecute.
        /// </summary>
        public static readonly global::Xamarin.Forms.BindableProperty DownloadInstructionCommandProperty = global::Xamarin.Forms.BindableProperty.Create("DownloadInstructionCommand", typeof(global::System.Windows.Input.ICommand), typeof(BusinessInstructionView), default(global::System.Windows.Input.ICommand), global::Xamarin.Forms.BindingMode.OneWay, propertyChanged: default(global::Xamarin.Forms.BindableProperty.BindingPropertyChangedDelegate), defaultValueCreator: default(global::Xamarin.Forms.BindableProperty.CreateDefaultValueDelegate));
        
        public global::System.Windows.Input.ICommand DownloadInstructionCommand {
            get {
                return (global::System.Windows.Input.ICommand)GetValue(DownloadInstructionCommandProperty);
            }
            set {
                SetValue(DownloadInstructionCommandProperty, value);
            }
        }
        
        /// <summary>
        /// Like DownloadInstructionCommandProperty, this property is one-way with a null default.
        /// Replacing the command on the source swaps it here, and no callback runs when that
        /// happens.
        /// </summary>
        public static readonly global::Xamarin.Forms.BindableProperty FilePickerCommandProperty = global::Xamarin.Forms.BindableProperty.Create("FilePickerCommand", typeof(global::System.Windows.Input.ICommand), typeof(BusinessInstructionView), default(global::System.Windows.Input.ICommand), global::Xamarin.Forms.BindingMode.OneWay, propertyChanged: default(global::Xamarin.Forms.BindableProperty.BindingPropertyChangedDelegate), defaultValueCreator: default(global::Xamarin.Forms.BindableProperty.CreateDefaultValueDelegate));
        
        public global::System.Windows.Input.ICommand FilePickerCommand {
            get {
                return (global::System.Windows.Input.ICommand)GetValue(FilePickerCommandProperty);
            }
            set {
                SetValue(FilePickerCommandProperty, value);
            }
        }
    }
}
