/*
 * Exposes a DadosCartaoDTO, two card strings, a CpfCnpj string, a nullable CardFlag, an int
 * DigitalWalletCode and a TextoTipoCartao label, all settable.
 */
using SyviRia.Dalberio.Views.Page.Financeiro;
using SyviRia.Lib.Xamarin.Forms.Cross.Interface;
using Xamarin.Forms;

namespace SyviRia.Dalberio.ViewModel.Interface.Financeiro
{
    public interface IGerenciarCarteiraDadosCartaoViewModel : IRMSViewModelBase
    {
        DadosCartaoDTO DadosCartao { get; set; }
        string Nome { get; set; }
        string NumeroCartao { get; set; }
        string CpfCnpj { get; set; }
        /// <summary>
        /// Nullable, so this field can hold no value at all, unlike DigitalWalletCode, which is a
        /// plain int.
        /// </summary>
        int? CardFlag { get; set; }
        int DigitalWalletCode { get; set; }
        string TextoTipoCartao { get; set; }
    }
}
