/*
 * Calls the educational API's financial endpoints for billets, card payments, the digital wallet,
 * recurring payments, receipts, PIX links and debt negotiation. Each public method builds a route
 * from FinanceiroRotas, sends it with a JWT-flagged request, and interprets the reply in one of
 * two ways. LerResposta returns the typed object, returns null on 404, and throws on other
 * failures. LerRetorno packs success or failure into a SOLRITRAWebServiceReturn. Card tokenization
 * and the IP lookup instead use a fresh HttpClient against institution-host URLs. Permission
 * checks go through an IPerfilService resolved from the container.
 */
using SyviRia.Dalberio.Service.Financeiro;
using Newtonsoft.Json.Linq;
using SyviRia.Dalberio.Common;
using SyviRia.Dalberio.Model.DTO;
using SyviRia.Dalberio.Model.DTO.Financeiro;
using SyviRia.Dalberio.Service.Interface;
using SyviRia.Dalberio.Views.Page.Financeiro;
using SyviRia.Lib.Xamarin.Common.DependencyService;
using SyviRia.Lib.Xamarin.Localization;
using SyviRia.Lib.Xamarin.Service;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;

namespace SyviRia.Dalberio.Service
{
    /// <summary>
    /// Serviço financeiro (boletos, pagamento por cartão, carteira digital, recorrência, recibo, PIX e negociação)
    /// da API educacional (UrlEducaMobile, api/educational/v1/financial, token JWT).
    /// </summary>
    public class EduFinanceiroService : ServiceBaseREST, IEduFinanceiroService
    {
        /// <summary>
        /// This prefix is prepended to every relative route, both by the helpers below and by the
        /// direct Put and Delete calls.
        /// </summary>
        private const string ROTA = FinanceiroRotas.Base;

        /// <summary>Menu pai das permissões financeiras (tagMenu 1 = financeiro, 2 = negociação on-line, 3 = DalbeRio Pay por coligada, 4 = extrato financeiro).</summary>
        private const string MENU_FINANCEIRO = FinanceiroRotas.MenuFinanceiro;

        #region Chamadas

        /// <summary>
        /// Turns a DTO into a JToken so the POST body is sent as JSON built from the object's
        /// properties.
        /// </summary>
        private static JToken ToJson<T>(T objeto) => JToken.FromObject(objeto);

        /// <summary>
        /// Setting UsarTokenJwt changes the caller's SocialLoginDTO itself, so the flag stays true
        /// on that object after the call.
        /// </summary>
        private async Task<HttpResponseMessage> GetFinanceiro(SocialLoginDTO usuario, string rota)
        {
            usuario.TokenJwt.UsarTokenJwt = true;
            return await Get(usuario, ROTA + rota, null, false);
        }

        private async Task<HttpResponseMessage> PostFinanceiro(SocialLoginDTO usuario, string rota, object objeto)
        {
            usuario.TokenJwt.UsarTokenJwt = true;
            return await Post(usuario, ROTA + rota, null, objeto, true);
        }

        /// <summary>
        /// Lê a resposta: 2xx converte o corpo; 404 é "sem dados"; 401 pede novo login; demais erros lançam a mensagem do servidor.
        /// </summary>
        private static async Task<T> LerResposta<T>(HttpResponseMessage response) where T : class
        {
            // A null response, 400 and 502 all become the no-connection message, and this check
            // runs before the body is read, so a 400 body is never parsed.
            if (response == null || response.StatusCode == HttpStatusCode.BadRequest || response.StatusCode == HttpStatusCode.BadGateway)
                throw new Exception(SOLRITRATranslator.Instance["SEduSemAcessoInternet"]);

            var json = await response.Content.ReadAsStringAsync();

            if (response.IsSuccessStatusCode)
                return SOLRITRAJsonHelper<T>.JsonToObject(json);

            switch (response.StatusCode)
            {
                // Null on 404 is the "no data" signal that callers turn into defaults, for example
                // an empty collection in GetBoletos or an empty DTO in ParametrosFinanceiro.
                case HttpStatusCode.NotFound:
                    return null;
                case HttpStatusCode.Unauthorized:
                    throw new UnauthorizedAccessException(SOLRITRATranslator.Instance["SEduSessaoExpirada"]);
                case HttpStatusCode.ServiceUnavailable:
                    throw new Exception(SOLRITRATranslator.Instance["SEduErroServicoIndisponivel"]);
                default:
                    // Any other failing status, such as 403 or 500, surfaces the server's own
                    // message taken from the body.
                    throw new Exception(MensagemErro(json));
            }
        }

        /// <summary>
        /// Parses the body as ApiExceptionObject and returns its Message. For example, a body of
        /// {"Message":"x"} yields "x". A null object or null Message falls back to the
        /// no-connection text, and so does an unparsable body, because its exception is caught.
        /// </summary>
        private static string MensagemErro(string json)
        {
            try
            {
                return SOLRITRAJsonHelper<ApiExceptionObject>.JsonToObject(json)?.Message ?? SOLRITRATranslator.Instance["SEduSemAcessoInternet"];
            }
            catch (Exception)
            {
                return SOLRITRATranslator.Instance["SEduSemAcessoInternet"];
            }
        }

        /// <summary>
        /// Monta o retorno no padrão SOLRITRAWebServiceReturn (o corpo de erro vai na mensagem da exceção, como lê o ApiExceptionUtils).
        /// </summary>
        private static async Task<SOLRITRAWebServiceReturn<EduApiReturnType<T>>> LerRetorno<T>(HttpResponseMessage response) where T : class, new()
        {
            if (response == null || response.StatusCode == HttpStatusCode.BadRequest || response.StatusCode == HttpStatusCode.BadGateway)
                throw new Exception(SOLRITRATranslator.Instance["SEduSemAcessoInternet"]);
            if (response.StatusCode == HttpStatusCode.Unauthorized)
                throw new UnauthorizedAccessException(SOLRITRATranslator.Instance["SEduSessaoExpirada"]);

            var json = await response.Content.ReadAsStringAsync();
            var retorno = new SOLRITRAWebServiceReturn<EduApiReturnType<T>>
            {
                Success = response.IsSuccessStatusCode,
                StatusCode = response.StatusCode
            };

            if (response.IsSuccessStatusCode)
            {
                retorno.Content = SOLRITRAJsonHelper<EduApiReturnType<T>>.JsonToObject(json);
            }
            else
            {
                retorno.Message = MensagemErro(json);
                // The exception message carries the raw error body. A blank body is replaced by a
                // serialized ApiExceptionObject holding the fallback text, so this message is
                // never empty.
                retorno.Exception = new Exception(string.IsNullOrWhiteSpace(json) ? SOLRITRAJsonHelper<ApiExceptionObject>.ObjectToJson(new ApiExceptionObject { Message = retorno.Message }) : json);
            }
            return retorno;
        }

        /// <summary>
        /// Resolves a fresh IPerfilService on each call and points it at this service's
        /// BaseAddress. A company code selects the per-company check; null selects the global check
        /// under the financial menu.
        /// </summary>
        private async Task<bool> Permissao(SocialLoginDTO usuario, int? codColigada, int tagMenu)
        {
            var perfil = SOLRITRADependencyResolver.Container.GetService<IPerfilService>();
            perfil.InitService(BaseAddress);
            return codColigada.HasValue
                ? await perfil.PermissaoValida(usuario, codColigada.Value, MENU_FINANCEIRO, tagMenu)
                : await perfil.PermissaoGlobalValida(usuario, MENU_FINANCEIRO, tagMenu);
        }

        #endregion

        #region Boletos

        /// <summary>
        /// Without company or billet filters, the query returns all of the user's billets.
        /// </summary>
        public Task<ObservableCollection<BoletoItem>> GetBoletos(SocialLoginDTO usuario, bool returnPicture)
        {
            return GetBoletos(usuario, null, null, returnPicture);
        }

        public async Task<ObservableCollection<BoletoItem>> GetBoletos(SocialLoginDTO usuario, int? companyCode, int? bankBilletCode, bool returnPicture)
        {
            // The user code is URL-encoded, and the bool is lower-cased because bool.ToString
            // gives "True" or "False". For example, returnPicture true becomes
            // "returnPicture=true".
            var rota = $"{FinanceiroRotas.Boletos}?userCode={WebUtility.UrlEncode(usuario.CodUsuario)}&returnPicture={returnPicture.ToString().ToLower()}";
            // Filters are appended only when given: companyCode 1 and bankBilletCode 55 add
            // "&companyCode=1&bankBilletCode=55".
            if (companyCode.HasValue)
                rota += $"&companyCode={companyCode}";
            if (bankBilletCode.HasValue)
                rota += $"&bankBilletCode={bankBilletCode}";

            var itens = await LerResposta<EduApiReturnType<BoletoItem>>(await GetFinanceiro(usuario, rota));
            // The result is never null; a 404 or missing items gives an empty collection.
            return new ObservableCollection<BoletoItem>(itens?.items ?? new List<BoletoItem>());
        }

        public Task<T> GetValorLiquidoBoleto<T>(List<Tuple<int, int>> boletos, SocialLoginDTO usuario) where T : PaymentSummaryDto, new()
        {
            // Adapts the two-value tuples to the three-value form with no payment type, so
            // PaymentType is sent as JSON null.
            return GetValorLiquidoBoleto<T>(boletos.Select(b => new Tuple<int, int, FinFormaPagtoCartaoEnum?>(b.Item1, b.Item2, null)).ToList(), usuario);
        }

        public async Task<T> GetValorLiquidoBoleto<T>(List<Tuple<int, int, FinFormaPagtoCartaoEnum?>> boletos, SocialLoginDTO usuario) where T : PaymentSummaryDto, new()
        {
            // The body is a JSON array with one object per billet. For example, (1, 1234, null)
            // becomes {"CompanyCode":1,"BankBilletCode":1234,"PaymentType":null}, and a non-null
            // enum is sent by its name.
            var corpo = new JArray(boletos.Select(b => new JObject
            {
                { "CompanyCode", b.Item1 },
                { "BankBilletCode", b.Item2 },
                { "PaymentType", b.Item3?.ToString() }
            }));
            return await LerResposta<T>(await PostFinanceiro(usuario, FinanceiroRotas.ResumoPagamento, corpo));
        }

        public async Task<BankBilletDto> RegistraBoleto(SocialLoginDTO usuarioLogado, BankBilletDto boleto)
        {
            // On 404, the billet passed in is returned unchanged instead of null.
            return await LerResposta<BankBilletDto>(await PostFinanceiro(usuarioLogado, FinanceiroRotas.RegistroBoleto, ToJson(boleto))) ?? boleto;
        }

        public async Task<T> ReciboDePagamento<T>(SocialLoginDTO usuarioLogado, int codColigada, int idBoleto) where T : PaymentReceiptDto, new()
        {
            return await LerResposta<T>(await GetFinanceiro(usuarioLogado, FinanceiroRotas.Recibo(codColigada, idBoleto)));
        }

        public async Task<PaymentLinkDto> PaymentLink(int codColigada, int codFilial, int idBoleto, SocialLoginDTO usuarioLogado)
        {
            // The route carries all the identifiers, so the body is an empty JSON object.
            return await LerResposta<PaymentLinkDto>(await PostFinanceiro(usuarioLogado, FinanceiroRotas.Pix(codColigada, codFilial, idBoleto), new JObject()));
        }

        #endregion

        #region Cartão

        public async Task<PaymentCardDto> EfetuarPagamentoCredito(DadosCartaoDTO dadosCartaoTela, SocialLoginDTO usuarioLogado)
        {
            // Só há pagamento quando o gateway (pela API) o autoriza: sem resposta não é pagamento.
            var pagamento = await LerResposta<PaymentCardDto>(await PostFinanceiro(usuarioLogado, FinanceiroRotas.PagamentoCartaoCredito, ToJson(dadosCartaoTela)));
            // LerResposta has already thrown for other errors, so null here can only come from a
            // 404; it is reported as an unauthorized payment rather than returned.
            if (pagamento == null)
                throw new Exception(SOLRITRATranslator.Instance["SEduPagamentoNaoAutorizado"]);
            return pagamento;
        }

        /// <summary>
        /// Token do cartão na Cybersource (Flex): a chave pública vem da API educacional; o número do cartão vai
        /// cifrado (FlexTokenUtils) ao serviço de tokens da Cybersource configurado no Host.
        /// </summary>
        public async Task<FlexibleTokenTokenizeResponseDto> GetFlexibleToken(SocialLoginDTO usuarioLogado, DadosCartaoDTO dadosCartao)
        {
            // The key must be fetched first, because its KeyId goes into the body and the key
            // itself encrypts the card number.
            var chave = await LerResposta<FlexibleTokenKeysDto>(await PostFinanceiro(usuarioLogado, FinanceiroRotas.TokenFlexivel, new JObject()));
            var corpo = new JObject
            {
                { "keyId", chave.KeyId },
                { "cardInfo", new JObject
                    {
                        { "cardNumber", FlexTokenUtils.Encrypt(dadosCartao.CardNumber, chave) },
                        { "cardType", ((int)dadosCartao.CardFlag).ToString("000") },
                        { "cardExpirationMonth", dadosCartao.ExpirationMonth.ToString("00") },
                        { "cardExpirationYear", dadosCartao.ExpirationYear.ToString() }
                    }
                }
            };
            // This plain HttpClient skips the base class, so there is no base address and no JWT;
            // the URL is absolute, built from the institution host.
            using (var client = new HttpClient())
            {
                var resposta = await client.PostAsync(DalberioConstants.UrlInstituicao(DalberioConstants.CYBERSOURCE_FLEX_TOKENS_PATH),
                    new StringContent(corpo.ToString(), System.Text.Encoding.UTF8, "application/json"));
                var json = await resposta.Content.ReadAsStringAsync();
                if (!resposta.IsSuccessStatusCode)
                    throw new Exception(JObject.Parse(json)["responseStatus"]?["message"]?.ToString() ?? SOLRITRATranslator.Instance["SEduSemAcessoInternet"]);
                return SOLRITRAJsonHelper<FlexibleTokenTokenizeResponseDto>.JsonToObject(json);
            }
        }

        public async Task<FinancialParametersDto> ParametrosFinanceiro(SocialLoginDTO usuarioLogado, int codColigada, int codFilial)
        {
            // A 404 yields an empty FinancialParametersDto, never null.
            return await LerResposta<FinancialParametersDto>(await GetFinanceiro(usuarioLogado, FinanceiroRotas.Parametros(codColigada, codFilial)))
                ?? new FinancialParametersDto();
        }

        public async Task<bool> AmbienteProducao(SocialLoginDTO usuarioLogado, int codColigada, int codFilial)
        {
            var retorno = await LerResposta<JObject>(await GetFinanceiro(usuarioLogado, FinanceiroRotas.AmbienteProducao(codColigada, codFilial)));
            // Reads the "production" flag from the body; a 404 or a missing field yields false.
            return retorno?["production"]?.Value<bool>() ?? false;
        }

        public async Task<DefinedDataAntifraudeDto> GetAntiFraudeData(SocialLoginDTO usuarioLogado, DefinedDataAntifraudeDto definedDataAntifraudeDto)
        {
            return await LerResposta<DefinedDataAntifraudeDto>(await PostFinanceiro(usuarioLogado, FinanceiroRotas.Antifraude, ToJson(definedDataAntifraudeDto)));
        }

        /// <summary>
        /// Endereço IP do aparelho, pela consulta de IP configurada no Host da instituição.
        /// </summary>
        public async Task<T> GetIPAddress<T>() where T : DadosIpDTO, new()
        {
            // GetStringAsync throws on any non-success status, so failures reach the caller as
            // exceptions rather than null.
            using (var client = new HttpClient())
            {
                var json = await client.GetStringAsync(DalberioConstants.UrlInstituicao(DalberioConstants.IP_LOOKUP_PATH));
                return SOLRITRAJsonHelper<T>.JsonToObject(json);
            }
        }

        public async Task<FopParametersDto> ParametrosFolhaPagamento(SocialLoginDTO usuarioLogado, int codColigada)
        {
            return await LerResposta<FopParametersDto>(await GetFinanceiro(usuarioLogado, FinanceiroRotas.ParametrosFolha(codColigada)));
        }

        #endregion

        #region Carteira digital

        public async Task<ObservableCollection<DigitalWalletDto>> GetCarteiraDigital(SocialLoginDTO usuario)
        {
            var itens = await LerResposta<EduApiReturnType<DigitalWalletDto>>(await GetFinanceiro(usuario, FinanceiroRotas.CarteiraDoUsuario(usuario.CodUsuario)));
            return new ObservableCollection<DigitalWalletDto>(itens?.items ?? new List<DigitalWalletDto>());
        }

        public async Task<SOLRITRAWebServiceReturn<EduApiReturnType<DigitalWalletDto>>> InclusaoDeCartaoNaCarteira(DigitalWalletDto digitalWalletDto, SocialLoginDTO usuarioLogado)
        {
            return await LerRetorno<DigitalWalletDto>(await PostFinanceiro(usuarioLogado, FinanceiroRotas.CarteiraDigital, ToJson(digitalWalletDto)));
        }

        public async Task<SOLRITRAWebServiceReturn<EduApiReturnType<DigitalWalletDto>>> ExcluiCartao(SocialLoginDTO usuarioLogado, int digitalWalletCode)
        {
            // Delete is called directly, so the JWT flag must be set here rather than by a helper.
            usuarioLogado.TokenJwt.UsarTokenJwt = true;
            return await LerRetorno<DigitalWalletDto>(await Delete(usuarioLogado, ROTA + FinanceiroRotas.CartaoDaCarteira(digitalWalletCode), timeout: 0));
        }

        public async Task<SOLRITRAWebServiceReturn<EduApiReturnType<DigitalWalletDto>>> ExcluiCartao(SocialLoginDTO usuarioLogado, DigitalWalletDto digitalWalledDto, ObservableCollection<DigitalWalletDto> listaCarteiraDigital)
        {
            var retorno = await ExcluiCartao(usuarioLogado, digitalWalledDto.DigitalWalletCode);
            // The local list is changed only after the server confirms; a null list is skipped.
            if (retorno.Success)
                listaCarteiraDigital?.Remove(digitalWalledDto);
            return retorno;
        }

        #endregion

        #region Pagamento automático (recorrência)

        public async Task<SOLRITRAWebServiceReturn<EduApiReturnType<T>>> InsereRecorrenciaCartao<T>(SocialLoginDTO usuarioLogado, T recorrenciaDto) where T : RecorrenciaDTO, new()
        {
            return await LerRetorno<T>(await PostFinanceiro(usuarioLogado, FinanceiroRotas.Recorrencias, ToJson(recorrenciaDto)));
        }

        public async Task<ObservableCollection<T>> GetRecorrencias<T>(SocialLoginDTO usuarioLogado) where T : PaymentRecurringDto, new()
        {
            var itens = await LerResposta<EduApiReturnType<T>>(await GetFinanceiro(usuarioLogado, FinanceiroRotas.RecorrenciasDoUsuario(usuarioLogado.CodUsuario)));
            return new ObservableCollection<T>(itens?.items ?? new List<T>());
        }

        /// <summary>
        /// Whatever T is, the result is typed with the base PaymentRecurringDto.
        /// </summary>
        public async Task<SOLRITRAWebServiceReturn<EduApiReturnType<PaymentRecurringDto>>> AlteraRecorrenciaCartao<T>(SocialLoginDTO usuarioLogado, T paymentRecurringDto) where T : PaymentRecurringDto, new()
        {
            usuarioLogado.TokenJwt.UsarTokenJwt = true;
            return await LerRetorno<PaymentRecurringDto>(await Put(usuarioLogado, ROTA + FinanceiroRotas.Recorrencia(paymentRecurringDto.Id), ToJson(paymentRecurringDto), timeout: 0));
        }

        public async Task<SOLRITRAWebServiceReturn<EduApiReturnType<T>>> ExcluiRecorrencia<T>(SocialLoginDTO usuarioLogado, T paymentRecurringDto, ObservableCollection<T> listaRecorrencias) where T : PaymentRecurringDto, new()
        {
            usuarioLogado.TokenJwt.UsarTokenJwt = true;
            // Same pattern as card removal: the item leaves the local list only on success.
            var retorno = await LerRetorno<T>(await Delete(usuarioLogado, ROTA + FinanceiroRotas.Recorrencia(paymentRecurringDto.Id), timeout: 0));
            if (retorno.Success)
                listaRecorrencias?.Remove(paymentRecurringDto);
            return retorno;
        }

        #endregion

        #region Permissões

        public async Task<bool> PermissaoValidaMenuPagamento(SocialLoginDTO usuarioLogado, bool slotPermitePay, bool verificarPermissaoExtratoFinanceiro)
        {
            // Checks run in order and stop at the first failure. If the slot disallows payment, no
            // request is sent. Otherwise tag 1 must pass, and tag 4 is queried only when the
            // extract check is requested. For example, slot true, tag 1 granted and no extract
            // check returns true after one request.
            if (!slotPermitePay || !await Permissao(usuarioLogado, null, 1))
                return false;
            return !verificarPermissaoExtratoFinanceiro || await Permissao(usuarioLogado, null, 4);
        }

        public async Task<bool> PermissaoValidaNegociacaoOnline(SocialLoginDTO usuarioLogado, int codColigada)
        {
            return await Permissao(usuarioLogado, codColigada, 2);
        }

        public async Task<bool> PermissaoValidaMenuDalbeRioPayPorColigada(SocialLoginDTO usuarioLogado, int codColigada, bool slotPermitePay)
        {
            // A false slot flag returns false without contacting the server.
            return slotPermitePay && await Permissao(usuarioLogado, codColigada, 3);
        }

        #endregion

        #region Negociação

        public async Task<TemplateNegociacaoDTO> GetTemplatesNegociacao(SocialLoginDTO usuarioLogado, TemplateNegociacaoDTO parametroTemplate)
        {
            // A null parameter is replaced by an empty template before sending, and a 404 also
            // yields an empty template.
            return await LerResposta<TemplateNegociacaoDTO>(await PostFinanceiro(usuarioLogado, FinanceiroRotas.TemplatesNegociacao, ToJson(parametroTemplate ?? new TemplateNegociacaoDTO())))
                ?? new TemplateNegociacaoDTO();
        }

        public async Task<TemplateValoresNegociacaoDTO> GetTemplateValoresNegociacao(SocialLoginDTO usuarioLogado, int codigoTemplate)
        {
            return await LerResposta<TemplateValoresNegociacaoDTO>(await GetFinanceiro(usuarioLogado, FinanceiroRotas.ValoresTemplate(codigoTemplate)))
                ?? new TemplateValoresNegociacaoDTO();
        }

        public async Task<SimulacaoNegociacaoDTO> SimularNegociacao(SocialLoginDTO usuarioLogado, SimulacaoNegociacaoDTO parametroSimularNegociacao)
        {
            // Unlike the template calls, the negotiation calls pass a 404 through to the caller as
            // null.
            return await LerResposta<SimulacaoNegociacaoDTO>(await PostFinanceiro(usuarioLogado, FinanceiroRotas.SimulacaoNegociacao, ToJson(parametroSimularNegociacao)));
        }

        public async Task<SimulacaoNegociacaoDTO> GetTermoNegociacao(SocialLoginDTO usuarioLogado, SimulacaoNegociacaoDTO parametroTermo)
        {
            return await LerResposta<SimulacaoNegociacaoDTO>(await PostFinanceiro(usuarioLogado, FinanceiroRotas.TermoNegociacao, ToJson(parametroTermo)));
        }

        public async Task<SimulacaoNegociacaoDTO> GerarNegociacao(SocialLoginDTO usuarioLogado, SimulacaoNegociacaoDTO parametroSimularNegociacao)
        {
            return await LerResposta<SimulacaoNegociacaoDTO>(await PostFinanceiro(usuarioLogado, FinanceiroRotas.Negociacao, ToJson(parametroSimularNegociacao)));
        }

        #endregion
    }
}
