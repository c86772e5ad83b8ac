/*
 * Builds display strings for a reservation's room and workspace type. Both methods first resolve a
 * RoomType from ids through ToRoomTypeFromId, and boardrooms and classrooms get special handling.
 * For other types, GetRoomName returns null and GetRoomTypeName returns a translated product
 * description. Text is looked up through an ITranslator, which defaults to the shared Translator
 * instance.
 */
using GalroNex.Pantheon.Core.Abstractions.Base;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Core.Extensions.Extensions;
using GalroNex.Pantheon.Models.Constants;
using GalroNex.Pantheon.Models.Models.Booking;
using GalroNex.Pantheon.Models.Models.Common;
using GalroNex.Pantheon.Models.Models.Common.Extensions;
using System.Collections.Generic;
using System.Text;

namespace GalroNex.Pantheon.Core.ViewModels.Search.Booking.Helpers
{
    public static class ReservationPlaceAndTypeHelper
    {
        /// <summary>
        /// Returns the time slot's room name only when the reservation resolves to a boardroom or
        /// classroom; any other type yields null, so callers must handle a missing name.
        /// </summary>
        public static string GetRoomName(ReservationModel reservation, Models.Models.TemporaryReservation.TimeSlot timeSlot)
        {
            // A missing MeetingRoomTypeId is treated as 0 before the room type is resolved.
            var roomType = RoomType.None.ToRoomTypeFromId(reservation.MeetingRoomTypeId.GetValueOrDefault(), reservation.RoomConfigurationId);

            if (roomType != RoomType.Boardroom && roomType != RoomType.Classroom)
            {
                return null;
            }

            return timeSlot.RoomName;
        }

        public static string GetRoomTypeName(int workspaceTypeId, int? roomTypeId, int? roomConfigurationId, int capacity, ITranslator translator = null)
        {
            if (translator == null) translator = Translator.Instance;

            var roomType = RoomType.None.ToRoomTypeFromId(workspaceTypeId, roomConfigurationId);

            // Offices always get the capacity suffix, even for a capacity of 1, unlike the meeting
            // rooms below.
            if (roomType == RoomType.Office)
            {
                var capacityString = translator[CapacityLiterals.CapacityRangePeopleCountTemplateLiteral].Interpolate(new Dictionary<string, string> { { CapacityLiterals.PeopleCount, capacity.ToString() } });
                var floorTypeName = translator[DeskLiterals.FloorTypeLiteral] + CommonLiterals.TemplatePlaceholderSeparator + capacityString;

                return floorTypeName;
            }
            else if (roomType != RoomType.Boardroom && roomType != RoomType.Classroom)
            {
                // The workspace type id is cast to ProductType, and its description serves as the
                // translation key.
                return translator[((ProductType)workspaceTypeId).GetDescription()];
            }
            else
            {
                var result = new StringBuilder();
                // This branch is only reached for boardrooms and classrooms, where roomTypeId must
                // have a value; a null here throws InvalidOperationException.
                var meetingRoomType = (MeetingRoomType)roomTypeId.Value;

                if (roomType == RoomType.Boardroom)
                {
                    // Unrecognised meeting room types fall back to the high-table literal.
                    var literal = meetingRoomType switch
                    {
                        MeetingRoomType.HighTable => CommonLiterals.BoardroomWithHighTable,
                        MeetingRoomType.LowTable => CommonLiterals.BoardroomAUCoLounge,
                        MeetingRoomType.Conference => CommonLiterals.BoardRoomConference,
                        _ => CommonLiterals.BoardroomHighTableLiteral
                    };

                    result.Append(translator[literal]);
                }
                else if (roomType == RoomType.Classroom)
                {
                    var literal = meetingRoomType switch
                    {
                        MeetingRoomType.HighTable => CommonLiterals.ClassRoomWithHighTable,
                        MeetingRoomType.LowTable => CommonLiterals.ClassRoomLowTable,
                        MeetingRoomType.Conference => CommonLiterals.ClassRoomConferenceTable,
                        _ => CommonLiterals.ClassroomHighTableLiteral
                    };

                    result.Append(translator[literal]);
                }

                // With a capacity of 1, only the room label is returned; with a capacity of 8, the
                // separator and the people-count template with "8" substituted are appended.
                if (capacity > 1)
                {
                    result.Append(CommonLiterals.TemplatePlaceholderSeparator);
                    result.Append(translator[CapacityLiterals.CapacityRangePeopleCountTemplateLiteral].Interpolate(new Dictionary<string, string> { { CapacityLiterals.PeopleCount, capacity.ToString() } }));
                }

                return result.ToString();
            }
        }
    }
}
