namespace SyviRia.Dalberio.Views.Page.Financeiro
{
    partial class CarteiraDigitalPage
    {
        private sealed partial class ec
        {
            internal object[] parentValues;
            internal CarteiraDigitalPage root;
        }
    }
}
