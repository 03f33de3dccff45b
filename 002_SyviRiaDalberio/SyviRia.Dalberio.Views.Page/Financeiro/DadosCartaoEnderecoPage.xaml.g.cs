namespace SyviRia.Dalberio.Views.Page.Financeiro
{
    partial class DadosCartaoEnderecoPage
    {
        private global::Xamarin.Forms.Picker pckPaises;
        private global::Xamarin.Forms.Entry entryCep;
        private global::Xamarin.Forms.Entry entryEndereco;
        private global::Xamarin.Forms.Entry entryNumero;
        private global::Xamarin.Forms.Entry entryComplemento;
        private global::Xamarin.Forms.Entry entryBairro;
        private global::Xamarin.Forms.Entry entryCidade;
        private global::Xamarin.Forms.Entry entryEstado;
        private global::Xamarin.Forms.Picker pckEstados;
        private global::Xamarin.Forms.Entry entryCpf;
        private global::Xamarin.Forms.Entry entryTelefone;
        private global::Xamarin.Forms.Entry entryEmail;

        private void InitializeComponent()
        {
            global::Xamarin.Forms.Xaml.Extensions.LoadFromXaml(this, typeof(DadosCartaoEnderecoPage));
            pckPaises = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Xamarin.Forms.Picker>(this, "pckPaises");
            entryCep = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Xamarin.Forms.Entry>(this, "entryCep");
            entryEndereco = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Xamarin.Forms.Entry>(this, "entryEndereco");
            entryNumero = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Xamarin.Forms.Entry>(this, "entryNumero");
            entryComplemento = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Xamarin.Forms.Entry>(this, "entryComplemento");
            entryBairro = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Xamarin.Forms.Entry>(this, "entryBairro");
            entryCidade = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Xamarin.Forms.Entry>(this, "entryCidade");
            entryEstado = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Xamarin.Forms.Entry>(this, "entryEstado");
            pckEstados = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Xamarin.Forms.Picker>(this, "pckEstados");
            entryCpf = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Xamarin.Forms.Entry>(this, "entryCpf");
            entryTelefone = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Xamarin.Forms.Entry>(this, "entryTelefone");
            entryEmail = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Xamarin.Forms.Entry>(this, "entryEmail");
        }
    }
}
