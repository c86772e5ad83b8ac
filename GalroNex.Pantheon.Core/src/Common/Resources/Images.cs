namespace GalroNex.Pantheon.Core.Common.Resources
{
    /// <summary>
    /// Image file names of the call-to-action icons.
    /// </summary>
    public static class Images
    {
        public const string Icon_GoldKey = "icon_gold_key.png";
        public const string Icon_GoldCard = "icon_gold_card.png";
        public const string Icon_Key = "icon_key.png";
        public const string Icon_Office = "icon_office.png";
        public const string Icon_Office_External = "icon_office_external.png";
        public const string Icon_Email = "icon_email.png";
        public const string Icon_Phone_Blue = "icon_phone_blue.png";
        public const string Icon_Help = "icon_help.png";
        public const string BluePencil = "blue_pencil.png";
    }
}
