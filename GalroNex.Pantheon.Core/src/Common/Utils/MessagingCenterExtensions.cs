using Xamarin.Forms;

namespace GalroNex.Pantheon.Core.Common.Utils
{
    /// <summary>
    /// Sends a message with no payload through the Forms messaging centre.
    /// </summary>
    public static class MessagingCenterExtensions
    {
        public static void InvokeMessage(string message) => MessagingCenter.Send(new object(), message);
    }
}
