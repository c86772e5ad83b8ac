/*
 * Holds a menu entry's title, icon and a delegate taking one object argument.
 */
using System;

namespace GalroNex.Pantheon.Models.Models.Common {
    public sealed class ActionMenuItem {
        public string Title { get; set; }
        public string Icon { get; set; }
        public Action<Object> Command { get; set; }
    }
}
