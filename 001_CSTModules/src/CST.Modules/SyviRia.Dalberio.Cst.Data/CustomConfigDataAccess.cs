/*
 * Specializes the base config data access with a fixed Guid and a settable Host, seeding the host
 * at construction and deferring Get to the base.
 */
using System;
using SyviRia.Dalberio.Data;
using SyviRia.Dalberio.Model.EntityModel;

namespace SyviRia.Dalberio.Cst.Data
{
    public class CustomConfigDataAccess : ConfigDataAccess
    {
        public override string Host
        {
            get
            {
                return _host;
            }

            set
            {
                _host = value;
            }
        }

        public override string Guid
        {
            get
            {
                // Returns this constant on every read, and with no setter it cannot change per
                // instance.
                return "B81D1A1D-04E3-4B48-A9DD-C9ACF105E76D";
            }
        }

        public CustomConfigDataAccess () : base("EduIXVALOR_dalbeRio.db")
        {
            // Default host, replaced whenever a caller assigns Host.
            _host = "https://dalberio-customer.example";
        }

        public override SyviRia.Dalberio.Model.EntityModel.Interface.IConfig Get()
        {
            // Adds no behavior and delegates directly to the base implementation.
            return base.Get();
        }
    }
}
