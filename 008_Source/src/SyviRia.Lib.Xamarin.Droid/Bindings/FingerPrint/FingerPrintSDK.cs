using System;
using Com.Threatmetrix.TrustDefender;
using SyviRia.Lib.Xamarin.Bindings.FingerPrint;

namespace SyviRia.Lib.Xamarin.Droid.Bindings.FingerPrint
{
    /// <summary>
    /// Impressão digital do aparelho (ThreatMetrix) para o antifraude da Cybersource. O org id de cada ambiente
    /// vem da configuração do aparelho: THREATMETRIX_ORG_ID_PRODUCAO e THREATMETRIX_ORG_ID_TESTE.
    /// </summary>
    public class FingerPrintSDK : IFingerPrintSDK
    {
        /// <summary>
        /// Cria o id de sessão, perfila o aparelho com ele e o devolve para ser enviado com o pagamento.
        /// </summary>
        public string GetDeviceFingerPrintID(bool ambienteProducao)
        {
            string sessionId = Guid.NewGuid().ToString("N");

            TrustDefender trustDefender = TrustDefender.Instance;

            if (trustDefender != null)
            {
                trustDefender.Init(Android.App.Application.Context,
                    Environment.GetEnvironmentVariable(ambienteProducao ? "THREATMETRIX_ORG_ID_PRODUCAO" : "THREATMETRIX_ORG_ID_TESTE"));
                trustDefender.DoProfileRequest(sessionId, null);
            }

            return sessionId;
        }
    }
}
