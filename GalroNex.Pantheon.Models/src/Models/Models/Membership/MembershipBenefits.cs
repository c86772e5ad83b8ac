/*
 * Pairs a benefit name with a flag saying whether a membership includes it; the constructor sets
 * both through the properties, and either can be changed later without any change notification.
 */
using System.Diagnostics;


namespace GalroNex.Pantheon.Models.Models.Membership {
    public sealed class MembershipBenefits {


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _isInclude;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _name;

        public MembershipBenefits(bool isInclude, string name) {
            this.IsInclude = isInclude;
            this.Name = name;
        }

        public bool IsInclude {
            get => _isInclude; set => _isInclude = value;
        }

        public string Name {
            get => _name; set => _name = value;
        }

    }
}
