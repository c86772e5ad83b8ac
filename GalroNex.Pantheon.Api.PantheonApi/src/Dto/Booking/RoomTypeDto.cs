/*
 * Describes a room type by id, name, description and an integer quality value.
 */
namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Booking
{
    public sealed class RoomTypeDto
    {
        public int Id { get; set; }
        
        public string Name { get; set; }
        
        public string Description { get; set; }
        
        public int Quality { get; set; }
    }
}
