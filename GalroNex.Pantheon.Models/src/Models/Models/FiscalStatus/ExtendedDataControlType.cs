/*
 * Control kinds 0 to 7; Undefined equals None, Text equals TextBox, Picker equals DropDownList,
 * and Unknown is 4, not 0.
 */
namespace GalroNex.Pantheon.Models.Models.FiscalStatus
{
    public enum ExtendedDataControlType
    {
        None = 0,
        TextBox = 1,
        Suggest = 2,
        DropDownList = 3,
        Unknown = 4,
        Welcome = 5,
        JourneyDetailsDialog = 6,
        JourneyDetailsCard = 7,
        Undefined = None,
        Text = TextBox,
        Picker = DropDownList
    }
}
