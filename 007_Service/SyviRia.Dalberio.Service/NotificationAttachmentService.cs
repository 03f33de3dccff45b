/*
 * Downloads a notification attachment and wraps its bytes and file name in a single-item result.
 * GetAttachment sends idMensagemComum and idArquivo to Mensagens/NotificacaoAnexo and buffers the
 * response body into a byte array. It takes the file name from the caller's argument or, failing
 * that, from the Content-Disposition header. A null or non-success response leaves Success false
 * with no content, and an exception is recorded on the result instead of being thrown.
 */
namespace SyviRia.Dalberio.Service
{
    using System;
    using System.IO;
    using System.Collections.Generic;
    using System.Net;
    using System.Net.Http;
    using System.Threading.Tasks;
    using System.Web;
    using SyviRia.Dalberio.Model;
    using SyviRia.Dalberio.Model.DTO;
    using SyviRia.Dalberio.Service.Interface;
    using SyviRia.Lib.Xamarin.Service;

    public class NotificationAttachmentService : ServiceBaseREST, INotificationAttachmentService
    {
        /// <summary>
        /// Busca uma anexo de notificação através da API
        /// </summary>
        public async Task<SOLRITRAWebServiceReturn<EduApiReturnType<AttachmentDTO>>> GetAttachment(string idMensagemComum, int idArquivo, string nomeArquivo)
        {
            // Starts as a failure, so every path that does not reach the success branch returns
            // Success false and null Content.
            SOLRITRAWebServiceReturn<EduApiReturnType<AttachmentDTO>> retorno = new SOLRITRAWebServiceReturn<EduApiReturnType<AttachmentDTO>>
            {
                Success = false,
                Content = null
            };

            try
            {
                //usar apenas uma passagem de parâmetro, para caso precise de autenticação via cookie. 
                //Não há necessidade de passar usuário para esse tipo de consulta.
                idMensagemComum = HttpUtility.UrlEncode(idMensagemComum);

                // Only idMensagemComum is URL-encoded, because idArquivo is an int; for example "a
                // b" and 7 give idMensagemComum=a+b&idArquivo=7.
                string queryString = $"idMensagemComum={idMensagemComum}&idArquivo={idArquivo}";
                HttpResponseMessage request = await base.Get(null, "Mensagens/NotificacaoAnexo", queryString);

                if (request != null && request.IsSuccessStatusCode)
                {
                    byte[] bytes = null;
                    // The body is copied into a MemoryStream so the whole attachment ends up in
                    // memory as one byte array.
                    using (Stream Stream = await request.Content.ReadAsStreamAsync())
                    {
                        using (MemoryStream ms = new MemoryStream())
                        {
                            await Stream.CopyToAsync(ms);
                            bytes = ms.ToArray();
                        }
                    }

                    // A caller-supplied name wins, and the Content-Disposition header is read only
                    // when nomeArquivo is null or empty.
                    string nomeArquivoAux = nomeArquivo;

                    //tentar capturar nome de arquivo através dos cabeçalho
                    if (string.IsNullOrEmpty(nomeArquivoAux) && request.Content.Headers.ContentDisposition != null)
                    {
                        nomeArquivoAux = request.Content.Headers.ContentDisposition.FileName;

                        // When FileName is empty, the first parameter whose name contains
                        // "filename" in any letter case, such as "filename*", supplies the value
                        // exactly as the header gives it.
                        if (string.IsNullOrEmpty(nomeArquivoAux) && request.Content.Headers.ContentDisposition.Parameters != null && request.Content.Headers.ContentDisposition.Parameters.Count > 0)
                        {
                            foreach (var item in request.Content.Headers.ContentDisposition.Parameters)
                            {
                                if (item.Name.ToLower().IndexOf("filename") >= 0)
                                {
                                    nomeArquivoAux = item.Value;
                                    break;
                                }
                            }
                        }
                    }

                    // Trims whichever name was chosen, and a null name stays null.
                    nomeArquivoAux = nomeArquivoAux?.Trim();

                    retorno.Content = new EduApiReturnType<AttachmentDTO>();
                    retorno.Content.items = new List<AttachmentDTO>();
                    retorno.Success = true;
                    retorno.Content.items.Add(new AttachmentDTO
                    {
                        Arquivo = bytes,
                        NomeArquivo = nomeArquivoAux
                    });
                }
            }
            catch (Exception ex)
            {
                // Failures are reported through the result object, with ExpectationFailed as the
                // status code and the exception and its message kept for the caller.
                retorno.StatusCode = HttpStatusCode.ExpectationFailed;
                retorno.Exception = ex;
                retorno.Message = ex.Message;
            }

            return retorno;
        }
    }
}
