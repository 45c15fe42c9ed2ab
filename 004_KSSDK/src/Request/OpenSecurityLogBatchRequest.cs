/*
 * Carries one security-log batch as two plain strings, method and data, sent by POST under the API
 * name open_security_log_batch. Neither value is serialized or validated here. Both are copied
 * into the parameter dictionaries exactly as they stand when a parameter method runs.
 */
using KSSDK.Common;
using KSSDK.Response;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace KSSDK.Request
{
  public class OpenSecurityLogBatchRequest : IKSRequest<OpenSecurityLogBatchResponse>
  {
    private string _method;
    private string _data;

    /// <summary>
    /// This property is a parameter value sent under the key method. It is separate from GetMethod,
    /// which always returns a fixed code string.
    /// </summary>
    public string method
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return this._method;
      }
      [MethodImpl(MethodImplOptions.NoInlining)]
      set
      {
        this._method = value;
      }
    }

    /// <summary>
    /// Payload text for the batch; any encoding it needs must be done before it is assigned.
    /// </summary>
    public string data
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return this._data;
      }
      [MethodImpl(MethodImplOptions.NoInlining)]
      set
      {
        this._data = value;
      }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public string GetApiName()
    {
      return "open_security_log_batch";
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public string GetMethod()
    {
      return "qiSNrx2fci";
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public string GetOrPost()
    {
      return "POST";
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public IDictionary<string, string> GetParameters()
    {
      // The keys are literal copies of the property names, so renaming a property leaves the key
      // that is sent unchanged.
      return new KSDictionary()
      {
        {
          "method",
          this.method
        },
        {
          "data",
          this.data
        }
      };
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public IDictionary<string, object> GetParametersForObj()
    {
      return new Dictionary<string, object>()
      {
        {
          "method",
          this.method
        },
        {
          "data",
          this.data
        }
      };
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public OpenSecurityLogBatchRequest()
    {
    }
  }
}
