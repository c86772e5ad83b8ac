namespace GalroNex.Pantheon.Core.ViewModels.Search.CentreDetails
{
    /// <summary>
    /// Keys used by CentreDetailsPageViewModel: translation keys and navigation parameter names.
    /// Each key is the member's own name unless a receiver reads it under a shared key.
    /// </summary>
    internal static class Constant
    {
        public const string CENTRE = "Centre";
        public const string CENTRE_NUMBER = "CentreNumber";
        public const string IMAGES = nameof(IMAGES);
        public const string IS_CTA_VISIBLE = nameof(IS_CTA_VISIBLE);
        public const string IS_FAVOURITE = ParameterKeys.IsFavourite;
        public const string MESSAGE_PARAMETER = "Message";
        public const string PRIMARY_IMAGE = nameof(PRIMARY_IMAGE);
        public const string ROOM_TYPE = NavigationParameter.RoomType;
        public const string SUB_TITLE_PARAMETER = "SubMessage";
        public const string TITLE_PARAMETER = "Title";
    }
}
