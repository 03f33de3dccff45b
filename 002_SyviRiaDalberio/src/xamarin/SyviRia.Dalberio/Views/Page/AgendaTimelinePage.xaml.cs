/*
 * Defines a timeline view whose only behavior is building its visual tree from the paired XAML
 * markup, which the XamlCompilation attribute compiles at build time instead of parsing it at
 * runtime.
 */
using SyviRia.Dalberio.AzureService;
using SyviRia.Dalberio.Business;
using SyviRia.Dalberio.Common;
using SyviRia.Dalberio.Data;
using SyviRia.Dalberio.ExchangeSyncService.Interface;
using SyviRia.Dalberio.Model;
using SyviRia.Dalberio.Service.Interface;
using SyviRia.Dalberio.Views.Binding;
using SyviRia.Dalberio.Views.Binding.Event;
using SyviRia.Dalberio.Views.Constant;
using SyviRia.Dalberio.Views.Page.Interface;
using SyviRia.Dalberio.Views.Page.Resource;
using SyviRia.Lib.Xamarin.Common;
using SyviRia.Lib.Xamarin.Common.Manager.Cache;
using SyviRia.Lib.Xamarin.Common.System;
using SyviRia.Lib.Xamarin.Data.Enum;
using SyviRia.Lib.Xamarin.Forms.Cross.Interface;
using SyviRia.Lib.Xamarin.Forms.Cross.Page.Content;
using SyviRia.Lib.Xamarin.Forms.Cross.Utility;
using SyviRia.Lib.Xamarin.Localization.Framework;
using SyviRia.Lib.Xamarin.Service;
using SyviRia.Lib.Xamarin.Model;
using System;
using SyviRia.Dalberio.Views.Page.Modal;
using Acr.UserDialogs;
using Plugin.Geolocator;
using Plugin.Geolocator.Abstractions;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using FormVersionProviderFactory = SyviRia.Dalberio.Common.Api.Version.FormVersionProviderFactory;

namespace SyviRia.Dalberio.Views.Page
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AgendaTimelinePage : ContentView, IAgendaTimelinePage, IRMSPage
    {
        /// <summary>
        /// Takes no arguments, so the view can be created without supplying any dependencies, and
        /// all of its content comes from the XAML.
        /// </summary>
        public AgendaTimelinePage()
        {
            // Generated from the paired XAML file, this creates the declared child elements and
            // assigns any named fields, so code that touches those elements must run after this
            // call.
            InitializeComponent();
        }
    }
}
