/*
 * Supplies a fixed Guid, a default Host set in the constructor and a database file name given to
 * the base constructor; Get returns the base result unchanged.
 */
using SyviRia.Dalberio.Data;
using SyviRia.Dalberio.Model.EntityModel.Interface;
using System;

namespace SyviRia.Dalberio.Cst.Data
{
    public class CustomConfigDataAccess : ConfigDataAccess
    {
        /// <summary>
        /// Host reads and writes the _host field, so setting it replaces the constructor's default.
        /// </summary>
        public override string Host { get => _host; set => _host = value; }

        public override string Guid
        {
            get
            {
                // There is no setter, so every read returns this same constant.
                return "A8083FDB-7F99-4F1E-88FB-0ED170BC8AAA";
            }
        }

        public CustomConfigDataAccess() : base("School.db")
        {
            _host = "https://dalberio-school.example";
        }


        public override IConfig Get()
        {
            return base.Get();
        }
    }
}
