namespace GalroNex.Pantheon.Models.Authorisation
{
    public static class Permissions
    {
        public const string ReadInvoices = nameof(ReadInvoices);
    }
}
