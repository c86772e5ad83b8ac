/*
 * Converts between product ids, configuration ids, RoomType and ProductType. The meeting-room
 * product id is shared by several room types, and a configuration id decides which one is meant.
 * Without a configuration id, that product id maps to VirtualOffice, and ToIdFromRoomType maps
 * VirtualOffice back to the meeting-room id. Other values pass through as numbers when the target
 * enum defines them, so RoomType and ProductType values share numbers with product ids.
 */
using System;
using GalroNex.Pantheon.Models.Models.Centres;
using GalroNex.Pantheon.Models.Models.Common;

namespace GalroNex.Pantheon.Core.Extensions.Extensions
{
    public static class RoomTypeExtensions
    {
        public static RoomType ToRoomTypeFromId(this RoomType roomType,
            int id,
            int? configurationId = 0)
        {
            // A null configuration is treated the same as 0, meaning no configuration.
            configurationId ??= 0;
            
            // With a configuration id on a meeting-room product, the two virtual-office
            // configurations map directly. Any id defined in TrainingRoomConfigurationType maps to
            // TrainingRoom, and anything else gives None.
            if (configurationId != 0 && id == (int)ProductType.Meetingroom)
            {
                return configurationId switch
                {
                    (int)VirtualOfficeConfigurationType.VirtualOffice => RoomType.VirtualOffice,
                    (int)VirtualOfficeConfigurationType.VirtualOfficePlus => RoomType.VirtualOfficePlus,
                    _ => Enum.IsDefined(typeof(TrainingRoomConfigurationType), configurationId)
                        ? RoomType.TrainingRoom
                        : RoomType.None
                };
            }

            if (id == (int) ProductType.Meetingroom)
            {
                return RoomType.VirtualOffice;
            }

            // Without a configuration, a training-room product id gives TrainingRoom. Any other id
            // is cast directly when RoomType defines it, and otherwise gives None.
            return id == (int)ProductType.TrainingRoom
                ? RoomType.TrainingRoom
                : Enum.IsDefined(typeof(RoomType), id)
                    ? (RoomType)id
                    : RoomType.None;
        }

        public static int ToIdFromRoomType(this RoomType roomType)
        {
            // Both VirtualOffice and TrainingRoom go back to the meeting-room product id. Every
            // other room type, VirtualOfficePlus included, returns its own number.
            if(roomType == RoomType.VirtualOffice || roomType == RoomType.TrainingRoom) 
                return (int)ProductType.Meetingroom;
            
            return (int) roomType;
        }

        public static ProductType ToProductTypeFromRoomType(this RoomType roomType)
        {
            // Unlike ToIdFromRoomType, TrainingRoom maps to ProductType.TrainingRoom here. Other
            // values are cast when ProductType defines them, and otherwise give None.
            return roomType switch
            {
                RoomType.VirtualOffice => ProductType.Meetingroom,
                RoomType.TrainingRoom => ProductType.TrainingRoom,
                _ => Enum.IsDefined(typeof(ProductType), (int)roomType)
                    ? (ProductType)roomType
                    : ProductType.None
            };
        }
        
        public static TrainingRoomConfigurationType GetTrainingRoomConfigurationType(this RoomType roomType, int configurationId)
        {
            // Any unmatched configuration id falls back to TheatreStyle.
            return configurationId switch
            {
                (int)TrainingRoomConfigurationType.BoardOfDirectors => TrainingRoomConfigurationType.BoardOfDirectors,
                (int)TrainingRoomConfigurationType.ClassRoom => TrainingRoomConfigurationType.ClassRoom,
                (int)TrainingRoomConfigurationType.ConferenceTable => TrainingRoomConfigurationType.ConferenceTable,
                (int)TrainingRoomConfigurationType.UShape => TrainingRoomConfigurationType.UShape,
                _ => TrainingRoomConfigurationType.TheatreStyle
            };
        }
    }
}
