namespace SyviRia.Dalberio.Views.Page
{
    partial class CheckInAulaPage
    {
        private global::SyviRia.Lib.Xamarin.Forms.View.Controls.SOLRITRAWebViewPermission webView;

        private void InitializeComponent()
        {
            global::Xamarin.Forms.Xaml.Extensions.LoadFromXaml(this, typeof(CheckInAulaPage));
            webView = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::SyviRia.Lib.Xamarin.Forms.View.Controls.SOLRITRAWebViewPermission>(this, "webView");
        }
    }
}
