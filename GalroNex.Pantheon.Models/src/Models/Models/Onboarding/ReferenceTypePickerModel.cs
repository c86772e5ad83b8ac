/*
 * Pairs an AccountAccessRequestReferenceType value with a title string, giving one entry per
 * picker choice.
 */
namespace GalroNex.Pantheon.Models.Models.Onboarding
{
    using System.Diagnostics;
    using Accounts;

    public sealed class ReferenceTypePickerModel
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private AccountAccessRequestReferenceType _referenceType;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _title;

        /// <summary>
        /// As an enum it holds the enum's zero value until set, never null.
        /// </summary>
        public AccountAccessRequestReferenceType ReferenceType
        {
            get => _referenceType;
            set => _referenceType = value;
        }

        public string Title
        {
            get => _title;
            set => _title = value;
        }
    }
}
