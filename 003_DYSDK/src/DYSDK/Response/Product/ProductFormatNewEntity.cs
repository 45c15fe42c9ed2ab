/*
 * Groups Format lists under string keys; nothing here fills the dictionary, and it stays null
 * until set.
 */
using System.Collections;
using System.Collections.Generic;
using DYXDSDK.Common;
using Newtonsoft.Json;
using DYSDK.Response.Product;

namespace DYSDK.Response.Product
{
    public class ProductFormatNewEntity
    {
        public Dictionary<string, IList<Format>> FormatDetailDic { get; set; }
    }
}
