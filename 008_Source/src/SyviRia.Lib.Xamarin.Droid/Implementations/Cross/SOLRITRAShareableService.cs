/*
 * Shares text, images and files through the Android share chooser. ShareImage writes the bytes as
 * a PNG in the app's pictures folder, then delegates to ShareFile. ShareFile builds the send
 * intent on the main thread, using a FileProvider content URI from Android N onward and a file URI
 * before that, and takes the MIME type from the file extension.
 */
using Android.App;
using Android.Content;
using Android.Webkit;
using SyviRia.Lib.Xamarin.Forms.Cross.Interface;
using System;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace SyviRia.Lib.Xamarin.Droid
{
    public class SOLRITRAShareableService : IRMSShareableService
    {
        public void Share(string textToShare)
        {
            var intent = new Intent(Intent.ActionSend);
            intent.SetType("text/plain");
            intent.PutExtra(Intent.ExtraText, textToShare);
            // The chooser title comes from the translator key "SEduEscolhaUmAplicativo".
            global::Xamarin.Forms.Forms.Context.StartActivity(Intent.CreateChooser(intent, Localization.SOLRITRATranslator.Instance["SEduEscolhaUmAplicativo"]));
        }

        string GetDirectoryPictureAppPath()
        {
            return Android.App.Application.Context.GetExternalFilesDir(Android.OS.Environment.DirectoryPictures).Path;
        }

        public async Task ShareImage(string title, string message, byte[] imageAsBytes)
        {
            // The file name carries only the day, so a second share on the same day overwrites the
            // earlier image.
            var path = System.IO.Path.Combine(
                GetDirectoryPictureAppPath().ToString(),
                "screenShot_" + DateTime.Now.ToString("ddMMyyyy") + ".png"
            );

            System.IO.File.WriteAllBytes(path, imageAsBytes);

            await ShareFile(title, message, path);
        }

        /// <summary>
        /// The intent is only queued for the main thread here, so the returned true means it was
        /// scheduled. Exceptions thrown inside the queued work are not seen by this catch.
        /// </summary>
        public Task ShareFile(string title, string message, string filePath)
        {
            try
            {
                Device.BeginInvokeOnMainThread(() =>
                {
                    GetContentType(filePath, out Java.IO.File file, out string contentType);

                    var intent = new Intent(Intent.ActionSend);
                    intent.SetType(contentType);

                    Android.Net.Uri uri;

                    if (Android.OS.Build.VERSION.SdkInt >= Android.OS.BuildVersionCodes.N)
                    {
                        intent.AddFlags(ActivityFlags.GrantReadUriPermission);
                        uri = AndroidX.Core.Content.FileProvider.GetUriForFile(Android.App.Application.Context, Android.App.Application.Context.PackageName + ".fileprovider", file);
                    }
                    else
                        uri = Android.Net.Uri.FromFile(new Java.IO.File(filePath));

                    intent.PutExtra(Intent.ExtraStream, uri);
                    intent.PutExtra(Intent.ExtraText, string.Empty);
                    intent.PutExtra(Intent.ExtraSubject, message ?? string.Empty);
                    var chooserIntent = Intent.CreateChooser(intent, title ?? string.Empty);
                    chooserIntent.SetFlags(ActivityFlags.ClearTop);
                    chooserIntent.SetFlags(ActivityFlags.NewTask);
                    // The application context is not an Activity, so the chooser needs NewTask to
                    // start.
                    Android.App.Application.Context.StartActivity(chooserIntent);
                });

                return Task.FromResult(true);
            }
            catch
            {
                return Task.FromResult(false);
            }
        }

        /// <summary>
        /// GetMimeTypeFromExtension returns null for extensions Android does not know, which leaves
        /// the intent without a type.
        /// </summary>
        static void GetContentType(string filePath, out Java.IO.File file, out string contentType)
        {
            file = new Java.IO.File(filePath);
            var extension = MimeTypeMap.GetFileExtensionFromUrl(Android.Net.Uri.FromFile(file).ToString());
            contentType = MimeTypeMap.Singleton.GetMimeTypeFromExtension(extension);
        }
    }
}
