/*
 * Thin wrappers over Newtonsoft.Json's JsonConvert that turn any object into JSON text and JSON
 * text back into a typed object.
 */
using Newtonsoft.Json;

namespace WinCommon.Util
{
    public static class JsonHelper
    {
        public static string JsonSerializer(object obj)
        {
            return JsonConvert.SerializeObject(obj);
        }

        public static T JsonDeserialize<T>(string json)
        {
            return JsonConvert.DeserializeObject<T>(json);
        }
    }
}
