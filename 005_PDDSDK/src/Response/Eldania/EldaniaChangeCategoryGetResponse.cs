/*
 * Holds a category name and numeric id on top of the PDDResponse base.
 */
using Newtonsoft.Json;

namespace PDDSDK.Response.Eldania
{
    public class EldaniaChangeCategoryGetResponse : PDDResponse
    {
        public string CategoryName { get; set; }

        public long CategoryId { get; set; }
    }
}
