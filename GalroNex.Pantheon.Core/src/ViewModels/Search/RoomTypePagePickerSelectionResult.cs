// Result of the room type picker page; RoomType.None means nothing was picked.
using GalroNex.Pantheon.Models.Models.Common;

namespace GalroNex.Pantheon.Core.ViewModels.Search
{
    public sealed class RoomTypePagePickerSelectionResult
    {
        public RoomType SelectionResult { get; set; } = RoomType.None;
    }
}
