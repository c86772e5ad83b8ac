/*
 * Pairs a menu entry's display title with the command it runs when chosen; both are given to the
 * constructor and stay writable.
 */
using System.Windows.Input;

namespace GalroNex.Pantheon.Models.Models.Accounts.Menu
{
    public sealed class MenuItemModel
    {
        public MenuItemModel(string title, ICommand command)
        {
            this.Title = title;
            this.Command = command;
        }
        
        public string Title { get; set; }
        
        public ICommand Command { get; set; }
    }
}
