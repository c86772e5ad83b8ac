/*
 * Wraps a single permission name string with a plain getter and setter. The name is null until
 * set.
 */
namespace GalroNex.Pantheon.Models.Models.Permissions
{
    using System.Diagnostics;

    public sealed class Permission
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _name;

        public string Name
        {
            get => _name;
            set => _name = value;
        }
    }
}
