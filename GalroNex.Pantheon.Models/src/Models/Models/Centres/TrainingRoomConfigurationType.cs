namespace GalroNex.Pantheon.Models.Models.Centres
{
    /// <summary>
    /// Values are codes; zero matches no configuration.
    /// </summary>
    public enum TrainingRoomConfigurationType
    {
        U_Shaped = 10100,        
        Theater = 10300,
        Classroom = 10500,
        Cabaret = 10600,
        Data = 10700,
        // The booking page's layout picker offers the layouts under these names.
        ArrowLayout = Data,
        Boardroom = Cabaret,
        Horseshoe = U_Shaped,
        Theatre = Theater,
    }
}
