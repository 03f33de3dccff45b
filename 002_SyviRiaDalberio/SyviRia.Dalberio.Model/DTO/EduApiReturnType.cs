using System.Collections.Generic;

namespace SyviRia.Dalberio.Model.DTO
{
    /// <summary>
    /// Envelope das APIs ({ items, hasNext, code, message, detailedMessage }).
    /// </summary>
    public class EduApiReturnType<T>
    {
        public List<T> items { get; set; } = new List<T>();
        public bool hasNext { get; set; }
        public string code { get; set; }
        public string message { get; set; }
        public string detailedMessage { get; set; }
    }

    /// <summary>
    /// Corpo de erro das APIs ({ message, code, detailedMessage }).
    /// </summary>
    public class ApiExceptionObject
    {
        public string Code { get; set; }
        public string Message { get; set; }
        public string DetailedMessage { get; set; }
    }

    /// <summary>
    /// Registro de uso do cache de serviços (v2/ServiceCache).
    /// </summary>
    public class ServiceCacheDTO
    {
        public string CodInstituicao { get; set; }
        public string CodUsuario { get; set; }
        public string Servico { get; set; }
        public System.DateTime Data { get; set; }
    }

    public class MenuApp
    {
        public int IdMenu { get; set; }
        public bool Ativo { get; set; }
        public string BR { get; set; }
        public string US { get; set; }
    }

    public class MenuContextoAppDTO
    {
        public string Guid { get; set; }
        public int CodColigada { get; set; }
        public int CodFilial { get; set; }
        public string CodTipoCurso { get; set; }
        public List<MenuApp> MenuApp { get; set; } = new List<MenuApp>();
    }
}
