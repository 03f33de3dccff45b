/*
 * Keeps a string-keyed store in one JSON file. Each value is serialized to its own JSON text, and
 * the whole dictionary is rewritten to disk after every change. The constructor reads the file
 * once, and later reads come only from memory, so changes made to the file afterwards are not
 * seen. Reads and writes lock the dictionary.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;

namespace SyviRia.Lib.Xamarin.Helpers
{
    /// <summary>
    /// Chave/valor persistido num arquivo JSON da aplicação (sobrevive ao reinício).
    /// </summary>
    public class SOLRITRAAppSettings
    {
        // as datas gravadas como texto voltam como texto (sem a conversão automática do Newtonsoft)
        private static readonly JsonSerializerSettings ReadSettings = new JsonSerializerSettings { DateParseHandling = DateParseHandling.None };

        private readonly string _filePath;

        public string FilePath => _filePath;
        private readonly Dictionary<string, string> _values;

        public SOLRITRAAppSettings(string filePath)
        {
            _filePath = filePath;
            // A missing file, or one holding the JSON literal null, starts an empty store.
            _values = File.Exists(filePath)
                ? JsonConvert.DeserializeObject<Dictionary<string, string>>(File.ReadAllText(filePath)) ?? new Dictionary<string, string>()
                : new Dictionary<string, string>();
        }

        public T GetValueOrDefault<T>(string key, T defaultValue)
        {
            // Each value is kept as JSON text. For example, AddOrUpdateValue("n", 5) stores "5",
            // which GetValueOrDefault<int> parses back to 5. A missing key returns defaultValue
            // without parsing anything.
            lock (_values)
                return _values.TryGetValue(key, out string json) ? JsonConvert.DeserializeObject<T>(json, ReadSettings) : defaultValue;
        }

        /// <summary>Grava o valor; null remove a chave.</summary>
        public void AddOrUpdateValue<T>(string key, T value)
        {
            lock (_values)
            {
                // For an unconstrained T, this is false for any non-nullable value type, so only
                // reference or nullable values can remove a key.
                if (value == null)
                    _values.Remove(key);
                else
                    _values[key] = JsonConvert.SerializeObject(value);
                // Saving inside the lock keeps the file writes of this instance from interleaving.
                Save();
            }
        }

        public void Clear()
        {
            lock (_values)
            {
                _values.Clear();
                Save();
            }
        }

        private void Save()
        {
            // Creates the parent folder when needed, because the first save may come before the
            // folder exists.
            Directory.CreateDirectory(Path.GetDirectoryName(_filePath));
            File.WriteAllText(_filePath, JsonConvert.SerializeObject(_values));
        }
    }
}
