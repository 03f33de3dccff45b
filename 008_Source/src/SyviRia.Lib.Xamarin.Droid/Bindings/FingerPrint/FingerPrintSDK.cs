using System;
using Com.Threatmetrix.TrustDefender;
using SyviRia.Lib.Xamarin.Bindings.FingerPrint;

namespace SyviRia.Lib.Xamarin.Droid.Bindings.FingerPrint
{
    /// <summary>
    /// Impressão digital do aparelho (ThreatMetrix) para o antifraude da Cybersource.
    /// </summary>
    public class FingerPrintSDK : IFingerPrintSDK
    {
        const string ORG_ID_PRODUCAO = "k8vif92e";
        const string ORG_ID_TESTE = "1snn5n9w";

        /// <summary>
        /// Cria o id de sessão, perfila o aparelho com ele e o devolve para ser enviado com o pagamento.
        /// </summary>
        public string GetDeviceFingerPrintID(bool ambienteProducao)
        {
            string sessionId = Guid.NewGuid().ToString("N");

            TrustDefender trustDefender = TrustDefender.Instance;

            if (trustDefender != null)
            {
                trustDefender.Init(Android.App.Application.Context, ambienteProducao ? ORG_ID_PRODUCAO : ORG_ID_TESTE);
                trustDefender.DoProfileRequest(sessionId, null);
            }

            return sessionId;
        }
    }
}
