/*
 * Saves and queries Usuario rows in the app's local database, accepting the IUsuario interface on
 * Save.
 */
using SyviRia.Dalberio.Common;
using SyviRia.Dalberio.Data.Interface;
using SyviRia.Dalberio.Model.EntityModel;
using SyviRia.Dalberio.Model.EntityModel.Interface;
using SyviRia.Lib.Xamarin.Data;

namespace SyviRia.Dalberio.Data
{
    public class UsuarioDataAccess : SOLRITRADataAccessBase<Usuario>, IUsuarioDataAccess
    {
        public UsuarioDataAccess() : base(DalberioConstants.LocalDataBaseName)
        {
        }

        public int Save(IUsuario usuario)
        {
            // The argument must be a Usuario, or the cast throws.
            return base.Save((Usuario)usuario);
        }
    }
}
