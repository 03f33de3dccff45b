/*
 * Configures the base config data access with a fixed database file, a default host and a constant
 * identifier, and leaves the reading of config to the base class.
 */
using SyviRia.Dalberio.Data;
using SyviRia.Dalberio.Model.EntityModel;
using SyviRia.Dalberio.Model.EntityModel.Interface;

namespace SyviRia.Dalberio.Cst.Data
{
    public class CustomConfigDataAccess : ConfigDataAccess
    {
        public override string Host { get { return _host; } set { _host = value; } }
        public override string Guid { get { return "AC17FB04-FCB2-4868-B957-F2A8F4E5EFC4"; } }

        public CustomConfigDataAccess()
            : base("CustomerSchool_dalbeRio.db")
        {
            _host = "https://dalberio-customerschool.example";
        }

        /// <summary>
        /// Adds no behavior of its own and returns whatever the base Get returns.
        /// </summary>
        public override IConfig Get()
        {
            return base.Get();
        }
    }
}
