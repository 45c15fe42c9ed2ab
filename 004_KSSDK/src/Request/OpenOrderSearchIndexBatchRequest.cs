/*
 * Packs a list of IndexParamDataInfo entries into one POST call. Both parameter methods use
 * Json.NET to serialize IndexParamList into one biz_content string when they are called, so the
 * list must be filled before either method runs.
 */
using KSSDK.Common;
using KSSDK.Response;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace KSSDK.Request
{
  public class OpenOrderSearchIndexBatchRequest : IKSRequest<OpenOrderSearchIndexBatchResponse>
  {
    private IList<IndexParamDataInfo> _indexParamList;

    /// <summary>
    /// Entries for one batch; their order is kept in the JSON array, and an empty list is sent as
    /// the text [].
    /// </summary>
    public IList<IndexParamDataInfo> IndexParamList
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return this._indexParamList;
      }
      [MethodImpl(MethodImplOptions.NoInlining)]
      set
      {
        this._indexParamList = value;
      }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public string GetApiName()
    {
      return "kuaishou.openapi.order.search.index.batch";
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public string GetMethod()
    {
      return "3rv2iUX56p";
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public string GetOrPost()
    {
      return "POST";
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public IDictionary<string, string> GetParameters()
    {
      // A null list is not rejected here; Json.NET turns it into the text null, which then becomes
      // the biz_content value.
      return new KSDictionary()
      {
        {
          "biz_content",
          JsonConvert.SerializeObject(this.IndexParamList)
        }
      };
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public IDictionary<string, object> GetParametersForObj()
    {
      // Carries the JSON text rather than the list, so this dictionary matches GetParameters
      // exactly.
      return new Dictionary<string, object>()
      {
        {
          "biz_content",
          JsonConvert.SerializeObject(this.IndexParamList)
        }
      };
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public OpenOrderSearchIndexBatchRequest()
    {
    }
  }
}
