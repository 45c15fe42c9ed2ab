/*
 * Holds a name and a property name, filled by Newtonsoft.Json from the keys "Name" and
 * "PropertyName".
 */
using Newtonsoft.Json;


namespace DYSDK.Response.Product
{
    public class Format
    {
        [JsonProperty("Name")]
        public string Name { get; set; }
        [JsonProperty("PropertyName")]
        public string PropertyName { get; set; }
    }
}
