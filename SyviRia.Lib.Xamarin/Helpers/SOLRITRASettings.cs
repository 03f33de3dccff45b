/*
 * Exposes typed application settings stored in one SOLRITRAAppSettings file named
 * SOLRITRASettings.json, inside the local application-data folder, which is created if it is
 * missing. Every getter and setter goes straight to that store. A set is therefore on disk as soon
 * as it returns, and no load step is needed before a get.
 */
using SyviRia.Lib.Xamarin.Model;
using System;
using System.IO;

namespace SyviRia.Lib.Xamarin.Helpers
{
    /// <summary>
    /// Base das configurações da aplicação, guardadas em <see cref="AppSettings"/>.
    /// </summary>
    public class SOLRITRASettings : IRMSSettings
    {
        private static SOLRITRAAppSettings _appSettings;

        /// <summary>O arquivo de configurações na pasta de dados da aplicação.</summary>
        protected static SOLRITRAAppSettings AppSettings
        {
            get
            {
                // The path is worked out on every access, and the store is rebuilt only when the
                // path differs, which also reloads the file from disk.
                string path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create), "SOLRITRASettings.json");
                if (_appSettings?.FilePath != path)
                    _appSettings = new SOLRITRAAppSettings(path);
                return _appSettings;
            }
        }

        public SOLRITRAOAuthUser FacebookUser
        {
            // Reads as null when nothing was stored; setting null removes the key.
            get => AppSettings.GetValueOrDefault<SOLRITRAOAuthUser>("FacebookUser_Key", null);
            set => AppSettings.AddOrUpdateValue("FacebookUser_Key", value);
        }

        public SOLRITRAOAuthUser GoogleUser
        {
            get => AppSettings.GetValueOrDefault<SOLRITRAOAuthUser>("GoogleUser_Key", null);
            set => AppSettings.AddOrUpdateValue("GoogleUser_Key", value);
        }

        public bool RefreshViewModelOnRootPage
        {
            get => AppSettings.GetValueOrDefault("RefreshViewModelOnRootPage_Key", false);
            set => AppSettings.AddOrUpdateValue("RefreshViewModelOnRootPage_Key", value);
        }

        public virtual void Clear()
        {
            AppSettings.Clear();
        }
    }
}
