namespace SyviRia.Dalberio.Views.Page
{
    partial class RootTabPage
    {
        private global::SyviRia.Dalberio.Views.Page.KeyboardOverlapPage menuPage;
        private global::Xamarin.Forms.Grid gridMenu;
        private global::Xamarin.Forms.CarouselView CaroulselView;
        private global::SyviRia.Lib.Xamarin.Forms.View.Controls.SOLRITRAWebview AcademicoWeb;
        private global::Xamarin.Forms.CollectionView CollectionViewMenu;

        private void InitializeComponent()
        {
            global::Xamarin.Forms.Xaml.Extensions.LoadFromXaml(this, typeof(RootTabPage));
            menuPage = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::SyviRia.Dalberio.Views.Page.KeyboardOverlapPage>(this, "menuPage");
            gridMenu = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Xamarin.Forms.Grid>(this, "gridMenu");
            CaroulselView = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Xamarin.Forms.CarouselView>(this, "CaroulselView");
            AcademicoWeb = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::SyviRia.Lib.Xamarin.Forms.View.Controls.SOLRITRAWebview>(this, "AcademicoWeb");
            CollectionViewMenu = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Xamarin.Forms.CollectionView>(this, "CollectionViewMenu");
        }
    }
}
