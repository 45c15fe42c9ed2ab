/*
 * Describes one API call. The caller sets six values (mallid, cardCode, mac, ip, shopName,
 * endTime) and GetParameters hands them back as named entries. The API name and method are read
 * from the JQPKxAbtTS lookup under fixed keys.
 */
using System.Collections.Generic;
using PDDSDK.Response;
using static i6fGGru264tNxfOi35.VY7avSQbi8lPaaxRRT;
using CommonUtil;
using System.Collections;
using PDDSDK.Util;

namespace PDDSDK.Request {
    public class EldaniaShopsecrectBindRequest : IPDDRequest<EldaniaShopsecrectBindResponse> {
        public long mallid { get; set; }
        public string cardCode { get; set; }
        public string mac { get; set; }
        public string ip { get; set; }
        public string shopName { get; set; }
        public string endTime { get; set; }

        public EldaniaShopsecrectBindRequest() {
            // The constructor's only step is the zXtF3qnzdj96T call, brought in through the static
            // using.
            zXtF3qnzdj96T();
        }

        public string GetApiName() {
            return Jb7v7LVMw3G4eUGhbI.e8wEl7Uib414wF3Cwj.JQPKxAbtTS(17146);
        }

        public string GetMethod() {
            return Jb7v7LVMw3G4eUGhbI.e8wEl7Uib414wF3Cwj.JQPKxAbtTS(1846);
        }

        public IDictionary<string, string> GetParameters() {
            // Each property becomes one entry under a key taken from the lookup. mallid goes in as
            // a long, so PDDDictionary decides how it becomes text.
            return new PDDDictionary { { Jb7v7LVMw3G4eUGhbI.e8wEl7Uib414wF3Cwj.JQPKxAbtTS(9178), mallid }, { Jb7v7LVMw3G4eUGhbI.e8wEl7Uib414wF3Cwj.JQPKxAbtTS(17074), cardCode }, { Jb7v7LVMw3G4eUGhbI.e8wEl7Uib414wF3Cwj.JQPKxAbtTS(17196), mac }, { Jb7v7LVMw3G4eUGhbI.e8wEl7Uib414wF3Cwj.JQPKxAbtTS(17206), ip }, { Jb7v7LVMw3G4eUGhbI.e8wEl7Uib414wF3Cwj.JQPKxAbtTS(17214), shopName }, { Jb7v7LVMw3G4eUGhbI.e8wEl7Uib414wF3Cwj.JQPKxAbtTS(17234), endTime } };
        }
    }
}
