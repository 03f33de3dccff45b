/*
 * Stores the themes of institutions used on the device in the app's local database. GetAll returns
 * them sorted by Nome. Save first looks up the cloud Id, so saving a theme again takes the stored
 * row's key instead of adding a duplicate.
 */
using System.Collections.Generic;
using System.Linq;
using SyviRia.Dalberio.Common;
using SyviRia.Dalberio.Data.Interface;
using SyviRia.Dalberio.Model.EntityModel;
using SyviRia.Dalberio.Model.EntityModel.Interface;
using SyviRia.Lib.Xamarin.Data;

namespace SyviRia.Dalberio.Data
{
    /// <summary>
    /// Temas das instituições já usadas no aparelho ("Meus GUIDs").
    /// </summary>
    public class TemaAppDataAccess : SOLRITRADataAccessBase<TemaApp>, ITemaAppDataAccess
    {
        public TemaAppDataAccess() : base(DalberioConstants.LocalDataBaseName)
        {
        }

        public IEnumerable<ITemaApp> GetAll()
        {
            return Connection.Table<TemaApp>().OrderBy(t => t.Nome).ToList();
        }

        public ITemaApp GetByIdCloud(string id)
        {
            return Connection.Table<TemaApp>().Where(t => t.Id == id).FirstOrDefault();
        }

        public int Save(ITemaApp temaApp)
        {
            var item = (TemaApp)temaApp;
            // Only a new item, with _id 0, is looked up by cloud Id; an item with a key set is
            // saved as is.
            if (item._id == 0)
            {
                var gravado = GetByIdCloud(item.Id);
                if (gravado != null)
                    item._id = gravado._id;
            }
            return base.Save(item);
        }
    }
}
