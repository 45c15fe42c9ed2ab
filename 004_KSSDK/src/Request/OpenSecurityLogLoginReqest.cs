/*
 * Describes a login security-log call sent by POST. Seven string properties are copied, each under
 * a key equal to its name, into either a string dictionary or an object dictionary. Every value,
 * time included, is a string, so the caller formats each one before assigning it. Nothing here
 * parses, checks or defaults them, and unset properties reach the dictionaries as null. The class
 * name is spelled Reqest and must be referenced that way.
 */
using KSSDK.Common;
using KSSDK.Response;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace KSSDK.Request
{
  public class OpenSecurityLogLoginReqest : IKSRequest<OpenSecurityLogLoginResponse>
  {
    private string _openId;
    private string _sellerId;
    private string _url;
    private string _userIp;
    private string _loginResult;
    private string _loginMessage;
    private string _time;

    /// <summary>
    /// Sent under openId. Set this and the other properties before calling either parameter method,
    /// because both read them at call time.
    /// </summary>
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

    public string userIp
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return this._userIp;
      }
      [MethodImpl(MethodImplOptions.NoInlining)]
      set
      {
        this._userIp = value;
      }
    }

    /// <summary>
    /// Kept as a string, so a success flag or code must already be text; nothing here maps it from
    /// a bool or a number.
    /// </summary>
    public string loginResult
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return this._loginResult;
      }
      [MethodImpl(MethodImplOptions.NoInlining)]
      set
      {
        this._loginResult = value;
      }
    }

    public string loginMessage
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return this._loginMessage;
      }
      [MethodImpl(MethodImplOptions.NoInlining)]
      set
      {
        this._loginMessage = value;
      }
    }

    /// <summary>
    /// A string here, unlike the long time of OpenSecurityLogOpenRequest, so the caller chooses the
    /// text format.
    /// </summary>
    public string time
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
      return "kuaishou.openapi.securitylog.login";
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public string GetMethod()
    {
      return "oB1eWwywqM";
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public string GetOrPost()
    {
      return "POST";
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public IDictionary<string, string> GetParameters()
    {
      // Seven entries in a fixed order. Adding a property means adding its key here and in
      // GetParametersForObj, or the two views will differ.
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
          "userIp",
          this.userIp
        },
        {
          "loginResult",
          this.loginResult
        },
        {
          "loginMessage",
          this.loginMessage
        },
        {
          "time",
          this.time
        }
      };
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public IDictionary<string, object> GetParametersForObj()
    {
      // Mirrors GetParameters entry for entry. Dictionary.Add throws on a repeated key, so each
      // literal key must stay distinct.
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
          "userIp",
          this.userIp
        },
        {
          "loginResult",
          this.loginResult
        },
        {
          "loginMessage",
          this.loginMessage
        },
        {
          "time",
          this.time
        }
      };
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public OpenSecurityLogLoginReqest()
    {
    }
  }
}
