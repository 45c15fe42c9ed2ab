/*
 * Describes one order-detail call: a fixed API name, a fixed code string and the GET verb, plus a
 * single oid parameter taken from Oid at the moment GetParameters or GetParametersForObj runs.
 */
using KSSDK.Common;
using KSSDK.Response;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace KSSDK.Request
{
  public class OpenOrderDetailRequest : IKSRequest<OpenOrderDetailResponse>
  {
    private string _oid;

    /// <summary>
    /// Order id sent under the key oid; nothing here checks it, so a null or empty value is passed
    /// along unchanged.
    /// </summary>
    public string Oid
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return this._oid;
      }
      [MethodImpl(MethodImplOptions.NoInlining)]
      set
      {
        this._oid = value;
      }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public string GetApiName()
    {
      return "kuaishou.openapi.order.detail";
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public string GetMethod()
    {
      return "v3fpC3Ly7Y";
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public string GetOrPost()
    {
      // The only request among these that uses GET; the others return POST.
      return "GET";
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public IDictionary<string, string> GetParameters()
    {
      // Each call builds a new dictionary, so setting Oid afterwards affects only later calls.
      return new KSDictionary()
      {
        {
          "oid",
          this.Oid
        }
      };
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public IDictionary<string, object> GetParametersForObj()
    {
      return new Dictionary<string, object>()
      {
        {
          "oid",
          this.Oid
        }
      };
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public OpenOrderDetailRequest()
    {
    }
  }
}
