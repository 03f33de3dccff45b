/*
 * Gives the shared Forms layer Android access to device and app details, the soft keyboard, the
 * clipboard and files. SaveFile writes bytes under the app-specific external files folder, then
 * optionally hands them to the private OpenFile. OpenFile picks a MIME type from the extension and
 * starts a viewer through a FileProvider content URI with the authority "<package>.fileprovider",
 * the same scheme used by the public OpenFile. Errors travel back as message strings, with an
 * empty string meaning success, rather than as exceptions.
 */
using Android.Content;
using Android.Content.PM;
using Android.Views.InputMethods;
using SyviRia.Lib.Xamarin.Droid.Helpers;
using SyviRia.Lib.Xamarin.Forms.Cross.Interface;
using System;
using System.IO;

namespace SyviRia.Lib.Xamarin.Droid
{
    public partial class SOLRITRADevice_Android : IRMSDevice
    {
        public string IdentifierID => Android.OS.Build.Serial;

        public string VersionApp
        {
            get
            {
                Context context = Android.App.Application.Context;

                // Falls back to an empty string when the package has no VersionName.
                return context.PackageManager.GetPackageInfo(context.PackageName, 0).VersionName ?? "";
            }
        }

        /// <summary>
        /// Returns one of three things: the full saved path when everything succeeds and
        /// returnFullPath is true, an empty string when it succeeds and returnFullPath is false, or
        /// otherwise the exception or open-error message. The color parameters are not read here.
        /// </summary>
        public string SaveFile(string baseDirectory, byte[] file, string fileName, string barTintHexColor, string backHexColor, bool openFile = true, bool returnFullPath = true)
        {
            string erro = string.Empty;

            try
            {
                // baseDirectory is taken relative to the app-specific external files root, which
                // the app can write without storage permissions.
                string path = Path.Combine(Android.App.Application.Context.GetExternalFilesDir(null).Path, baseDirectory);

                if (!Directory.Exists(path))
                    Directory.CreateDirectory(path);

                string saveFilePath = Path.Combine(path, fileName);
                File.WriteAllBytes(saveFilePath, file);

                // Passing the bytes makes OpenFile skip its own read-and-copy branch.
                if (openFile)
                    erro = OpenFile(baseDirectory, fileName, path, file);

                // Rethrowing routes an open failure into the catch, so the message replaces the
                // path as the return value.
                if (erro != string.Empty)
                    throw new Exception(erro);

                if (returnFullPath)
                    erro = saveFilePath;
            }
            catch (Exception e)
            {
                erro = e.Message;
            }

            return erro;
        }

        public void HideKeyboard()
        {
            // Uses the Forms context, so nothing happens unless that context is an Activity.
            Context context = global::Xamarin.Forms.Forms.Context;
            InputMethodManager inputMethodManager = context.GetSystemService(Context.InputMethodService) as InputMethodManager;
            if (inputMethodManager != null && context is Android.App.Activity)
            {
                Android.App.Activity activity = context as Android.App.Activity;
                // The token is null when no view has focus.
                Android.OS.IBinder token = (context as Android.App.Activity).CurrentFocus?.WindowToken;
                inputMethodManager.HideSoftInputFromWindow(token, HideSoftInputFlags.None);
                activity.Window.DecorView.ClearFocus();
            }
        }

        /// <summary>
        /// Returns an empty string on success or the exception message. When bytes is null, it
        /// first reads the file and writes a copy into a sibling folder named baseDirectory plus
        /// "temp"; for example "docs" gives "docstemp".
        /// </summary>
        string OpenFile(string baseDirectory, string fileName, string path, byte[] bytes = null)
        {
            string erro = string.Empty;
            try
            {
                if (bytes == null)
                {
                    bytes = File.ReadAllBytes(Path.Combine(path, fileName));
                    string state = Android.OS.Environment.ExternalStorageState;

                    string temp_path = Path.Combine(Android.App.Application.Context.GetExternalFilesDir(null).Path, $"{baseDirectory}temp");
                    if (!Directory.Exists(temp_path))
                        Directory.CreateDirectory(temp_path);

                    temp_path = Path.Combine(temp_path, fileName);
                    File.WriteAllBytes(temp_path, bytes);
                }

                var _file = new Java.IO.File(Path.Combine(path, fileName));

                _file.SetReadable(true);
                string mimeType = "*/*";
                string temp_mimeType = mimeType;
                // Lower-casing lets ".PDF" and ".pdf" reach the same case.
                string ext = Path.GetExtension(Path.Combine(path, fileName)).ToLower();

                switch (ext)
                {
                    case ".txt":
                        temp_mimeType = "text/plain";
                        break;
                    case ".doc":
                    case ".docx":
                        temp_mimeType = "application/msword";
                        break;
                    case ".pdf":
                        temp_mimeType = "application/pdf";
                        break;
                    case ".xls":
                    case ".xlsx":
                        temp_mimeType = "application/vnd.ms-excel";
                        break;
                    case ".jpg":
                    case ".jpeg":
                    case ".png":
                        temp_mimeType = "image/jpeg";
                        break;
                    default:
                        temp_mimeType = "*/*";
                        break;
                }

                // The first attempt uses the specific MIME type.
                var intent = GetIntent(_file, temp_mimeType);

                try
                {
                    global::Xamarin.Forms.Forms.Context.StartActivity(intent);
                }
                catch (Android.Content.ActivityNotFoundException)
                {
                    intent = GetIntent(_file, mimeType);

                    global::Xamarin.Forms.Forms.Context.StartActivity(intent);
                }
            }
            catch (Exception e)
            {
                erro = e.Message;
            }

            return erro;
        }

        /// <summary>
        /// GetUriForFile throws if the file is outside the paths configured for that provider
        /// authority.
        /// </summary>
        Intent GetIntent(Java.IO.File file, string application)
        {
            var path = AndroidX.Core.Content.FileProvider.GetUriForFile(Android.App.Application.Context, GetPackageName() + ".fileprovider", file);

            var intent = new Intent(Intent.ActionView);
            intent.SetDataAndType(path, application);
            // GrantReadUriPermission lets the viewer read the content URI. NewTask is required
            // because the activity is started from a non-Activity context.
            intent.SetFlags(ActivityFlags.GrantReadUriPermission
                        | ActivityFlags.ClearWhenTaskReset
                        | ActivityFlags.NewTask);

            return intent;
        }

        public void CopyTextToClipBobard(string text)
        {
            var clipBoard = (ClipboardManager)global::Xamarin.Forms.Forms.Context.GetSystemService(Context.ClipboardService);
            // "text" is only the clip's label; the copied content is the text argument.
            var clip = ClipData.NewPlainText("text", text);
            clipBoard.PrimaryClip = clip;
        }

        public string GetPackageName()
        {
            return Android.App.Application.Context.PackageName;
           
        }

        /// <summary>
        /// Does nothing when the file does not exist. If no app can handle the intent, or starting
        /// fails in any other way, it shows a toast instead of throwing.
        /// </summary>
        public void OpenFile(string filePath)
        {
            Java.IO.File file = new Java.IO.File(filePath);

            if (file.Exists())
            {
                var uri = AndroidX.Core.Content.FileProvider.GetUriForFile(Android.App.Application.Context, GetPackageName() + ".fileprovider", file);

                var intent = new Intent();

                var mimeType = IOUtil.GetMimeType(uri.ToString());

                intent.SetAction(Intent.ActionView);
                intent.SetDataAndType(uri, mimeType);
                // SetFlags replaces any existing flags, so the read grant must be added afterwards
                // with AddFlags.
                intent.SetFlags(ActivityFlags.NewTask);
                intent.AddFlags(ActivityFlags.GrantReadUriPermission);

                try
                {
                    Plugin.CurrentActivity.CrossCurrentActivity.Current.Activity.StartActivity(intent);
                }
                catch (Exception)
                {
                    Android.Widget.Toast.MakeText(Android.App.Application.Context, "Você não possui nenhum aplicativo para visualizar esse documento.", Android.Widget.ToastLength.Long).Show();
                }
            }
        }

        /// <summary>
        /// Returns the same MyDocuments folder that RMSSQLite_Android joins database names onto.
        /// </summary>
        public string GetSQLitePath()
        {
            return System.Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
        }
    }
}
