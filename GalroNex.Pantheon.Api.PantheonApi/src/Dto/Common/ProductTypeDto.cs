/*
 * Product kinds with sparse values, all multiples of 1000, and Non at 0. Gaps such as 5000, 6000,
 * 9000 and 11000 to 13000 belong to no member, so casting them yields unnamed values.
 */
namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Common;

public enum ProductTypeDto
{
    Non = 0,
    Office = 1000,
    TrainingRoom = 2000,
    MeetingRoom = 3000,
    CoWorkingDesk = 4000,
    Parking = 7000,
    DayOffice = 8000,
    VirtualOffice = 10000,
    DayCampus = 14000,
    Membership = 15000,
    BusinessAddress = 16000,
    EnhancedDesk = 17000,
    FlexiDesk = 18000,
    PrivateBridge = 19000,
    PrivateMeetingRoom = 20000,
    PrivateOffice = 21000,
    Room = 22000,
    Warehouse = 23000
}
