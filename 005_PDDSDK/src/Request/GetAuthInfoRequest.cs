/*
 * Builds a request whose only parameter is one encrypted value. The three public fields are
 * spliced between fixed lookup strings, Base64-encoded, and then passed to
 * RijndaelCrypt.EncryptTo.
 */
using System.Collections.Generic;
using PDDSDK.Response;
using i6fGGru264tNxfOi35;
using static i6fGGru264tNxfOi35.VY7avSQbi8lPaaxRRT;
using CommonUtil;
namespace PDDSDK.Request
{
    public class GetAuthInfoRequest: IPDDRequest<GetAuthInfoResposne>
    {
        public string _userCode;
        public int _sysType;
        public string _shopId;

        public GetAuthInfoRequest()
        {
            zXtF3qnzdj96T();
        }

        public string GetApiName()
        {
            return Jb7v7LVMw3G4eUGhbI.e8wEl7Uib414wF3Cwj.JQPKxAbtTS(17252);
        }

        public string GetMethod()
        {
            return Jb7v7LVMw3G4eUGhbI.e8wEl7Uib414wF3Cwj.JQPKxAbtTS(1846);
        }

        public IDictionary<string, string> GetParameters()
        {
            IDictionary<string, string> pp = new Dictionary<string, string>();
            // The order is fixed: _userCode, _sysType and _shopId sit between four lookup pieces
            // in that sequence. A null string field joins as empty text, because C# string
            // concatenation treats null as empty, so no exception is raised here.
            pp.Add(Jb7v7LVMw3G4eUGhbI.e8wEl7Uib414wF3Cwj.JQPKxAbtTS(7914), RijndaelCrypt.EncryptTo( Base64.ToBase64( Jb7v7LVMw3G4eUGhbI.e8wEl7Uib414wF3Cwj.JQPKxAbtTS(17286)+ _userCode+ Jb7v7LVMw3G4eUGhbI.e8wEl7Uib414wF3Cwj.JQPKxAbtTS(17316)+ _sysType.ToString()+ Jb7v7LVMw3G4eUGhbI.e8wEl7Uib414wF3Cwj.JQPKxAbtTS(17344)+ _shopId+ Jb7v7LVMw3G4eUGhbI.e8wEl7Uib414wF3Cwj.JQPKxAbtTS(17370))));
            return pp;
        }
    }
}
