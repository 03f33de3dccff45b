/*
 * Contract for a real-time hub session. Init receives the URL and user, and Connect takes no
 * arguments, so those are the only connection inputs the contract carries. JoinRoom, SendGroup and
 * ConfirmMessageReceived address a group by alias and group name. Disconnect is synchronous,
 * Connected exposes the state, and incoming traffic arrives through settable Action properties.
 */
using SyviRia.Dalberio.Model.DTO;
using System;
using System.Net.Http;
using System.Threading.Tasks;

namespace SyviRia.Dalberio.Service.Interface
{
    public interface IMensagensPessoaisHubAtendimentoService : IServiceBaseREST
    {
        Task Init(string url, SocialLoginDTO usuario);
        Task Connect();
        Task JoinRoom(SocialLoginDTO usuario, string alias, string groupName);
        Task SendGroup(SocialLoginDTO usuario, string alias, string groupName, string name, MsgPessoalMensagemHubAtendimentoDTO message);
        Task ConfirmMessageReceived(SocialLoginDTO usuario, string alias, string groupName, string roomInternalId, string userCode, System.Collections.Generic.IEnumerable<MsgPessoalMensagemUsuarioSalaAtendimentoDTO> mensagemUsuarioSalaAtendimentoDTO);
        void Disconnect();
        Boolean Connected { get; }
        /// <summary>
        /// The callbacks are plain Action properties rather than events, so consumers assign
        /// delegates directly. ConfirmMessageReceivedToUser delivers two strings with the confirmed
        /// message list.
        /// </summary>
        Action<MsgPessoalMensagemHubAtendimentoDTO> AddMessage { get; set; }
        Action<string> AddMessageError { get; set; }
        Action<string> AddMessageOnConnected { get; set; }
        Action<string, string, System.Collections.Generic.IEnumerable<MsgPessoalMensagemUsuarioSalaAtendimentoDTO>> ConfirmMessageReceivedToUser { get; set; }
    }
}
