/*
 * Declares the general view-model contracts: themed colours, side menu, tooltip, login with its
 * logout and password-change variants, category and message selection, banner, message detail,
 * academic web view, app sharing, configuration, about, privacy, personal data and theme picker.
 * Most extend IRMSViewModelBase. IAcademicoViewModel and ICompartilharAppViewModel extend
 * IRMSViewModelBaseMenu instead, while ICommonModel and IBannerViewModel extend nothing.
 * ILogoutViewModel and IChangePasswordViewModel inherit every login member, and
 * IMensagemIndividualViewModel inherits the selection state of ICategoriaViewModel.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using System.Windows.Input;
using SyviRia.Dalberio.Model;
using SyviRia.Dalberio.Model.AzureModel;
using SyviRia.Dalberio.Model.AzureModel.Interface;
using SyviRia.Dalberio.Model.DTO;
using SyviRia.Dalberio.Model.EntityModel.Interface;
using SyviRia.Dalberio.Views.ListData;
using SyviRia.Dalberio.Views.ListData.Interface;
using SyviRia.Lib.Xamarin.Forms.Cross.Interface;
using SyviRia.Lib.Xamarin.Service;
using Xamarin.Forms;

namespace SyviRia.Dalberio.ViewModel.Interface
{
    /// <summary>
    /// Settings and the five colour strings are get-only, so views can bind to these colours but
    /// cannot change them through this contract.
    /// </summary>
    public interface IBaseViewModel : IRMSViewModelBase
    {
        IDalbeRioSettings Settings { get; }
        string MenuTextColor { get; }
        string MenuBackGroundColor { get; }
        string PageBackgroundColor { get; }
        string TextColorPrimary { get; }
        string DividerBottomColor { get; }
    }

    /// <summary>
    /// View model de uma página com a cor do menu.
    /// </summary>
    public interface IMainViewModel : IRMSViewModelBase
    {
        /// <summary>
        /// Has the same name and type as IBaseViewModel.MenuBackGroundColor, so a class
        /// implementing both interfaces can satisfy both with one public property.
        /// </summary>
        string MenuBackGroundColor { get; }
    }

    /// <summary>
    /// Marca os view models de pesquisa de notificações.
    /// </summary>
    public interface ICommonModel
    {
    }

    public interface IMenuPageViewModel : IRMSViewModelBase
    {
        IUsuario Usuario { get; set; }
        /// <summary>
        /// A List, not an ObservableCollection, so adding or removing dependents raises no
        /// collection change for bound views.
        /// </summary>
        List<IUsuario> Dependentes { get; set; }
        IMenuLateralListData Menu { get; set; }
        DalbeRioListItem SelectedMenu { get; set; }
        bool IsPresented { get; set; }
        bool IsGpsRegistered { get; set; }
    }

    public interface ITooltipViewModel : IRMSViewModelBase
    {
        string TextoTooltip { get; set; }
    }

    public interface ILoginViewModel : IRMSViewModelBase
    {
        SocialLoginDTO UsuarioLogin { get; set; }
        bool ShowInvalidPasswordMessage { get; set; }
        string GUID { get; }
        ICommand LoginCommand { get; }

        /// <summary>Usuário logado (com a senha e o token) para as chamadas de serviço; null se não há login.</summary>
        SocialLoginDTO GetUsuarioLogadoDTO();

        /// <summary>Refaz o login do usuário no servidor (sessão expirada).</summary>
        Task<SOLRITRAWebServiceListReturn<SocialLoginDTO>> LoginAutomatico(SocialLoginDTO usuario);

        /// <summary>Passa a usar a instituição <paramref name="id"/> em <paramref name="url"/> com o tema dado.</summary>
        bool SetThemeAppCurrent(AppTheme app, string url, string id);
    }

    /// <summary>
    /// Extends ILoginViewModel, so any logout implementation must also supply LoginCommand,
    /// GetUsuarioLogadoDTO, LoginAutomatico and SetThemeAppCurrent.
    /// </summary>
    public interface ILogoutViewModel : ILoginViewModel
    {
        string LogoutMessage { get; set; }
        Task Logout();
    }

    /// <summary>
    /// The new password and its confirmation are separate strings, and this contract does not
    /// require them to match.
    /// </summary>
    public interface IChangePasswordViewModel : ILoginViewModel
    {
        string NovaSenha { get; set; }
        string NovaSenhaConfirmacao { get; set; }
    }

    public interface ICategoriaViewModel : IRMSViewModelBase
    {
        ICategoria Categoria { get; set; }
        bool IsSelected { get; set; }
        /// <summary>
        /// Uses a Xamarin.Forms Color, while the other colour members in this file are strings.
        /// </summary>
        Color SelectedColor { get; set; }
    }

    public interface IMensagemIndividualViewModel : ICategoriaViewModel
    {
        IMensagemIndividual Mensagem { get; set; }
        string OpcaoSelecionada { get; set; }
        bool MensagemLida { get; set; }
        bool IsMultipleSelect { get; set; }
        bool IsHeader { get; set; }
        bool HeaderVisible { get; set; }
    }

    /// <summary>
    /// Extends no base contract, so a banner exposes only its DTO and its tap command.
    /// </summary>
    public interface IBannerViewModel
    {
        BannerDTO Banner { get; set; }
        ICommand BannerTapCommand { get; }
    }

    public interface IMessageViewModel : IRMSViewModelBase
    {
        IMensagemIndividualViewModel MsgIndividual { get; set; }
        IImagemMensagem Imagem { get; set; }
        ICommand GalleryCellCommand { get; }
        ICommand WebViewMessageNavigatedCommand { get; }
        ICommand WebViewMessageNavigatingCommand { get; }
        bool FromPush { get; set; }
    }

    public interface IAcademicoViewModel : IRMSViewModelBaseMenu
    {
        WebViewSource Html { get; set; }
        bool CanGoBack { get; set; }
        string AcaoEducaMobile { get; set; }
        /// <summary>
        /// Exposes the concrete Command type rather than ICommand, so implementations are tied to
        /// Xamarin.Forms commands.
        /// </summary>
        Command WebViewAcademicoNavigatedCommand { get; }
        Command WebViewAcademicoNavigatingCommand { get; }
    }

    public interface ICompartilharAppViewModel : IRMSViewModelBaseMenu
    {
        /// <summary>
        /// Unlike the get-only commands elsewhere, these have setters, so a caller can replace them
        /// after construction.
        /// </summary>
        ICommand ResetCacheAppCommand { get; set; }
        ICommand CompartilharAppCommand { get; set; }
        ICommand SelecionarTemplateCommand { get; set; }
        ICommand ApagarNotificacoesCommand { get; set; }
    }

    public interface IConfigViewModel : IRMSViewModelBase
    {
        IConfig ConfigSettings { get; set; }
        string Host { get; set; }
        string GUID { get; set; }
        Task ChangeContext(string url, string guid, int horaInicioExecucao, int intervaloExecucao);
        bool RestoreConfigAndThemeAppDefault();
    }

    public interface IAboutViewModel : IRMSViewModelBase
    {
        string VersionAPP { get; set; }
    }

    public interface IPrivacyViewModel : IRMSViewModelBase
    {
    }

    public interface IMeusDadosVIewModel : IRMSViewModelBase
    {
        /// <summary>
        /// Uses the IDalbeRioListItem interface, whereas IMenuPageViewModel.SelectedMenu uses the
        /// concrete DalbeRioListItem.
        /// </summary>
        IDalbeRioListItem SelectedMenu { get; set; }
        IMeusDadosListData MenuList { get; set; }
    }

    public interface ITemaAppViewModel : IRMSViewModelBase
    {
        ICommand ItemSelecionadoCommand { get; }
        ICommand AplicarCommand { get; }
        ICommand ExcluirCommand { get; }
        ICommand CancelarCommand { get; }
    }
}
