/*
 * Checks and requests permission to read media, choosing the Android permissions by OS version. On
 * Android 13 (Tiramisu) and later, it uses the custom ReadMediaPermission or ReadPhotoPermission
 * classes, requesting only when the permission is not already granted. A denial on these versions
 * throws an exception carrying a translated message. On earlier versions, both public methods fall
 * back to the StorageRead permission and report a denial by returning false instead. The media
 * check covers images, video and audio, while the photo check covers images only.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Android.OS;
using SyviRia.Dalberio.Helpers;
using SyviRia.Lib.Xamarin.Localization;
using Xamarin.Essentials;
using static Xamarin.Essentials.Permissions;

namespace SyviRia.Dalberio.Droid.Implementations
{
    public class EduPermissionReadMediaService_Android : IEduPermissionReadMediaService
    {
        /// <summary>
        /// Faz a verificação e requer as permissões apropriadas de acordo com a versão do android.
        /// </summary>
        /// <returns></returns>
        public async Task<bool> CheckAndRequestPermissionMediaAsync()
        {
            // Android 13 is where the granular READ_MEDIA permissions replace storage read for
            // media.
            if (Build.VERSION.SdkInt >= BuildVersionCodes.Tiramisu)
            {
                PermissionStatus status = await Xamarin.Essentials.Permissions.CheckStatusAsync<ReadMediaPermission>();

                // The request, which may prompt the user, is made only when the check did not
                // already return Granted.
                if (status != PermissionStatus.Granted)
                    status = await Xamarin.Essentials.Permissions.RequestAsync<ReadMediaPermission>();

                // This path only ever returns true.
                if (status == PermissionStatus.Granted)
                    return status == PermissionStatus.Granted;

                // A denial surfaces as an exception whose message is the translated text for the
                // key, so callers must catch it rather than test for false.
                if (Build.VERSION.SdkInt >= BuildVersionCodes.Tiramisu)
                    throw new Exception(SOLRITRATranslator.Instance["SEduPermissaoLeituraFotosEVideosEAudios"]);
                else
                    throw new Exception(SOLRITRATranslator.Instance["SEduPermissaoArmazenamentoDoc"]);
            }
            else
                return await CheckAndRequestPermissionsStorage();
        }

        /// <summary>
        /// Faz a verificação e requer as permissões apropriadas de acordo com a versão do android.
        /// </summary>
        /// <returns></returns>
        public async Task<bool> CheckAndRequestPermissionPhotoAsync()
        {
            // The photo check follows the same steps as the media check, but asks only for image
            // access.
            if (Build.VERSION.SdkInt >= BuildVersionCodes.Tiramisu)
            {
                PermissionStatus status = await Xamarin.Essentials.Permissions.CheckStatusAsync<ReadPhotoPermission>();

                if (status != PermissionStatus.Granted)
                    status = await Xamarin.Essentials.Permissions.RequestAsync<ReadPhotoPermission>();

                if (status == PermissionStatus.Granted)
                    return status == PermissionStatus.Granted;

                // A denial throws with the translated photo-and-video text rather than returning
                // false.
                if (Build.VERSION.SdkInt >= BuildVersionCodes.Tiramisu)
                    throw new Exception(SOLRITRATranslator.Instance["SEduPermissaoLeituraFotosEVideos"]);
                else
                    throw new Exception(SOLRITRATranslator.Instance["SEduPermissaoArmazenamentoFotos"]);
            }
            else
                return await CheckAndRequestPermissionsStorage();
        }

        /// <summary>
        /// Faz a verificação e requer as permissões de leitura do StorageRead de acordo com a documentação do google.
        /// Versões anteriores ao android 13
        /// </summary>
        /// <returns></returns>
        private async Task<bool> CheckAndRequestPermissionsStorage()
        {
            // This storage path is used below Android 13 by both public methods.
            PermissionStatus status = await Xamarin.Essentials.Permissions.CheckStatusAsync<Xamarin.Essentials.Permissions.StorageRead>();

            if (status == PermissionStatus.Granted)
                return true;

            // Here a denial yields false, unlike the Android 13 path, which throws.
            return await Xamarin.Essentials.Permissions.RequestAsync<Xamarin.Essentials.Permissions.StorageRead>() == PermissionStatus.Granted;
        }
    }

    /// <summary>
    /// Lists all three READ_MEDIA permissions as runtime permissions, so Xamarin.Essentials checks
    /// and requests them together.
    /// </summary>
    public class ReadMediaPermission : BasePlatformPermission
    {
        /// <summary>
        /// A new array is built on each access of the property.
        /// </summary>
        public override (string androidPermission, bool isRuntime)[] RequiredPermissions =>
            new List<(string androidPermission, bool isRuntime)>
            {
                (global::Android.Manifest.Permission.ReadMediaImages, true),
                (global::Android.Manifest.Permission.ReadMediaVideo, true),
                (global::Android.Manifest.Permission.ReadMediaAudio, true)
            }.ToArray();
    }

    /// <summary>
    /// Asks only for READ_MEDIA_IMAGES, as the narrower photo-only variant.
    /// </summary>
    public class ReadPhotoPermission : BasePlatformPermission
    {
        public override (string androidPermission, bool isRuntime)[] RequiredPermissions =>
            new List<(string androidPermission, bool isRuntime)>
            {
                (global::Android.Manifest.Permission.ReadMediaImages, true)
            }.ToArray();
    }
}
