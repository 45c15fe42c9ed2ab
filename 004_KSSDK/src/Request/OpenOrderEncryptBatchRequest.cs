/*
 * Packs a list of EncryptBaseMetaInfo items into one POST call. Both parameter methods use
 * Json.NET to serialize BatchEncryptList into a single biz_content string. The list is read and
 * converted when a parameter method runs, not when it is assigned, so changes made to it before
 * the call are sent.
 */
using KSSDK.Common;
using KSSDK.Response;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace KSSDK.Request
{
  public class OpenOrderEncryptBatchRequest : IKSRequest<OpenOrderEncryptBatchResponse>
  {
    private IList<EncryptBaseMetaInfo> _batchEncryptList;

    /// <summary>
    /// Items for one batch; the whole list, in its order, becomes the JSON array under biz_content.
    /// </summary>
    public IList<EncryptBaseMetaInfo> BatchEncryptList
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return this._batchEncryptList;
      }
      [MethodImpl(MethodImplOptions.NoInlining)]
      set
      {
        this._batchEncryptList = value;
      }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public string GetApiName()
    {
      return "kuaishou.openapi.order.encrypt.batch";
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public string GetMethod()
    {
      return "OCbsdqwjJ3";
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public string GetOrPost()
    {
      return "POST";
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public IDictionary<string, string> GetParameters()
    {
      // The items are not sent field by field: two items become one JSON array text such as
      // [{...},{...}], and a null list becomes the text null.
      return new KSDictionary()
      {
        {
          "biz_content",
          JsonConvert.SerializeObject(this.BatchEncryptList)
        }
      };
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public IDictionary<string, object> GetParametersForObj()
    {
      // Holds the same serialized string as GetParameters, not the list object, so both views
      // carry identical biz_content.
      return new Dictionary<string, object>()
      {
        {
          "biz_content",
          JsonConvert.SerializeObject(this.BatchEncryptList)
        }
      };
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public OpenOrderEncryptBatchRequest()
    {
    }
  }
}
