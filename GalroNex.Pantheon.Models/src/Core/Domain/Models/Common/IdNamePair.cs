/*
 * Pairs an integer id with a name as plain settable values; Id is 0 and Name is null until set.
 */
using System.Diagnostics;

namespace GalroNex.Pantheon.Core.Domain.Models.Common
{
    public class IdNamePair
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int id;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string name;

        public int Id
        {
            get => this.id; 
            set => this.id = value;
        }

        public string Name
        {
            get => this.name; 
            set => this.name = value;
        }
    }
}
