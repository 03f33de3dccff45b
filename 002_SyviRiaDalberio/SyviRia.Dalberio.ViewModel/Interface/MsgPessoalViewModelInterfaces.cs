/*
 * Declares the contracts for the personal message screens: the conversation, the user filter, two
 * empty filter markers and the attachment image preview. The conversation contract combines
 * bindable state (item list, new message, visibility flags), view commands, the PositionLstItens
 * event and an async method that inserts a notification into the conversation. EduMsgAnexoDTO is
 * used both in AttachmentConversa and in the preview's ImagesSource, so attachments can move
 * between the two without conversion.
 */
using SyviRia.Dalberio.Model.DTO;
using SyviRia.Dalberio.ViewModel.Item;
using SyviRia.Dalberio.ViewModel.Item.Interface;
using SyviRia.Lib.Xamarin.Forms.Cross.Interface;
using SyviRia.Lib.Xamarin.Service;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using System.Windows.Input;

namespace SyviRia.Dalberio.ViewModel.Interface
{
    public interface IMsgPessoalConversaViewModel : IRMSViewModelBase
    {
        ObservableCollection<IMsgPessoalConversaItem> LstItens { get; set; }
        IMsgPessoalConversaItem Item { get; set; }
        bool IsLoadingMsgPessoal { get; set; }
        string CodUsrConversa { get; set; }
        string NomeUsrConversa { get; set; }
        byte[] ImagemUsrConversa { get; set; }
        string NovaMensagem { get; set; }
        bool LoadMoreExecuting { get; set; }
        bool Excluding { get; set; }
        bool IsEnviarMensagem { get; set; }
        bool BottomBarVisible { get; set; }
        /// <summary>
        /// Get-only, unlike the flags around it, so a binding can read it but cannot assign it
        /// through this contract.
        /// </summary>
        bool IsItemSelected { get; }
        ObservableCollection<IMsgPessoalDestinatarioItem> LstDestinatarios { get; set; }
        string Assunto { get; set; }
        bool IsNovoComunicado { get; set; }
        bool HeaderBarVisible { get; set; }
        bool PermiteComunicadoMesmoAssunto { get; set; }
        bool IsNovoComunicadoMesmoAssunto { get; set; }
        bool IsCopiarConversa { get; set; }
        string AssuntoParaNovoComunicado { get; set; }
        List<EduMsgAnexoDTO> AttachmentConversa { get; set; }
        string MenuBackGroundColorCheck { get; }
        MsgPessoalParametrosAtendimentoDTO ParametrosAtendimento { get; set; }

        ICommand CopiarConversaCommand { get; }
        ICommand CancelarCommand { get; }
        ICommand ExcluirCommand { get; }
        ICommand EnviarMensagemCommand { get; }
        ICommand RefreshCommand { get; }
        ICommand DestinatarioCommand { get; }
        ICommand NovoComunicadoCommand { get; }
        ICommand AttachmentConversaCommand { get; }
        ICommand CameraConversaCommand { get; }
        ICommand DownloadFilesCommand { get; }
        ICommand FileClickedCommand { get; }

        /// <summary>
        /// Uses the plain EventHandler signature, so subscribers get any detail beyond sender and
        /// EventArgs from the view model's own properties.
        /// </summary>
        event EventHandler PositionLstItens;

        void LongClickedItem(IMsgPessoalConversaItem item);
        bool IsPermissionMsgPessoalAttachment();
        Task InsertConversaViaNotificationAsync(NotificationMsgPessoalDTO notificationMsgPessoal);

        string TextColorPrimary { get; }
        string DividerBottomColor { get; }
        string PageBackgroundColor { get; }
        string MenuBackGroundColor { get; }
    }

    public interface IMsgPessoalFiltroUsuarioViewModel : IRMSViewModelBase
    {
        bool IsVisibleCheckedAluno { get; set; }
        bool IsVisibleCheckedPais { get; set; }
        bool IsVisibleCheckedRespAcad { get; set; }
        bool IsVisibleCheckedRespFin { get; set; }
        string AssuntoComunicadoEnviado { get; set; }
        ICommand CheckedAlunoCommand { get; }
        ICommand CheckedPaiCommand { get; }
        ICommand CheckedMaeCommand { get; }
        ICommand CheckedRespAcademicoCommand { get; }
        ICommand CheckedRespFinanceiroCommand { get; }
        void LoadChild(IMsgPessoalFiltroUsuarioItem item);
        /// <summary>
        /// The result is wrapped twice, an EduApiReturnType inside the web service return, so
        /// callers unwrap both layers to reach TurmaDisciplinaSQLiteDTO.
        /// </summary>
        Task<SOLRITRAWebServiceReturn<EduApiReturnType<TurmaDisciplinaSQLiteDTO>>> GetTurmaDisciplinaSQLite();
    }

    public interface IMsgPessoalFiltroProfessorViewModel : IRMSViewModelBase
    {
    }

    public interface IMsgPessoalFiltroSalaAtendimentoViewModel : IRMSViewModelBase
    {
    }

    public interface IAttachmentImagePreviewViewModel : IRMSViewModelBase
    {
        ObservableCollection<EduMsgAnexoDTO> ImagesSource { get; set; }
        bool FromPreviewDownloaded { get; set; }
        /// <summary>
        /// Takes one EduMsgAnexoDTO, the type held in ImagesSource, so attachments can be added one
        /// by one instead of replacing the collection.
        /// </summary>
        void AddItemsToSource(EduMsgAnexoDTO anexo);
    }
}
