/*
 * Keeps one WebSocket connection to the service-room hub and speaks the SignalR JSON protocol by
 * hand: a handshake, invocation messages of type 1 and pings of type 6, each ending with the
 * record separator. Init only computes the ws/wss address, stores the token and clears the
 * callbacks, so callers assign the callbacks after Init and call Connect before any hub method.
 * Connect starts two background loops, one reading and dispatching frames and one sending pings,
 * both stopped by the cancellation token that Disconnect cancels. Incoming events and errors reach
 * the callbacks on the UI thread, while sends are serialized by a one-slot semaphore.
 */
using Newtonsoft.Json.Linq;
using SyviRia.Dalberio.Model.DTO;
using SyviRia.Dalberio.Service.Interface;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.WebSockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace SyviRia.Dalberio.Service
{
    /// <summary>
    /// Hub em tempo real da sala de atendimento ({UrlEducaMobile}hubs/serviceroom): protocolo JSON do SignalR sobre WebSocket.
    /// </summary>
    public class MensagensPessoaisHubAtendimentoService : ServiceBaseREST, IMensagensPessoaisHubAtendimentoService
    {
        /// <summary>
        /// Record separator that ends every SignalR JSON message; Enviar appends it and Receber
        /// splits on it.
        /// </summary>
        private const char SEPARADOR = '\u001e';
        private const int INTERVALO_PING_SEGUNDOS = 15;

        /// <summary>
        /// Allows one SendAsync at a time, since ClientWebSocket does not allow concurrent sends
        /// and the ping loop runs alongside hub calls.
        /// </summary>
        private readonly SemaphoreSlim _envio = new SemaphoreSlim(1, 1);
        private ClientWebSocket _socket;
        private CancellationTokenSource _cancelamento;
        private Uri _endereco;
        private string _token;

        public Action<MsgPessoalMensagemHubAtendimentoDTO> AddMessage { get; set; }
        public Action<string> AddMessageError { get; set; }
        public Action<string> AddMessageOnConnected { get; set; }
        public Action<string, string, IEnumerable<MsgPessoalMensagemUsuarioSalaAtendimentoDTO>> ConfirmMessageReceivedToUser { get; set; }

        /// <summary>
        /// True only while the current socket is open; after Disconnect the socket is null and this
        /// is false.
        /// </summary>
        public bool Connected => _socket != null && _socket.State == WebSocketState.Open;

        public Task Init(string url, SocialLoginDTO usuario)
        {
            // Drops any previous connection and resets all four callbacks so handlers from an
            // earlier room don't fire; they must be assigned after Init.
            Disconnect();
            AddMessage = null;
            AddMessageError = null;
            AddMessageOnConnected = null;
            ConfirmMessageReceivedToUser = null;

            _token = usuario?.TokenJwt?.access_token;
            // The trailing slash is trimmed and re-added so the relative path is appended rather
            // than replacing the last segment: both ".../mobile" and ".../mobile/" give
            // ".../mobile/hubs/serviceroom".
            var endereco = new UriBuilder(new Uri(new Uri(url.TrimEnd('/') + "/"), "hubs/serviceroom"));
            // https becomes wss; any other scheme, http included, becomes ws.
            endereco.Scheme = endereco.Scheme == Uri.UriSchemeHttps ? "wss" : "ws";
            // The token also goes in the query as access_token, replacing any query in url; a
            // missing token gives an empty value.
            endereco.Query = "access_token=" + Uri.EscapeDataString(_token ?? string.Empty);
            _endereco = endereco.Uri;
            return Task.CompletedTask;
        }

        public async Task Connect()
        {
            // Tears down any earlier socket and loops first, so two connections never share the
            // fields.
            Disconnect();
            _socket = new ClientWebSocket();
            if (!string.IsNullOrEmpty(_token))
                _socket.Options.SetRequestHeader("Authorization", "Bearer " + _token);
            _cancelamento = new CancellationTokenSource();

            // If connecting or the handshake throws, the exception reaches the caller and no loops
            // are started.
            await _socket.ConnectAsync(_endereco, _cancelamento.Token);
            // Handshake that must be the first message, before any invocation.
            await Enviar(new JObject { { "protocol", "json" }, { "version", 1 } });

            // The loops get the socket and token captured now rather than the fields, so after a
            // reconnect the old loops keep watching their own socket and cancelled token.
            var socket = _socket;
            var cancelamento = _cancelamento.Token;
            // Fire-and-forget: errors from both loops are handled inside them, not awaited here.
            _ = Task.Run(() => Receber(socket, cancelamento));
            _ = Task.Run(() => ManterConexao(cancelamento));
        }

        public Task JoinRoom(SocialLoginDTO usuario, string alias, string groupName)
        {
            return Invocar("JoinRoom", alias, groupName);
        }

        public Task SendGroup(SocialLoginDTO usuario, string alias, string groupName, string name, MsgPessoalMensagemHubAtendimentoDTO message)
        {
            return Invocar("SendGroup", alias, groupName, name, JToken.FromObject(message));
        }

        public Task ConfirmMessageReceived(SocialLoginDTO usuario, string alias, string groupName, string roomInternalId, string userCode, IEnumerable<MsgPessoalMensagemUsuarioSalaAtendimentoDTO> mensagemUsuarioSalaAtendimentoDTO)
        {
            // The sequence is turned into a list before conversion so it is enumerated only once.
            return Invocar("ConfirmMessageReceived", alias, groupName, roomInternalId, userCode, JToken.FromObject(mensagemUsuarioSalaAtendimentoDTO.ToList()));
        }

        public void Disconnect()
        {
            // Cancels first so both loops stop, then Abort closes the socket without the close
            // handshake.
            _cancelamento?.Cancel();
            _socket?.Abort();
            _socket?.Dispose();
            _socket = null;
            _cancelamento = null;
        }

        private Task Invocar(string metodo, params JToken[] argumentos)
        {
            // Calling a hub method before Connect, or after the socket closed, throws with the
            // no-internet text instead of sending.
            if (!Connected)
                throw new InvalidOperationException(Lib.Xamarin.Localization.SOLRITRATranslator.Instance["SEduSemAcessoInternet"]);

            // The invocation carries no invocationId, so the server sends no completion and the
            // returned task ends once the frame is written.
            return Enviar(new JObject { { "type", 1 }, { "target", metodo }, { "arguments", new JArray(argumentos) } });
        }

        private async Task Enviar(JObject mensagem)
        {
            // Compact JSON plus the separator, e.g. {"type":6} followed by the separator byte.
            var bytes = Encoding.UTF8.GetBytes(mensagem.ToString(Newtonsoft.Json.Formatting.None) + SEPARADOR);
            await _envio.WaitAsync();
            try
            {
                // Always one whole text frame, sent with no cancellation token.
                await _socket.SendAsync(new ArraySegment<byte>(bytes), WebSocketMessageType.Text, true, CancellationToken.None);
            }
            finally
            {
                _envio.Release();
            }
        }

        /// <summary>
        /// Ping periódico para o servidor manter a conexão.
        /// </summary>
        private async Task ManterConexao(CancellationToken cancelamento)
        {
            try
            {
                while (!cancelamento.IsCancellationRequested)
                {
                    // Waits first, so the first ping leaves 15 s after Connect; cancellation
                    // during the wait throws and ends the loop through the catch.
                    await Task.Delay(TimeSpan.FromSeconds(INTERVALO_PING_SEGUNDOS), cancelamento);
                    // While the socket is not open the ping is skipped, but the loop keeps running
                    // until cancelled.
                    if (Connected)
                        await Enviar(new JObject { { "type", 6 } });
                }
            }
            catch (Exception)
            {
                // Conexão encerrada.
            }
        }

        private async Task Receber(ClientWebSocket socket, CancellationToken cancelamento)
        {
            // A WebSocket message may arrive in several chunks of up to 8192 bytes; the
            // MemoryStream joins them into one message.
            var buffer = new byte[8192];
            var pendente = new StringBuilder();
            try
            {
                while (socket.State == WebSocketState.Open && !cancelamento.IsCancellationRequested)
                {
                    using (var mensagem = new MemoryStream())
                    {
                        WebSocketReceiveResult resultado;
                        do
                        {
                            resultado = await socket.ReceiveAsync(new ArraySegment<byte>(buffer), cancelamento);
                            mensagem.Write(buffer, 0, resultado.Count);
                        }
                        while (!resultado.EndOfMessage);

                        // A close frame ends the loop quietly, with no error callback.
                        if (resultado.MessageType == WebSocketMessageType.Close)
                            return;

                        // Bytes are decoded per whole message; text not yet ended by a separator
                        // carries over in pendente to the next message.
                        pendente.Append(Encoding.UTF8.GetString(mensagem.ToArray()));
                    }

                    var texto = pendente.ToString();
                    // Worked case: text A, separator, B, separator, C puts fim at the second
                    // separator; C stays pending while A and B are handled.
                    var fim = texto.LastIndexOf(SEPARADOR);
                    if (fim < 0)
                        continue;
                    pendente.Clear().Append(texto.Substring(fim + 1));

                    // Blank parts are skipped; the handshake reply {} is not blank, so it parses
                    // and Tratar drops it for having no type 1.
                    foreach (var parte in texto.Substring(0, fim).Split(SEPARADOR).Where(p => !string.IsNullOrWhiteSpace(p)))
                        Tratar(JObject.Parse(parte));
                }
            }
            catch (Exception ex) when (!(ex is OperationCanceledException))
            {
                // Any other failure, JSON parse errors included, ends the loop and is reported
                // once through AddMessageError; the socket itself is not closed here.
                Notificar(() => AddMessageError?.Invoke(ex.Message));
            }
            catch (OperationCanceledException)
            {
                // Desconectado pelo aplicativo.
            }
        }

        private void Tratar(JObject mensagem)
        {
            // A handshake or close message carrying an error goes to the error callback.
            if (mensagem["error"] != null)
            {
                var erro = mensagem["error"].ToString();
                Notificar(() => AddMessageError?.Invoke(erro));
                return;
            }

            // Only invocations (type 1) are dispatched; pings, completions and close messages
            // without an error are dropped.
            if (mensagem["type"]?.Value<int>() != 1)
                return;

            // Missing arguments become an empty array, so the handlers below pass nulls to the
            // callbacks instead of failing.
            var argumentos = mensagem["arguments"] as JArray ?? new JArray();
            switch (mensagem["target"]?.ToString())
            {
                case "AddMessageOnConnected":
                    var alias = argumentos.FirstOrDefault()?.ToString();
                    Notificar(() => AddMessageOnConnected?.Invoke(alias));
                    break;
                case "AddMessage":
                    var recebida = argumentos.FirstOrDefault()?.ToObject<MsgPessoalMensagemHubAtendimentoDTO>();
                    Notificar(() => AddMessage?.Invoke(recebida));
                    break;
                case "ConfirmMessageReceivedToUser":
                    var sala = argumentos.ElementAtOrDefault(0)?.ToString();
                    var usuario = argumentos.ElementAtOrDefault(1)?.ToString();
                    // The third argument becomes a list; absent arguments give null values passed
                    // to the callback.
                    var mensagens = argumentos.ElementAtOrDefault(2)?.ToObject<List<MsgPessoalMensagemUsuarioSalaAtendimentoDTO>>();
                    Notificar(() => ConfirmMessageReceivedToUser?.Invoke(sala, usuario, mensagens));
                    break;
                case "AddMessageError":
                    var texto = argumentos.FirstOrDefault()?.ToString();
                    Notificar(() => AddMessageError?.Invoke(texto));
                    break;
            }
        }

        private static void Notificar(Action acao)
        {
            // Posts to the UI thread and returns at once; the callback property is read when the
            // posted action runs, so one cleared by Init in between is not invoked.
            Device.BeginInvokeOnMainThread(acao);
        }
    }
}
