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
        private static readonly Lazy<SOLRITRAAppSettings> _appSettings = new Lazy<SOLRITRAAppSettings>(() =>
            new SOLRITRAAppSettings(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "SOLRITRASettings.json")));

        protected static SOLRITRAAppSettings AppSettings => _appSettings.Value;

        public SOLRITRAOAuthUser FacebookUser
        {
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
