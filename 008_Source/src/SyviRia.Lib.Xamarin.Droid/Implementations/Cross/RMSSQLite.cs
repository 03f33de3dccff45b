/*
 * Builds a database file path by joining the given database name to the process's MyDocuments
 * folder.
 */
using SyviRia.Lib.Xamarin.Data.Interface;
using System;
using System.IO;

namespace SyviRia.Lib.Xamarin.Droid
{
    public class RMSSQLite_Android : ISQLite
    {
        public string GetPathConnection(string dbName)
        {
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), dbName);
        }
    }
}
