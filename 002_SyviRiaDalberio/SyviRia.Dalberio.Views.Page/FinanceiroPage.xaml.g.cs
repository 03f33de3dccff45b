namespace SyviRia.Dalberio.Views.Page
{
    partial class FinanceiroPage
    {
        private global::SyviRia.Dalberio.Views.Page.BaseContentView viewExtratoFinanceiro;
        private global::Xamarin.Forms.ContentView viewProximoVencimento;
        private global::Xamarin.Forms.ListView lvBoletosVencidos;
        private global::Xamarin.Forms.ListView lvBoletosPagos;
        private global::Xamarin.Forms.ListView lvBoletosAVencer;

        private void InitializeComponent()
        {
            global::Xamarin.Forms.Xaml.Extensions.LoadFromXaml(this, typeof(FinanceiroPage));
            viewExtratoFinanceiro = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::SyviRia.Dalberio.Views.Page.BaseContentView>(this, "viewExtratoFinanceiro");
            viewProximoVencimento = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Xamarin.Forms.ContentView>(this, "viewProximoVencimento");
            lvBoletosVencidos = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Xamarin.Forms.ListView>(this, "lvBoletosVencidos");
            lvBoletosPagos = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Xamarin.Forms.ListView>(this, "lvBoletosPagos");
            lvBoletosAVencer = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Xamarin.Forms.ListView>(this, "lvBoletosAVencer");

            viewProximoVencimento.Content = (global::Xamarin.Forms.View)LoadProximoVencimentoTemplate();
            lvBoletosVencidos.ItemTemplate = CreateBoletosVencidosTemplate();
            lvBoletosAVencer.ItemTemplate = new global::Xamarin.Forms.DataTemplate(new BoletoAVencerCellLoader { parentValues = new object[] { this } }.LoadDataTemplate);
            lvBoletosPagos.ItemTemplate = new global::Xamarin.Forms.DataTemplate(CriarItemCellBoletosPagos);
        }

        private sealed partial class BoletoAVencerCellLoader
        {
            internal object[] parentValues;
        }
    }
}
