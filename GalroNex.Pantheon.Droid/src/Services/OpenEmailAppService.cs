/*
 * Opens an email app so the user can read mail, rather than compose a message. It collects
 * packages that handle mailto links and packages that handle message/rfc822 content, merges them
 * without duplicates and turns each into its launch intent. Several launch intents become a
 * chooser titled with the given text, a single intent is started directly, and no intents falls
 * back to the generic email-app category. Any exception is reported to the telemetry service
 * resolved from the app container.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Content.PM;
using Android.Net;
using GalroNex.Pantheon.Core.Abstractions.Application;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Diagnostics.Abstractions;
using Xamarin.Essentials;
using Debug = System.Diagnostics.Debug;
using Uri = Android.Net.Uri;

namespace GalroNex.Pantheon.Droid.Services
{
    public class OpenEmailAppService : IOpenEmailAppService
    {
        public void OpenMail(string title)
        {
            try
            {
                // Nothing happens unless the current activity is MainActivity, because the intent
                // is started from that activity.
                if(!(Platform.CurrentActivity is MainActivity activity))
                    return;

                Intent emailIntent = null;

                PackageManager pkgManager = Android.App.Application.Context.PackageManager;
                // extract all packages which respond to mailto
                IList<ResolveInfo> emailPkgInfoList = pkgManager.QueryIntentActivities(new Intent(Intent.ActionSendto, Uri.FromParts("mailto", "anymail@gmail.com", null)), 0);
                var emailIntentEmailSelector = new Intent(Intent.ActionView);
                // make sure it only returns email type, SEE: http://developer.android.com/guide/components/intents-common.html#Email
                emailIntentEmailSelector.SetType("message/rfc822");
                // extract all packages which support intent filter of email
                IList<ResolveInfo> emailPkgInfoListFilter = pkgManager.QueryIntentActivities(emailIntentEmailSelector, 0);

                // now combine all packages, remove duplicates then query for each pkg its launchable intent
                List<string> packageNames = emailPkgInfoList.Where(x => x.ActivityInfo?.PackageName!= null).Select(x => x.ActivityInfo.PackageName).Concat(emailPkgInfoListFilter.Where(x=>x.ActivityInfo?.PackageName != null).Select(x => x.ActivityInfo.PackageName)).Distinct().ToList();

                if (packageNames.Count > 0)
                {
                    // Packages without a launchable activity give a null launch intent and are
                    // dropped, so this count can be lower than packageNames.
                    var emailAppIntents = packageNames.Select(x => pkgManager.GetLaunchIntentForPackage(x)).Where(x => x != null).ToList();
                    if (emailAppIntents.Count > 1)
                    {
                        // The chooser wraps the first intent and offers the rest as initial
                        // intents; for apps A, B and C it wraps A and passes B and C as extras.
                        emailIntent = Intent.CreateChooser(emailAppIntents.First(), title);
                        emailIntent.PutExtra(Intent.ExtraInitialIntents, emailAppIntents.Skip(1).ToArray());
                    }
                    else if (emailAppIntents.Count == 1)
                    {
                        emailIntent = emailAppIntents.First();
                    }
                }

                if (emailIntent == null)
                {
                    emailIntent = new Intent(Intent.ActionMain);
                    emailIntent.AddCategory(Intent.CategoryAppEmail);
                    emailIntent.AddFlags(ActivityFlags.NewTask);
                }

                activity.StartActivity(emailIntent);
            }
            catch (Exception e)
            {
                using (var scope = DryIoc.ResolverContext.OpenScope(AppContainer.Instance))
                    DryIoc.Resolver.Resolve<ITelemetryService>(scope).TrackError(e);
            }
        }
    }
}
