namespace SyviRia.Dalberio.Views.Page
{
    partial class CarteirinhaDigitalPage
    {
        private global::SyviRia.Dalberio.Views.Page.BaseContentView page;
        private global::Xamarin.Forms.IndicatorView indicatorView;

        private void InitializeComponent()
        {
            global::Xamarin.Forms.Xaml.Extensions.LoadFromXaml(this, typeof(CarteirinhaDigitalPage));
            page = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::SyviRia.Dalberio.Views.Page.BaseContentView>(this, "page");
            indicatorView = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Xamarin.Forms.IndicatorView>(this, "indicatorView");
        }
    }
}
