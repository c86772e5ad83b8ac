#nullable enable
using System.Diagnostics;

namespace GalroNex.Pantheon.Models.Models.CallDivert
{
    /// <summary> Entities of TelephonyAssignment </summary>
    public sealed class TelephonyAssignment
    {
        #region Fields

        /// <summary>
        /// Backing field for <see cref="CentreNumber"/>.
        /// </summary>
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private int centreNumber;

        /// <summary>
        /// Backing field for <see cref="PhoneExtension"/>.
        /// </summary>
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private string? phoneExtension;

        /// <summary>
        /// Backing field for <see cref="FenmetorVoicePin"/>.
        /// </summary>
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private string? fenmetorVoicePin;
        #endregion Fields

        #region Properties

        /// <summary>
        /// Gets or sets the centre number.
        /// </summary>
        /// <value>The centre number.</value>
        public int CentreNumber
        {
            // Plain field-backed property with no change notification; an unset value reads as 0.
            get => centreNumber;
            set => centreNumber = value;
        }

        /// <summary>
        /// Gets or sets the phone extension.
        /// </summary>
        /// <value>The phone extension.</value>
        public string? PhoneExtension
        {
            get => phoneExtension;
            // Kept as a string, so any leading zeros or non-digit characters in the extension are
            // preserved.
            set => phoneExtension = value;
        }

        /// <summary>
        /// Gets or sets the fenmetor voice pin.
        /// </summary>
        /// <value>The fenmetor voice pin.</value>
        public string? FenmetorVoicePin
        {
            // No format or length rule is applied to the pin here.
            get => fenmetorVoicePin;
            set => fenmetorVoicePin = value;
        }

        #endregion Properties
    }

    /// <summary> Entities of Centre with Extension </summary>
    public sealed class TelephonyAssignmentModel : CentreInfo
    {
        #region Fields

        /// <summary>
        /// Backing field for <see cref="Extension"/>.
        /// </summary>
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private string? extension;

        /// <summary>
        /// Backing field for <see cref="IsVoicemailEnabled"/>.
        /// </summary>
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private bool? isVoicemailEnabled;
        #endregion Fields

        #region Properties

        /// <summary>
        /// Gets or sets the extension.
        /// </summary>
        /// <value>The extension.</value>
        public string? Extension
        {
            get => extension;
            set => extension = value;
        }

        /// <summary>
        /// Gets or sets the is voicemail enabled.
        /// </summary>
        /// <value>The is voicemail enabled.</value>
        public bool? IsVoicemailEnabled
        {
            // Nullable, so null stays distinct from false, and a plain bool test does not cover
            // all three states.
            get => isVoicemailEnabled;
            set => isVoicemailEnabled = value;
        }

        #endregion Properties
    }

    /// <summary> Entities of Centre has existing call divert </summary>
    public sealed class TelephonyCallDivertCentre : CentreInfo
    {
        #region Fields

        /// <summary>
        /// Backing field for <see cref="IsActive"/>.
        /// </summary>
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private bool isActive;
        #endregion Fields

        #region Properties

        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="TelephonyCallDivertCentre"/> is active.
        /// </summary>
        /// <value><c>true</c> if is active; otherwise, <c>false</c>.</value>
        public bool IsActive
        {
            // The base class is ObservableObject, but this setter assigns the field directly and
            // raises no PropertyChanged, unlike IsActive on CallDivertPhones.
            get => isActive;
            set => isActive = value;
        }

        #endregion Properties
    }
}
