/*
 * Describes a POST call to pdd.goods.template.property.value.search whose response type is
 * pddGoodsTemplatePropertyValueSearchResponse. All seven inputs are strings, paging included.
 * GetParameters adds each one to a new PDDDictionary under a key equal to its property name.
 */
using System.Collections.Generic;
using PDDSDK.Response;

namespace PDDSDK.Request
{
    public class pddGoodsTemplatePropertyValueSearchRequest : IPDDRequest<pddGoodsTemplatePropertyValueSearchResponse>
    {
        public string cat_id
        {
            get;
            set;
        }

        /// <summary>
        /// page_num and page_size are strings, so a caller sets them as text, for example "1" and
        /// "20".
        /// </summary>
        public string page_num
        {
            get;
            set;
        }

        public string page_size
        {
            get;
            set;
        }

        public string parent_vid
        {
            get;
            set;
        }

        public string template_pid
        {
            get;
            set;
        }

        public string value
        {
            get;
            set;
        }
        public string ref_pid
        {
            get;set;
        }
        public string GetApiName()
        {
            return "pdd.goods.template.property.value.search";
        }

        public string GetMethod()
        {
            return "POST";
        }

        public IDictionary<string, string> GetParameters()
        {
            PDDDictionary pDDDictionary = new PDDDictionary();
            pDDDictionary.Add("cat_id", cat_id);
            pDDDictionary.Add("page_num", page_num);
            pDDDictionary.Add("page_size", page_size);
            pDDDictionary.Add("parent_vid", parent_vid);
            pDDDictionary.Add("template_pid", template_pid);
            pDDDictionary.Add("value", value);
            // ref_pid is added last. Each key is a string literal, so renaming a property does not
            // change the key sent for it.
            pDDDictionary.Add("ref_pid", ref_pid);            
            return pDDDictionary;
        }
    }
}
