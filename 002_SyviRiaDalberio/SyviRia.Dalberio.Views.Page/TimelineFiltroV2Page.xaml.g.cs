namespace SyviRia.Dalberio.Views.Page
{
    partial class TimelineFiltroV2Page
    {
        private global::Xamarin.Forms.ContentPage page;
        private global::Xamarin.Forms.Grid grid;
        private global::Xamarin.Forms.StackLayout slMensagens;
        private global::SyviRia.Lib.Xamarin.Forms.View.Controls.SOLRITRABaseLabel lbMensagens;
        private global::Xamarin.Forms.BoxView bvMensagens;
        private global::Xamarin.Forms.ScrollView svMensagens;
        private global::Xamarin.Forms.StackLayout slPeriodos;
        private global::SyviRia.Lib.Xamarin.Forms.View.Controls.SOLRITRABaseLabel lbPeriodos;
        private global::Xamarin.Forms.BoxView bvPeriodos;
        private global::Xamarin.Forms.ScrollView svPeriodos;
        private global::Xamarin.Forms.StackLayout slCategorias;
        private global::SyviRia.Lib.Xamarin.Forms.View.Controls.SOLRITRABaseLabel lbCategorias;
        private global::Xamarin.Forms.BoxView bvCategorias;
        private global::Xamarin.Forms.StackLayout slDataInicioFim;
        private global::Xamarin.Forms.DatePicker dpInicio;
        private global::Xamarin.Forms.DatePicker dpFim;
        private global::Xamarin.Forms.ListView lvCategorias;
        private global::Xamarin.Forms.StackLayout slBotoes;
        private global::SyviRia.Lib.Xamarin.Forms.View.Controls.SOLRITRAButton btLimpar;
        private global::SyviRia.Lib.Xamarin.Forms.View.Controls.SOLRITRAButton btAplicar;

        private sealed partial class GrupoPeriodoTemplateLoader
        {
            internal object[] parentValues;
        }
    }
}
