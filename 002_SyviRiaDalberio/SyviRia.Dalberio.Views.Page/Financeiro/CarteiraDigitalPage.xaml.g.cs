namespace SyviRia.Dalberio.Views.Page.Financeiro
{
    partial class CarteiraDigitalPage
    {
        private sealed partial class CartaoTemplateLoader
        {
            internal object[] parentValues;
            internal CarteiraDigitalPage root;
        }
    }
}
