using SyviRia.Dalberio.Model.DTO;

namespace SyviRia.Dalberio.Droid.Implementations.Helpers
{
    /// <summary>
    /// Configurações próprias do Android.
    /// </summary>
    public interface IDalbeRioSettings_Android
    {
        /// <summary>
        /// Mensagem geral recebida por push enquanto o aplicativo estava em segundo plano.
        /// </summary>
        NotificationModel MensagemGeralReceived { get; set; }
    }

    public class DalbeRioSettings_Android : IDalbeRioSettings_Android
    {
        public NotificationModel MensagemGeralReceived { get; set; }
    }
}
