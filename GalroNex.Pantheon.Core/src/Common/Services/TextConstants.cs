namespace GalroNex.Pantheon.Core.Common.Services
{
    /// <summary>
    /// Translation keys of the favourite-centre messages.
    /// </summary>
    internal static class TextConstants
    {
        public const string FavouriteCEntreAlertMessage = "FAVOURITES.MAXIMUM_REACHED";
        public const string SomethingWentWrongMessage = "COMMON.SOMETHING_WENT_WRONG";
    }
}
