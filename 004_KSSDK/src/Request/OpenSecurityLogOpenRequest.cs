/*
 * Describes an open security-log call sent by POST with ten fields: eight strings, an int
 * orderTotal and a long time. Both parameter methods copy every field under a key equal to its
 * property name. The string dictionary hands the two numbers to KSDictionary as boxed objects,
 * while the object dictionary keeps them as numbers. Because orderTotal and time are value types
 * they are always sent, as 0 when never set, while unset strings stay null.
 */
using KSSDK.Common;
using KSSDK.Response;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace KSSDK.Request
{
  public class OpenSecurityLogOpenRequest : IKSRequest<OpenSecurityLogOpenResponse>
  {
    private string _openId;
    private string _sellerId;
    private string _url;
    private string _userId;
    private string _orderIds;
    private string _clientIp;
    private string _data;
    private int _orderTotal;
    private string _sendToUrl;
    private long _time;

    public string openId
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return this._openId;
      }
      [MethodImpl(MethodImplOptions.NoInlining)]
      set
      {
        this._openId = value;
      }
    }

    public string sellerId
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return this._sellerId;
      }
      [MethodImpl(MethodImplOptions.NoInlining)]
      set
      {
        this._sellerId = value;
      }
    }

    public string url
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return this._url;
      }
      [MethodImpl(MethodImplOptions.NoInlining)]
      set
      {
        this._url = value;
      }
    }

    public string userId
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return this._userId;
      }
      [MethodImpl(MethodImplOptions.NoInlining)]
      set
      {
        this._userId = value;
      }
    }

    /// <summary>
    /// All order ids travel as one string; any joining or separator must be applied by the caller.
    /// </summary>
    public string orderIds
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return this._orderIds;
      }
      [MethodImpl(MethodImplOptions.NoInlining)]
      set
      {
        this._orderIds = value;
      }
    }

    public string clientIp
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return this._clientIp;
      }
      [MethodImpl(MethodImplOptions.NoInlining)]
      set
      {
        this._clientIp = value;
      }
    }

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

    /// <summary>
    /// Int sent as orderTotal. It defaults to 0 and is not compared with orderIds here.
    /// </summary>
    public int orderTotal
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return this._orderTotal;
      }
      [MethodImpl(MethodImplOptions.NoInlining)]
      set
      {
        this._orderTotal = value;
      }
    }

    public string sendToUrl
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return this._sendToUrl;
      }
      [MethodImpl(MethodImplOptions.NoInlining)]
      set
      {
        this._sendToUrl = value;
      }
    }

    /// <summary>
    /// A long, unlike the string time of the login request. This class sets no unit for it, and 0
    /// is sent if it is never assigned.
    /// </summary>
    public long time
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return this._time;
      }
      [MethodImpl(MethodImplOptions.NoInlining)]
      set
      {
        this._time = value;
      }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public string GetApiName()
    {
      return "kuaishou.openapi.securitylog.open";
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public string GetMethod()
    {
      return "WfQ46XyKkb";
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public string GetOrPost()
    {
      return "POST";
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public IDictionary<string, string> GetParameters()
    {
      // The (object) casts below make the initializer call a KSDictionary Add overload that takes
      // object, so turning the int and long into text is left to that type. Keep the entry order
      // in step with GetParametersForObj when adding a field.
      return new KSDictionary()
      {
        {
          "openId",
          this.openId
        },
        {
          "sellerId",
          this.sellerId
        },
        {
          "url",
          this.url
        },
        {
          "userId",
          this.userId
        },
        {
          "orderIds",
          this.orderIds
        },
        {
          "clientIp",
          this.clientIp
        },
        {
          "data",
          this.data
        },
        {
          "orderTotal",
          (object) this.orderTotal
        },
        {
          "sendToUrl",
          this.sendToUrl
        },
        {
          "time",
          (object) this.time
        }
      };
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public IDictionary<string, object> GetParametersForObj()
    {
      // Here orderTotal and time are boxed implicitly and stay int and long, so a reader of this
      // dictionary sees numbers rather than their text; for example, 3 orders arrive as the int 3.
      return new Dictionary<string, object>()
      {
        {
          "openId",
          this.openId
        },
        {
          "sellerId",
          this.sellerId
        },
        {
          "url",
          this.url
        },
        {
          "userId",
          this.userId
        },
        {
          "orderIds",
          this.orderIds
        },
        {
          "clientIp",
          this.clientIp
        },
        {
          "data",
          this.data
        },
        {
          "orderTotal",
          this.orderTotal
        },
        {
          "sendToUrl",
          this.sendToUrl
        },
        {
          "time",
          this.time
        }
      };
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public OpenSecurityLogOpenRequest()
    {
    }
  }
}
