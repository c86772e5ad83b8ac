#nullable enable
using System.Collections.Generic;
using System.Diagnostics;
using Xamarin.CommunityToolkit.ObjectModel;

namespace GalroNex.Pantheon.Models.Models.CallDivert
{
    /// <summary> Entities of CallDivertPhone </summary>
    public class CentreInfo : ObservableObject
    {
        #region Properties

        /// <summary>
        /// Gets or sets the centre number
        /// </summary>
        /// <value>The centre number.</value>
        public int CentreNumber { get; set; }

        /// <summary>
        /// Gets or sets the name for DisplayName
        /// </summary>
        public string? Name { get; set; }

        #endregion Properties
    }

    /// <summary>
    /// Provides properties for centre phone numbers used on call diverting
    /// </summary>
    public sealed class CallDivertPhones : CentreInfo
    {
        #region Fields

        /// <summary>
        /// Only IsActive and SwitchLabel go through SetProperty and raise PropertyChanged. The
        /// other properties here change silently, so bound views do not refresh when they are set.
        /// </summary>
        private bool _isActive;

        private string? _switchLabel;

        private string? _formatedPhoneNumber;

        /// <summary>
        /// Backing field for <see cref="Selected"/>.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private CallDivertPhoneType? selected;

        /// <summary>
        /// Backing field for <see cref="Diverts"/>.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private IList<Divert>? diverts;

        #endregion Fields

        #region Properties

        /// <summary>
        /// Gets or sets the flag is active
        /// </summary>
        /// <value><c>true</c> if is active; otherwise, <c>false</c>.</value>
        public bool IsActive
        {
            get => _isActive;
            // SetProperty raises PropertyChanged only when the new value differs from the stored
            // one.
            set => SetProperty(ref _isActive, value);
        }

        /// <summary>
        /// Gets or sets the selected divert type
        /// </summary>
        /// <value>The selected call divert phone type.</value>
        public CallDivertPhoneType? Selected
        {
            get => selected;
            set => selected = value;
        }

        /// <summary>
        /// Types of Call diverting
        /// </summary>
        public IList<Divert>? Diverts
        {
            // The Clone property copies this reference as it is, so a clone and its source share
            // one Diverts list, and changes made through either are seen by both.
            get => diverts;
            set => diverts = value;
        }

        /// <summary>
        /// Gets or sets the formatted phone number
        /// </summary>
        /// <value>The formatted phone number.</value>
        public string? FormatedPhoneNumber
        {
            // The number is held as already formatted for display; nothing in this class formats
            // it.
            get => _formatedPhoneNumber;
            set => _formatedPhoneNumber = value;
        }

        /// <summary>
        /// The label used in switching the divert on/off
        /// </summary>
        public string? SwitchLabel
        {
            get => _switchLabel;
            set => SetProperty(ref _switchLabel, value);
        }

        /// <summary>
        /// Gets the clone
        /// </summary>
        /// <value>The clone.</value>
        public CallDivertPhones Clone => (CallDivertPhones)MemberwiseClone();

        #endregion Properties
    }
}
