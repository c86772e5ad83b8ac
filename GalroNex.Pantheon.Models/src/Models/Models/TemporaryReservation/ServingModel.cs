/*
 * Holds one serving of a service as an optional date-time and a name, both raising PropertyChanged
 * through SetProperty when they change so bound views update.
 */
namespace GalroNex.Pantheon.Models.Models.TemporaryReservation;

using System;

using Xamarin.CommunityToolkit.ObjectModel;

public sealed class ServingModel : ObservableObject
{
    private DateTime? _dateTime;

    private string _name;

    public DateTime? DateTime
    {
        get => _dateTime;
        set => this.SetProperty(ref _dateTime, value);
    }

    public string Name
    {
        get => _name;
        set => this.SetProperty(ref _name, value);
    }
}
