using SQLite;
using SyviRia.Lib.Xamarin.Common.DependencyService;
using SyviRia.Lib.Xamarin.Data.Interface;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Linq.Expressions;

namespace SyviRia.Lib.Xamarin.Data
{
    /// <summary>
    /// Acesso a uma tabela SQLite (sqlite-net) de um arquivo de banco do aparelho. O arquivo fica no caminho dado pelo
    /// <see cref="ISQLite"/> registrado (ou na pasta de dados da aplicação) e a tabela é criada se não existir.
    /// </summary>
    public abstract class SOLRITRADataAccessBase<T> where T : new()
    {
        protected SQLiteConnection Connection { get; }

        protected SOLRITRADataAccessBase(string dbFile)
        {
            var sqlite = SOLRITRADependencyResolver.Container.GetService<ISQLite>();
            string path = sqlite != null
                ? sqlite.GetPathConnection(dbFile)
                : Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), dbFile);

            // Creates the parent folder if it is missing, because SQLite cannot create a database
            // file in a folder that does not exist.
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            Connection = new SQLiteConnection(path);
            // An existing table is kept, so calling this on every construction is harmless.
            Connection.CreateTable<T>();
        }

        public virtual List<T> Get()
        {
            return Connection.Table<T>().ToList();
        }

        public virtual List<T> Get(Expression<Func<T, bool>> predicate)
        {
            return Connection.Table<T>().Where(predicate).ToList();
        }

        /// <summary>Insere (chave primária zerada) ou atualiza o registro; devolve as linhas afetadas.</summary>
        public virtual int Save(T item)
        {
            var mapping = Connection.GetMapping<T>();
            object key = mapping.PK?.GetValue(item);
            // A value-type key equal to its default (0 for an int) means a new row. A reference
            // key, such as a string, counts as new only when no row has it. With no mapped primary
            // key the key is null, so the item is always inserted.
            bool isNew = key == null || (key.GetType().IsValueType ? key.Equals(Activator.CreateInstance(key.GetType())) : Connection.Find<T>(key) == null);
            return isNew ? Connection.Insert(item) : Connection.Update(item);
        }

        public virtual int Delete(object primaryKey)
        {
            return Connection.Delete<T>(primaryKey);
        }
    }
}
