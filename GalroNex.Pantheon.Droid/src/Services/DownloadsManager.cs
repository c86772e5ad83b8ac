/*
 * Lets the user choose a save location through the system document-creation screen, then writes
 * the file bytes there. Init must be called with the MainActivity first, because both the launch
 * and the result listener cast the stored context to MainActivity. SaveFile attaches a one-shot
 * listener to the activity's result event, starts the picker and awaits the listener's task. It
 * then writes to the returned URI unless the user cancelled.
 */
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Provider;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Models.Models.Files;

namespace GalroNex.Pantheon.Droid.Services
{
    public class DownloadsManager : IDownloadsManager
    {
        const int CREATE_FILE_REQUEST_CODE = 101;

        static Context _context;

        public static void Init(Context context) => _context = context;

        public async Task SaveFile(FileData fileData)
        {
            var intent = new Intent(Intent.ActionCreateDocument);
            intent.AddCategory(Intent.CategoryOpenable);
            // A content type of exactly "pdf" becomes application/pdf; any other value is used
            // unchanged as the MIME type.
            var fileType = fileData.ContentType == "pdf" ? "application/pdf" : fileData.ContentType;
            intent.SetType(fileType);
            intent.PutExtra(Intent.ExtraTitle, fileData.FileName);

            var activity = (MainActivity)_context;
            // The listener is attached before launch, so the subscription is already in place when
            // the result event fires.
            var activityResult = new ActivityResultListener(activity);
            activity.StartActivityForResult(intent, CREATE_FILE_REQUEST_CODE);

            var result = await activityResult.Task;

            if (result == null)
                return;

            var outputStream = _context.ContentResolver.OpenOutputStream(result.Data);
            if (outputStream != null)
            {
                outputStream.Write(fileData.Content);
                outputStream.Close();
            }
        }

        sealed class ActivityResultListener
        {
            public Task<Intent> Task => Complete.Task;

            readonly TaskCompletionSource<Intent> Complete = new TaskCompletionSource<Intent>();

            public ActivityResultListener(MainActivity activity)
                => activity.ActivityResult += OnActivityResult;

            void OnActivityResult(int requestCode, Result resultCode, Intent data)
            {
                // Results with other request codes are ignored and the subscription stays. A
                // matching result unsubscribes the listener and maps any non-Ok code to null.
                if (requestCode != CREATE_FILE_REQUEST_CODE)
                    return;

                var activity = (MainActivity)_context;
                activity.ActivityResult -= OnActivityResult;

                if (resultCode == Result.Ok)
                    Complete.TrySetResult(data);
                else
                    Complete.TrySetResult(null);
            }
        }
    }
}
