// Result of a picker page that returns a number (people count, room id, configuration type); -1 means cancelled.
namespace GalroNex.Pantheon.Core.ViewModels.Search
{
    public sealed class MessagePagePickerSelectionResult
    {
        public int SelectionResult { get; set; } = -1;
    }
}
