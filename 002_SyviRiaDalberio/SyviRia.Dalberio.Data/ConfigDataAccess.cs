/*
 * Reads and writes the institution configuration row in the app's local database. When no row is
 * stored, Get returns an unsaved Config built from Host and Guid plus the default background and
 * GPS values; subclasses can override Host and Guid to change these defaults. Save gives a new
 * item the key of the row already stored, so saving again reuses that row's key instead of adding
 * another.
 */
using System.Linq;
using SyviRia.Dalberio.Common;
using SyviRia.Dalberio.Data.Interface;
using SyviRia.Dalberio.Model.EntityModel;
using SyviRia.Dalberio.Model.EntityModel.Interface;
using SyviRia.Lib.Xamarin.Data;

namespace SyviRia.Dalberio.Data
{
    /// <summary>
    /// Configuração da instituição (Host + GUID) gravada no aparelho. Sem registro gravado vale a configuração padrão
    /// (Host/Guid deste acesso, que as customizações de cliente sobrescrevem).
    /// </summary>
    public class ConfigDataAccess : SOLRITRADataAccessBase<Config>, IConfigDataAccess
    {
        /// <summary>
        /// These defaults apply only to the unsaved fallback config; a stored row keeps its own
        /// values.
        /// </summary>
        public const int IntervaloPadraoExecucaoBackground = 15;
        public const int PrecisaoPadraoGPS = 50;
        public const int TimeoutPadraoGPS = 30;

        protected string _host;

        public ConfigDataAccess() : this(DalberioConstants.LocalDataBaseName)
        {
        }

        protected ConfigDataAccess(string dbFile) : base(dbFile)
        {
        }

        public virtual string Host
        {
            get => _host;
            set => _host = value;
        }

        /// <summary>
        /// Null in this class, so the fallback config has no GUID unless a subclass overrides this.
        /// </summary>
        public virtual string Guid => null;

        public new virtual IConfig Get()
        {
            var config = base.Get().FirstOrDefault();
            if (config != null)
                return config;

            return new Config
            {
                Host = Host,
                GUID = Guid,
                InterValoExecucaoBackground = IntervaloPadraoExecucaoBackground,
                HoraInicioExecucaoServicoBackground = 0,
                PrecisaoGPS = PrecisaoPadraoGPS,
                TimeoutGPS = TimeoutPadraoGPS
            };
        }

        public virtual int Save(IConfig config)
        {
            var gravados = base.Get();
            var item = (Config)config;
            // If the row stored first has _id 4 and the incoming item has _id 0, the item gets _id
            // 4 before base.Save.
            if (item._id == 0 && gravados.Count > 0)
                item._id = gravados[0]._id;
            return base.Save(item);
        }

        public virtual int DeleteAll(string guid)
        {
            // Only rows whose GUID equals the argument are removed; other institutions' rows stay.
            return Connection.Table<Config>().Delete(c => c.GUID == guid);
        }
    }
}
