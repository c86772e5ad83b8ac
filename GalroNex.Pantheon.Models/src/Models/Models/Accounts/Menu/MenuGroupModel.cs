/*
 * A named group of menu items; as an observable collection it notifies bound views when items are
 * added or removed, and IsHeaderVisible defaults to true.
 */
using System.Collections.ObjectModel;

namespace GalroNex.Pantheon.Models.Models.Accounts.Menu
{
    public sealed class MenuGroupModel : ObservableCollection<MenuItemModel>
    {
        public MenuGroupModel(string name, bool isHeaderVisible = true)
        {
            this.Name = name;
            this.IsHeaderVisible = isHeaderVisible;
        }
        
        public string Name { get; set; }
        
        public bool IsHeaderVisible { get; set; }
    }
}
