using System;
using System.Net;

namespace SyviRia.Lib.Xamarin.Service
{
    /// <summary>
    /// Resultado de uma chamada de serviço.
    /// </summary>
    public class SOLRITRAWebServiceBaseReturn
    {
        public bool Success { get; set; }
        public HttpStatusCode StatusCode { get; set; }
        public string Message { get; set; }
        public Exception Exception { get; set; }

        /// <summary>Código de erro devolvido pelo servidor (null quando não há).</summary>
        public int? ErrorCode { get; set; }
    }
}
