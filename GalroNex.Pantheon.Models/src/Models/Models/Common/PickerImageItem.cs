/*
 * Wraps any object together with an image string. ToString returns the wrapped object's text, so
 * it throws when Item is null.
 */
namespace GalroNex.Pantheon.Models.Models.Common
{
    public sealed class PickerImageItem
    {
        public object Item { get; set; }
        public string Image { get; set; }

        public override string ToString()
        {
            return Item.ToString();
        }
    }
}
