using System;
using Newtonsoft.Json;

namespace PDDSDK.Util
{
    /// <summary>
    /// Turns a JSON text into an object of a type known only at run time.
    /// </summary>
    public static class JsonClassDic
    {
        public static object JsonStringToEntity(string json, Type type)
        {
            return JsonConvert.DeserializeObject(json, type);
        }
    }
}
