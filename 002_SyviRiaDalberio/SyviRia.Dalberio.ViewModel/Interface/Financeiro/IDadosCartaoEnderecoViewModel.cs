/*
 * Defines the bindable state of an address and contact form. It holds a DadosCartaoDTO, string
 * fields for address parts, Telefone, Cpf and Email, a typed PaymentStateDto selection and a
 * SalvarCartao flag. Mask strings and Xamarin.Forms Keyboard settings cover some of those inputs.
 * Two awaitable operations, SetaMascaraTelefoneParametrosRH and GetCep, extend the
 * IRMSViewModelBase contract.
 */
using SyviRia.Dalberio.Model.DTO;
using SyviRia.Dalberio.Model.DTO.Financeiro;
using SyviRia.Dalberio.Model.Enums;
using SyviRia.Lib.Xamarin.Forms.Cross.Interface;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;
using SyviRia.Lib.Xamarin.Model;
using SyviRia.Dalberio.Service.Financeiro;
using SyviRia.Dalberio.Views.Page.Financeiro;
using Acr.UserDialogs;
using Xamarin.Essentials;

namespace SyviRia.Dalberio.ViewModel.Interface.Financeiro
{
    public interface IDadosCartaoEnderecoViewModel : IRMSViewModelBase
    {
        DadosCartaoDTO DadosCartao { get; set; }
        string Cep { get; set; }
        string Endereco { get; set; }
        string Numero { get; set; }
        string Complemento { get; set; }
        string Bairro { get; set; }
        string Cidade { get; set; }
        string Estado { get; set; }
        /// <summary>
        /// Typed counterpart to the Estado string above; nothing in the contract ties the two
        /// together, so an implementation that binds both must keep them consistent.
        /// </summary>
        PaymentStateDto EstadoSelecionado { get; set; }
        string Telefone { get; set; }
        string Cpf { get; set; }
        string Email { get; set; }
        bool SalvarCartao { get; set; }
        /// <summary>
        /// Cep and Cpf each get one mask string and one Keyboard, while Telefone gets two mask
        /// strings and no Keyboard property.
        /// </summary>
        string MascaraTelefone { get; set; }
        string MascaraTelefoneParametrosRH { get; set; }
        string MascaraCep { get; set; }
        Keyboard KeyBoardCep { get; set; }
        string MascaraCpf { get; set; }
        Keyboard KeyBoardCpf { get; set; }

        /// <summary>
        /// Returns a Task, so await it before reading any mask property it may change.
        /// </summary>
        Task SetaMascaraTelefoneParametrosRH();

        Task GetCep();
    }
}
