/*
 * Typed JSON conversion for T.
 */
using Newtonsoft.Json;

namespace SyviRia.Lib.Xamarin.Service
{
    /// <summary>
    /// Conversão entre objetos e JSON (Newtonsoft.Json).
    /// </summary>
    public static class SOLRITRAJsonHelper<T>
    {
        public static T JsonToObject(string json)
        {
            // Null, empty or whitespace input returns default(T) without parsing.
            return string.IsNullOrWhiteSpace(json) ? default(T) : JsonConvert.DeserializeObject<T>(json);
        }

        public static string ObjectToJson(T obj)
        {
            return JsonConvert.SerializeObject(obj);
        }
    }
}
