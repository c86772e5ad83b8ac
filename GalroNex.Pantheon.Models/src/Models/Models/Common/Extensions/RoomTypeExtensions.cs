using System;
using GalroNex.Pantheon.Models.Models.Centres;

namespace GalroNex.Pantheon.Models.Models.Common.Extensions
{
    /// <summary>
    /// Provides extensions methods for the <seealso cref="RoomType"/> enum type.
    /// </summary>
    public static class RoomTypeExtensions
    {
        /// <summary>
        /// Converts the id to <seealso cref="RoomType"/> value. Provides support for meeting room, training room and events rooms.
        /// </summary>
        /// <param name="roomType">The room type.</param>
        /// <param name="id">The identifier.</param>
        /// <param name="configurationId">The configuration identifier required for training room.</param>
        /// <returns>
        /// Returns the <see cref="RoomType" /> value or <seealso cref="RoomType.Non" /> if not found.
        /// </returns>
        public static RoomType ToRoomTypeFromId(this RoomType roomType, int id, int? configurationId = 0)
        {
            configurationId = configurationId ?? 0;
            // Id 3000 is shared by meeting and training rooms, and the configuration id tells them
            // apart.
            if (configurationId != 0 && id == 3000)
            {
                // Configuration 10400 under id 3000 means a meeting room.
                if (configurationId == 10400)
                {
                    return RoomType.MeetingRoom;
                }

                // Any other defined training configuration means a training room. An unknown one
                // gives Non rather than falling back to a meeting room.
                if (Enum.IsDefined(typeof(TrainingRoomConfigurationType), configurationId))
                {
                    return RoomType.TrainingRoom;
                }
                return RoomType.Non;
            }

            // With no configuration, or a null or zero one, id 3000 is taken to be a meeting room.
            if (id == 3000)
            {
                return RoomType.MeetingRoom;
            }

            // Any other id maps straight to the enum value of the same number, if that value is
            // defined.
            if (Enum.IsDefined(typeof(RoomType), id))
            {
                return (RoomType)id;
            }

            return RoomType.Non;
        }

        /// <summary>
        /// Converts the <seealso cref="RoomType"/> to id value.
        /// </summary>
        /// <param name="roomType">The room type.</param>
        /// <returns>Returns room type identifier as integer.</returns>
        public static int ToIdFromRoomType(this RoomType roomType)
        {
            // Both meeting and training rooms map back to 3000, so the round trip loses which one
            // it was unless the configuration id is kept.
            if (roomType == RoomType.MeetingRoom || roomType == RoomType.TrainingRoom)
            {
                return 3000;
            }
            return (int)roomType;
        }

        /// <summary>
        /// Meeting and training rooms give their own product types; other values are cast when the
        /// product type defines them.
        /// </summary>
        public static ProductType ToProductTypeFromRoomType(this RoomType roomType)
        {
            return roomType switch
            {
                RoomType.MeetingRoom => ProductType.MeetingRoom,
                RoomType.TrainingRoom => ProductType.TrainingRoom,
                _ => Enum.IsDefined(typeof(ProductType), (int)roomType)
                    ? (ProductType)roomType
                    : ProductType.None
            };
        }

        /// <summary>
        /// Gets the type of the training room configuration.
        /// </summary>
        /// <param name="roomType">Type of the room.</param>
        /// <param name="configurationId">The configuration identifier.</param>
        /// <returns>The <see cref="TrainingRoomConfigurationType"/></returns>
        public static TrainingRoomConfigurationType GetTrainingRoomConfigurationType(this RoomType roomType, int configurationId)
        {
            // Unlisted ids, including 10400, fall back to Classroom.
            switch (configurationId)
            {
                case 10600:
                    return TrainingRoomConfigurationType.Cabaret;
                case 10700:
                    return TrainingRoomConfigurationType.Data;
                case 10300:
                    return TrainingRoomConfigurationType.Theater;
                case 10100:
                    return TrainingRoomConfigurationType.U_Shaped;
                default:
                    return TrainingRoomConfigurationType.Classroom;
            }
        }
    }
}
