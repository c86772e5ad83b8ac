namespace GalroNex.Pantheon.Core.Common.Constants
{
    /// <summary>
    /// Fixed strings of the request layer (error message format, the Retry-After header) and the
    /// navigation parameter keys of the pickers.
    /// </summary>
    public static class ConstantStrings
    {
        public const string USER_RESPONSE_RETRY_AFTER_SECONDS = "Retry-After";
        public const string CROCHET_LEFT = "{";
        public const string CROCHET_RIGHT = "}";
        /// <summary>
        /// Method, path, status code and reason phrase of a failed request.
        /// </summary>
        public const string EXCEPTION_MESSAGE_FORMAT_STRING = "{0} {1} {2} {3}";
        public const string HORIZONTAL_BAR = " | ";

        public static class Parameter
        {
            public const string TitlePickerDataFlag = "PickerParameters";
            public const string Title = "Title";
        }
    }
}
