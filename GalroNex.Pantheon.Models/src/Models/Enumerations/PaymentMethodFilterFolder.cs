namespace GalroNex.Pantheon.Models.Enumerations
{
    public enum PaymentMethodFilterFolder
    {
        Types,
        Statuses
    }
}
