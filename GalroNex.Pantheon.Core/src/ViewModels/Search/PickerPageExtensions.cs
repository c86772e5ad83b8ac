// The booking page's pickers (people, time slot, room type, training room layout, room), shown as action sheets on the page.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using GalroNex.Pantheon.Models.Models.Centres;
using GalroNex.Pantheon.Models.Models.Common;
using GalroNex.Pantheon.Models.Models.Workspace;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Core.ViewModels.Search
{
    public static class PickerPageExtensions
    {
        /// <summary>
        /// The sheet lists at most this many people counts, so a centre without a maximum still
        /// gives a list that fits.
        /// </summary>
        private const int MaximumListedNumberOfPeople = 100;

        /// <summary>
        /// Number of people from minimum to maximum; cancelling gives -1.
        /// </summary>
        public static async Task DisplayPickerPageAsync(this Page page, string pickerKey, string resultKey,
            Func<MessagePagePickerSelectionResult, Task> onResult, int minimum, int maximum)
        {
            var choices = Enumerable.Range(minimum, Math.Max(0, Math.Min(maximum, MaximumListedNumberOfPeople) - minimum + 1)).ToList();
            var chosen = await page.DisplayActionSheet(pickerKey, null, null, choices.Select(c => c.ToString()).ToArray());
            await onResult(new MessagePagePickerSelectionResult { SelectionResult = int.TryParse(chosen, out var number) ? number : -1 });
        }

        /// <summary>
        /// Time slots by their range text; cancelling gives no selection.
        /// </summary>
        public static async Task DisplayPickerPageAsync(this Page page, string pickerKey, string resultKey,
            Func<TimeSpanPickerResult, Task> onResult, List<TimeSlotDiscount> timeSlots)
        {
            var chosen = await page.DisplayActionSheet(pickerKey, null, null, timeSlots.Select(t => t.DiscountTimeRangeLabel).ToArray());
            var slot = timeSlots.FirstOrDefault(t => t.DiscountTimeRangeLabel == chosen);
            await onResult(new TimeSpanPickerResult { SelectionResult = slot == null ? null : (slot.DiscountAppliedFrom, slot.DiscountAppliedTo) });
        }

        /// <summary>
        /// Room types by their texts; cancelling gives RoomType.None. A rebook offers the same
        /// choices.
        /// </summary>
        public static async Task DisplayPickerPageAsync(this Page page, string pickerKey, string resultKey,
            Func<RoomTypePagePickerSelectionResult, Task> onResult, IEnumerable<IDictionary<RoomType, string>> roomTypes,
            bool isRebook, CancellationToken cancellationToken = default)
        {
            var choices = roomTypes.SelectMany(r => r).ToList();
            var chosen = await page.DisplayActionSheet(pickerKey, null, null, choices.Select(c => c.Value).ToArray());
            var choice = choices.FirstOrDefault(c => c.Value == chosen);
            await onResult(new RoomTypePagePickerSelectionResult { SelectionResult = chosen == null ? RoomType.None : choice.Key });
        }

        /// <summary>
        /// Training room layouts; the result is the layout's number, -1 when cancelled.
        /// </summary>
        public static async Task DisplayPickerPageAsync(this Page page, string pickerKey, string resultKey,
            Func<MessagePagePickerSelectionResult, Task> onResult, List<PickerImageItem> items,
            CancellationToken cancellationToken = default)
        {
            var chosen = await page.DisplayActionSheet(pickerKey, null, null, items.Select(i => i.Item.ToString()).ToArray());
            var item = items.FirstOrDefault(i => i.Item.ToString() == chosen);
            await onResult(new MessagePagePickerSelectionResult { SelectionResult = item == null ? -1 : Convert.ToInt32(item.Item) });
        }

        /// <summary>
        /// Rooms by name; the result is the room's inventory id, -1 when cancelled.
        /// </summary>
        public static async Task DisplayPickerPageAsync(this Page page, string pickerKey, string resultKey,
            Func<MessagePagePickerSelectionResult, Task> onResult, List<InventoryAvailability> rooms)
        {
            rooms ??= new List<InventoryAvailability>();
            var chosen = await page.DisplayActionSheet(pickerKey, null, null, rooms.Select(r => r.Name).ToArray());
            var room = rooms.FirstOrDefault(r => r.Name == chosen);
            await onResult(new MessagePagePickerSelectionResult { SelectionResult = room?.InventoryId ?? -1 });
        }
    }
}
