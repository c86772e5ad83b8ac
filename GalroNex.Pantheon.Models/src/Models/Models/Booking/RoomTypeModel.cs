/*
 * Describes a room type by id, name, description and quality. Only Name and Description go through
 * SetProperty and notify bound views. Id and Quality are plain.
 */
using Xamarin.CommunityToolkit.ObjectModel;

namespace GalroNex.Pantheon.Models.Models.Booking
{
    public sealed class RoomTypeModel : ObservableObject
    {
        private int _id;
        private string _name;
        private string _description;
        private int _quality;

        public int Id { get => _id; set => _id = value; }

        public string Name
        {
            get => _name;
            set => SetProperty(ref _name, value);
        }

        public string Description { get => _description; set => SetProperty(ref _description, value); }
        public int Quality { get => _quality; set => _quality = value; }
    }
}
